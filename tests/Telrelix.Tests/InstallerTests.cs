using Telrelix.Installer;
using Xunit;

namespace Telrelix.Tests;

public class InstallerTests
{
    private static string Flatten(string path) => path.Replace('\\', '_').Replace('.', '_');

    [Fact]
    public void EveryEntryIsNamedAfterItsPath()
    {
        foreach (var (path, name, _) in FileLists.GetInstallerFiles())
            Assert.Equal("Installer_" + Flatten(path), name);
        foreach (var (path, name, _) in FileLists.GetLauncherFiles())
            Assert.Equal((path.StartsWith(@"Fonts\") ? "" : "Launcher_") + Flatten(path), name);
    }

    [Fact]
    public void EachCallReturnsANewList()
    {
        FileLists.GetInstallerFiles().Clear();
        FileLists.GetLauncherFiles().Clear();
        Assert.Equal(15, FileLists.GetInstallerFiles().Count);
        Assert.Equal(50, FileLists.GetLauncherFiles().Count);
    }
}

/*
 * Checks the installer's file lists against their naming rule and the embedded resources against
 * the files on disk.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Telrelix.Installer;
using Telrelix.Installer.Properties;
using Xunit;

namespace Telrelix.Tests;

public class InstallerTests
{
    /// <summary>
    /// A path x\y.z flattens to x_y_z.
    /// </summary>
    private static string Flatten(string path) => path.Replace('\\', '_').Replace('.', '_');

    [Fact]
    public void EveryEntryIsNamedAfterItsPath()
    {
        // Launcher entries take the Launcher_ prefix unless they lie under Fonts\.
        foreach (var (path, name, _) in FileLists.GetInstallerFiles())
            Assert.Equal("Installer_" + Flatten(path), name);
        foreach (var (path, name, _) in FileLists.GetLauncherFiles())
            Assert.Equal((path.StartsWith(@"Fonts\") ? "" : "Launcher_") + Flatten(path), name);
    }

    [Fact]
    public void EachCallReturnsANewList()
    {
        // Clearing the returned lists must not shrink later calls.
        FileLists.GetInstallerFiles().Clear();
        FileLists.GetLauncherFiles().Clear();
        Assert.Equal(15, FileLists.GetInstallerFiles().Count);
        Assert.Equal(50, FileLists.GetLauncherFiles().Count);
    }

    /// <summary>
    /// CallerFilePath gives this source file's path, so two levels up from tests/Telrelix.Tests
    /// reach the repository root.
    /// </summary>
    private static string ResourcesFolder([CallerFilePath] string testFile = "") =>
        Path.Combine(Path.GetDirectoryName(testFile), "..", "..", "src", "Telrelix", "Installer", "Properties", "Resources");

    [Fact]
    public void EveryResourceHoldsTheBytesOfItsFile()
    {
        // Resource names use underscores for hyphens; a byte property with no listed entry makes
        // the lookup throw.
        var paths = FileLists.GetInstallerFiles().Concat(FileLists.GetLauncherFiles())
            .ToDictionary(file => file.name.Replace('-', '_'), file => file.path.Replace('\\', Path.DirectorySeparatorChar));
        var properties = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(property => property.PropertyType == typeof(byte[])).ToList();
        Assert.Equal(20, properties.Count);
        foreach (var property in properties)
            Assert.Equal(File.ReadAllBytes(Path.Combine(ResourcesFolder(), paths[property.Name])), (byte[])property.GetValue(null));
    }
}

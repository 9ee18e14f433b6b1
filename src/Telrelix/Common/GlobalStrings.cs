/*
 * Registry subkey paths for the launcher's uninstall entry, installer settings and its App Paths
 * registration.
 */
namespace Telrelix.Common;

public static class GlobalStrings
{
    public const string REG_KEY_UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Telrelix.Launcher";
    public const string REG_KEY_INSTALLER = @"SOFTWARE\TelrelixLauncher\Installer";
    public const string REG_KEY_LAUNCHER =
        @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Telrelix.Launcher.exe";
}

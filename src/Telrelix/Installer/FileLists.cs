/*
 * Provides two fixed catalogues of files, one for the installer and one for the launcher. Each
 * entry records a relative path, a property name and a size in bytes. Each method builds and
 * returns a new list on every call, so the class keeps no shared state and callers may sort,
 * filter or change the list they get without affecting later calls. The two methods are
 * independent and can be called in any order. Each name is built from its path: segments are
 * joined with underscores, backslashes and dots become underscores, and hyphens are kept.
 */
using System.Collections.Generic;

namespace Telrelix.Installer
{
    /// <summary>
    /// FileLists class holds package installer and launcher lists with file paths, names and sizes
    /// </summary>
    public static class FileLists
    {
        ///<summary>
        ///Get Installer list.
        ///</summary>
        public static List<(string path, string name, long size)> GetInstallerFiles()
        {
            // The installer list has 15 entries, and their sizes add up to 141439 bytes. Each name
            // starts with "Installer_" and is followed by the path with its separators replaced.
            // For example, @"assets\close.svg" becomes "Installer_assets_close_svg", and
            // @"installer_screen1.html" becomes "Installer_installer_screen1_html". The paths are
            // verbatim strings with Windows backslash separators, and none has a leading
            // separator, so each one is relative. When a file is added, renamed or changed, its
            // path, name and byte count must be updated together, because the list holds these as
            // plain literals and nothing here checks them against each other.
            return new List<(string path, string name, long size)>
            {
                //        File Path                          Property- name      size(bytes)
                (@"assets\close.svg", "Installer_assets_close_svg", 742),
                (@"assets\telrelix.bmp", "Installer_assets_telrelix_bmp", 3382),
                (@"assets\telrelix.png", "Installer_assets_telrelix_png", 110800),
                (@"assets\minimize.svg", "Installer_assets_minimize_svg", 165),
                (@"assets\normal.svg", "Installer_assets_normal_svg", 316),
                (@"assets\pause.svg", "Installer_assets_pause_svg", 402),
                (@"assets\play.svg", "Installer_assets_play_svg", 513),
                (@"style\global.css", "Installer_style_global_css", 8595),
                (@"installer_screen1.html", "Installer_installer_screen1_html", 2719),
                (@"installer_screen2.html", "Installer_installer_screen2_html", 3286),
                (@"installer_screen3.html", "Installer_installer_screen3_html", 2129),
                (@"installer_screen4.html", "Installer_installer_screen4_html", 1993),
                (@"installer_screen5.html", "Installer_installer_screen5_html", 2101),
                (@"uninstaller_screen1.html", "Installer_uninstaller_screen1_html", 2132),
                (@"uninstaller_screen2.html", "Installer_uninstaller_screen2_html", 2164)
            };
        }

        ///<summary>
        ///Get Launcher list.
        ///</summary>
        public static List<(string path, string name, long size)> GetLauncherFiles()
        {
            // The launcher list has 50 entries. The ten Inter font files and fontFace.css appear
            // twice, under Fonts\ and under Pages\Assets\Fonts\Inter\, with identical sizes. For
            // example, both copies of Inter-Black.ttf are 316372 bytes. Because the names are
            // derived from the full path, each copy still gets a different name:
            // "Fonts_Inter-Black_ttf" versus "Launcher_Pages_Assets_Fonts_Inter_Inter-Black_ttf".
            // A path or name is therefore unique within this list, but a size is not. In the same
            // way, the three WebView2Loader.dll entries under runtimes\win-arm64, win-x64 and
            // win-x86 share a file name but not a path. Dotted file names lose every dot, so
            // "Telrelix.Launcher.exe.config" becomes "Launcher_Telrelix_Launcher_exe_config". A
            // new entry must follow the same separator rule so that its name matches its path, and
            // it must be placed before the closing brace, since the last tuple carries no trailing
            // comma.
            return new List<(string path, string name, long size)>
            {
                //        File Path                          Property- name      size(bytes)
                (@"Fonts\fontFace.css", "Fonts_fontFace_css", 1296),
                (@"Fonts\Inter-Black.ttf", "Fonts_Inter-Black_ttf", 316372),
                (@"Fonts\Inter-Bold.ttf", "Fonts_Inter-Bold_ttf", 316100),
                (@"Fonts\Inter-ExtraBold.ttf", "Fonts_Inter-ExtraBold_ttf", 316716),
                (@"Fonts\Inter-ExtraLight.ttf", "Fonts_Inter-ExtraLight_ttf", 310808),
                (@"Fonts\Inter-Light.ttf", "Fonts_Inter-Light_ttf", 310420),
                (@"Fonts\Inter-Medium.ttf", "Fonts_Inter-Medium_ttf", 314712),
                (@"Fonts\Inter-Regular.ttf", "Fonts_Inter-Regular_ttf", 309828),
                (@"Fonts\Inter-SemiBold.ttf", "Fonts_Inter-SemiBold_ttf", 315756),
                (@"Fonts\Inter-Thin.ttf", "Fonts_Inter-Thin_ttf", 310516),
                (@"Pages\Assets\Fonts\Inter\fontFace.css", "Launcher_Pages_Assets_Fonts_Inter_fontFace_css", 1296),
                (@"Pages\Assets\Fonts\Inter\Inter-Black.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Black_ttf", 316372),
                (@"Pages\Assets\Fonts\Inter\Inter-Bold.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Bold_ttf", 316100),
                (@"Pages\Assets\Fonts\Inter\Inter-ExtraBold.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-ExtraBold_ttf", 316716),
                (@"Pages\Assets\Fonts\Inter\Inter-ExtraLight.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-ExtraLight_ttf", 310808),
                (@"Pages\Assets\Fonts\Inter\Inter-Light.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Light_ttf", 310420),
                (@"Pages\Assets\Fonts\Inter\Inter-Medium.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Medium_ttf", 314712),
                (@"Pages\Assets\Fonts\Inter\Inter-Regular.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Regular_ttf", 309828),
                (@"Pages\Assets\Fonts\Inter\Inter-SemiBold.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-SemiBold_ttf", 315756),
                (@"Pages\Assets\Fonts\Inter\Inter-Thin.ttf", "Launcher_Pages_Assets_Fonts_Inter_Inter-Thin_ttf", 310516),
                (@"Pages\Error\index.html", "Launcher_Pages_Error_index_html", 8056),
                (@"Pages\Error\refresh_icon.svg", "Launcher_Pages_Error_refresh_icon_svg", 3071),
                (@"Pages\Error\style.css", "Launcher_Pages_Error_style_css", 3497),
                (@"Pages\NoConnection\index.html", "Launcher_Pages_NoConnection_index_html", 7907),
                (@"Pages\NoConnection\no-internet.png", "Launcher_Pages_NoConnection_no-internet_png", 13147),
                (@"Pages\NoConnection\style.css", "Launcher_Pages_NoConnection_style_css", 3550),
                (@"Pages\Start\index.html", "Launcher_Pages_Start_index_html", 8055),
                (@"Pages\Start\style.css", "Launcher_Pages_Start_style_css", 4061),
                (@"runtimes\win-arm64\native\WebView2Loader.dll", "Launcher_runtimes_win-arm64_native_WebView2Loader_dll", 138200),
                (@"runtimes\win-x64\native\WebView2Loader.dll", "Launcher_runtimes_win-x64_native_WebView2Loader_dll", 162264),
                (@"runtimes\win-x86\native\WebView2Loader.dll", "Launcher_runtimes_win-x86_native_WebView2Loader_dll", 116824),
                (@"Updater\x64\Telrelix.Updater.dll", "Launcher_Updater_x64_Telrelix_Updater_dll", 645840),
                (@"Updater\x86\Telrelix.Updater.dll", "Launcher_Updater_x86_Telrelix_Updater_dll", 535760),
                (@"Telrelix.Launcher.exe", "Launcher_Telrelix_Launcher_exe", 276176),
                (@"Telrelix.Launcher.exe.config", "Launcher_Telrelix_Launcher_exe_config", 1761),
                (@"Telrelix.Launcher.pdb", "Launcher_Telrelix_Launcher_pdb", 130560),
                (@"Jil.dll", "Launcher_Jil_dll", 506880),
                (@"Jil.xml", "Launcher_Jil_xml", 30305),
                (@"Microsoft.Web.WebView2.Core.dll", "Launcher_Microsoft_Web_WebView2_Core_dll", 563672),
                (@"Microsoft.Web.WebView2.Core.xml", "Launcher_Microsoft_Web_WebView2_Core_xml", 568999),
                (@"Microsoft.Web.WebView2.WinForms.dll", "Launcher_Microsoft_Web_WebView2_WinForms_dll", 38360),
                (@"Microsoft.Web.WebView2.WinForms.xml", "Launcher_Microsoft_Web_WebView2_WinForms_xml", 41393),
                (@"Microsoft.Web.WebView2.Wpf.dll", "Launcher_Microsoft_Web_WebView2_Wpf_dll", 45648),
                (@"Microsoft.Web.WebView2.Wpf.xml", "Launcher_Microsoft_Web_WebView2_Wpf_xml", 88828),
                (@"NLog.config", "Launcher_NLog_config", 1102),
                (@"NLog.dll", "Launcher_NLog_dll", 953344),
                (@"NLog.xml", "Launcher_NLog_xml", 1633804),
                (@"Sigil.dll", "Launcher_Sigil_dll", 330752),
                (@"Sigil.pdb", "Launcher_Sigil_pdb", 1179136),
                (@"Sigil.xml", "Launcher_Sigil_xml", 268709)

                //  This file contains the embedded(source code) files' information.

                //  Items of this file

                //  Item1/Property- path                : File Path relative to the root folder of the source code (application to be packaged)
                //  Item2/Property- name                : Name of property which represents an embedded(source code) file
                //  Item3/Property- size (in bytes)     : Size of a file 
            };
        }
    }
}

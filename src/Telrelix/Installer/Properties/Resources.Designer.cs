namespace Telrelix.Installer.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и повторно запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telrelix.Installer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static byte[] Fonts_fontFace_css {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_fontFace_css", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Black_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Black_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Bold_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Bold_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_ExtraBold_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-ExtraBold_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_ExtraLight_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-ExtraLight_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Light_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Light_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Medium_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Medium_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Regular_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Regular_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_SemiBold_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-SemiBold_ttf", resourceCulture)));
            }
        }

        internal static byte[] Fonts_Inter_Thin_ttf {
            get {
                return ((byte[])(ResourceManager.GetObject("Fonts_Inter-Thin_ttf", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_close_svg {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_close_svg", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_telrelix_bmp {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_telrelix_bmp", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_telrelix_png {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_telrelix_png", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_minimize_svg {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_minimize_svg", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_normal_svg {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_normal_svg", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_pause_svg {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_pause_svg", resourceCulture)));
            }
        }

        internal static byte[] Installer_assets_play_svg {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_assets_play_svg", resourceCulture)));
            }
        }

        internal static byte[] Installer_installer_screen1_html {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_installer_screen1_html", resourceCulture)));
            }
        }

        internal static byte[] Installer_installer_screen2_html {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_installer_screen2_html", resourceCulture)));
            }
        }

        internal static byte[] Installer_style_global_css {
            get {
                return ((byte[])(ResourceManager.GetObject("Installer_style_global_css", resourceCulture)));
            }
        }
    }
}

/*
 * Describes one component listed in GameInfo.Components; each property is a string that Jil maps
 * to the camel-case JSON key named in its directive.
 */
namespace Telrelix.Launcher.Entities
{
    public class ThirdPartyComponent
    {
        [Jil.JilDirective("name")]
        public string Name { get; set; }

        [Jil.JilDirective("osVersions")]
        public string OsVersions { get; set; }

        [Jil.JilDirective("path")]
        public string Path { get; set; }

        [Jil.JilDirective("key")]
        public string Key { get; set; }

        [Jil.JilDirective("value")]
        public string Value { get; set; }

        /// <summary>
        /// Unlike the ignored GameInfo.InstallPath, this one is read from and written to JSON.
        /// </summary>
        [Jil.JilDirective("installPath")]
        public string InstallPath { get; set; }
    }
}

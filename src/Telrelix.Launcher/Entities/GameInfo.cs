/*
 * Describes one game for JSON exchange through the Jil serializer: each named JilDirective maps a
 * property to that JSON key, while Status, StatusName and InstallPath are marked Ignore and hold
 * only local state. CoreId, Id and Name carry the data-annotations Required attribute. StatusName
 * is derived from Status on every read.
 */
using System;
using System.Collections.Generic;
using Telrelix.Launcher.Entities.Enums;
using Telrelix.Launcher.Helpers;

namespace Telrelix.Launcher.Entities
{
    public class GameInfo
    {
        /// <summary>
        /// Status is left out of JSON, so after deserializing it keeps its default, NotInstalled,
        /// the enum's first member with value 0, until set locally.
        /// </summary>
        [Jil.JilDirective(Ignore = true)]
        public GameStatus Status { get; set; }

        /// <summary>
        /// Has no setter and is computed from Status on each read by EnumHelper.GetDisplayName, so
        /// it always follows Status; Jil skips it.
        /// </summary>
        [Jil.JilDirective(Ignore = true)]
        public string StatusName { get { return EnumHelper.GetDisplayName(Status); } }

        /// <summary>
        /// Ignored by Jil, so a value must be filled in locally.
        /// </summary>
        [Jil.JilDirective(Ignore = true)]
        public string InstallPath { get; set; }

        [Jil.JilDirective("coreId")]
        [System.ComponentModel.DataAnnotations.Required]
        public int CoreId { get; set; }

        [Jil.JilDirective("id")]
        [System.ComponentModel.DataAnnotations.Required]
        public Guid Id { get; set; }

        [Jil.JilDirective("name")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Name { get; set; }

        [Jil.JilDirective("displayName")]
        public string DisplayName { get; set; }

        [Jil.JilDirective("description")]
        public string Description { get; set; }

        [Jil.JilDirective("key")]
        public string Key { get; set; }

        [Jil.JilDirective("type")]
        public string Type { get; set; }

        [Jil.JilDirective("launchType")]
        public int LaunchType { get; set; }

        [Jil.JilDirective("version")]
        public string Version { get; set; }

        [Jil.JilDirective("size")]
        public long Size { get; set; }

        [Jil.JilDirective("downloadSize")]
        public long DownloadSize { get; set; }

        [Jil.JilDirective("patchURL")]
        public string PatchURL { get; set; }

        [Jil.JilDirective("gameURL")]
        public string GameURL { get; set; }

        [Jil.JilDirective("launcherCheckFiles")]
        public string LauncherCheckFiles { get; set; }

        [Jil.JilDirective("launcherName")]
        public string LauncherName { get; set; }

        [Jil.JilDirective("launcherParams")]
        public string LauncherParams { get; set; }

        [Jil.JilDirective("exeName")]
        public string ExeName { get; set; }

        [Jil.JilDirective("configName")]
        public string ConfigName { get; set; }

        /// <summary>
        /// No list is created here, so Components stays null unless JSON supplies it or code sets
        /// it.
        /// </summary>
        [Jil.JilDirective("components")]
        public List<ThirdPartyComponent> Components { get; set; }
    }
}

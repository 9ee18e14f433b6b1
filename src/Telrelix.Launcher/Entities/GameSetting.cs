/*
 * Plain record of a game's local state: its id, path, version and GameStatus, with no
 * serialization attributes.
 */
using System;
using Telrelix.Launcher.Entities.Enums;

namespace Telrelix.Launcher.Entities
{
    public class GameSetting
    {
        public Guid Id { get; set; }
        public string Path { get; set; }
        public string Version { get; set; }
        public GameStatus Status { get; set; }
    }
}

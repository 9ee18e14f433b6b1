/*
 * Install states of a game; each member carries an upper-case Display name, which
 * GameInfo.StatusName reads through EnumHelper.
 */
using System.ComponentModel.DataAnnotations;

namespace Telrelix.Launcher.Entities.Enums
{
    public enum GameStatus
    {
        [Display(Name = "NOT_INSTALLED")]
        NotInstalled,

        [Display(Name = "UPDATE_NEEDED")]
        UpdateNeeded,

        [Display(Name = "IN_PROGRESS")]
        InProgess,

        [Display(Name = "INSTALLED")]
        Installed
    }
}

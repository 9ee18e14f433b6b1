/*
 * States an update can be put in: running, paused, resumed or aborted.
 */
namespace Telrelix.Launcher.Entities.Enums
{
    public enum UpdateStatus
    {
        InProgress,
        Pause,
        Resume,
        Abort
    }
}

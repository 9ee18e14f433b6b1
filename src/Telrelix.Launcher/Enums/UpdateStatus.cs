/*
 * Internal update states: Installed, plus running, canceled and error states for both plain and
 * full updates.
 */
namespace Telrelix.Launcher.Enums
{
    internal enum UpdateStatus
    {
        Installed,
        Updating,
        UpdateCanceled,
        UpdateError,
        FullUpdating,
        FullUpdateCanceled,
        FullUpdateError
    }
}

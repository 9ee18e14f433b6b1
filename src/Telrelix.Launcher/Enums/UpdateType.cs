/*
 * Internal kinds of update operation, including uninstall and background runs.
 */
namespace Telrelix.Launcher.Enums
{
    internal enum UpdateType
    {
        Full,
        Auto,
        Uninstall,
        BackGround,
        LightFull,
        LightAuto
    }
}

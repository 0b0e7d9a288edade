/*
 * Scope choices for object removal: stamp, background or full.
 */
namespace DalnoNia.Settings.Filters
{
    public enum CleanupRemoveObjectsModes
    {
        Stamp,
        Background,
        Full
    }
}

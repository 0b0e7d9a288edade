/*
 * Enums for brightness cleanup modes, one with white background, and orientation correction
 * choices.
 */
namespace DalnoNia.Settings
{
    public enum AdvancedCleanupBrightness
    {
        None,
        Enabled,
        EnabledWhiteBackground
    }

    public enum AdvancedCleanupOrientation
    {
        None,
        Auto,
        Rotate90,
        Rotate270,
        Rotate180,
        Mirror
    }
}

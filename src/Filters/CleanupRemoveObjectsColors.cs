/*
 * Colors an object-removal cleanup can target: blue, green, red, yellow.
 */
namespace DalnoNia.Settings.Filters
{
    public enum CleanupRemoveObjectsColors
    {
        Blue,
        Green,
        Red,
        Yellow
    }
}

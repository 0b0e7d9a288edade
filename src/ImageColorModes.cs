/*
 * Image color depth choices, plus measurement units: English, metric or pixels.
 */
namespace DalnoNia.Settings
{
    public enum ImageColorModes
    {
        Color,
        GrayScale,
        Mono
    }

    public enum MeasurementUnits
    {
        English,
        Metric,
        Pixels
    }
}

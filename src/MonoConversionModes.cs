/*
 * Methods for reducing an image to monochrome, with or without dithering.
 */
namespace DalnoNia.Settings
{
    public enum MonoConversionModes
    {
        Bilevel,
        QuantizeNoDither,
        Remap,
        Treshold,
        QuantizeDither
    }
}

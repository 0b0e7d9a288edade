/*
 * Predefined process kinds: None is 0 and LZW_Contrast is fixed at 2.
 */
namespace DalnoNia.Settings
{
    public enum PredefinedProcessTypes
    {
        None,
        LZW_Contrast = 2
    }
}

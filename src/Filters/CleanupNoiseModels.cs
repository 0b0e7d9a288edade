/*
 * Noise model choices for cleanup: white noise or correlated noise.
 */
namespace DalnoNia.Settings.Filters
{
    public enum CleanupNoiseModels
    {
        WhiteNoise,
        CorrelatedNoise
    }
}

using MelbeTor.Settings;

namespace DalnoNia.Settings
{
    /// <summary>
    /// The advanced cleanup profile that BlankPageRemoval links to. The host program creates and
    /// hands these in through BlankPageRemoval's events.
    /// </summary>
    [System.Serializable]
    public class CleanupAdvancedSettings : SettingsProfile
    {
    }
}

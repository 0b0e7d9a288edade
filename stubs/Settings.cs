// Stands in for the MelbeTor library, which no registry serves: only the members that
// DalnoNia.Settings calls.
namespace MelbeTor.Settings
{
    [System.Serializable]
    public class SettingsProfile
    {
        public Guid Id { get; set; }

        public bool IsDefault { get; set; }
    }

    public enum RulePasteLogic
    {
        PasteNew,
        PasteNewKeep,
        PasteReplace
    }
}

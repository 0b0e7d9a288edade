/*
 * Chooses how cleanup runs: internally, through a command line, or predefined.
 */
namespace DalnoNia.Settings
{
    public enum CleanupProcess
    {
        Internal,
        CommandLine,
        Predefined
    }
}

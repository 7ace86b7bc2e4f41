/*
 * Three states of a database agent command: running, failed, completed.
 */
namespace PelneRex.Resonance.DatabaseAgent
{
    public enum CommandStatus
    {
        Running,

        Failed,

        Completed
    }
}

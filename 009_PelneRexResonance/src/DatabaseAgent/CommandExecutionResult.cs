/*
 * Holds the outcome of one command run on a connection: its result or error message, its status,
 * and its start and end times.
 */
namespace PelneRex.Resonance.DatabaseAgent
{
    public record CommandExecutionResult
    {
        public Guid ConnectionID { get; set; }

        public object? Result { get; set; }

        public DateTime CommandStartTime { get; set; }

        public DateTime? CommandEndTime { get; set; }

        public string? ErrorMessage { get; set; }

        public CommandStatus Status { get; set; }
    }
}

using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// A SQL error that the database agent reported for a command (its ErrorMessage); the client
    /// never retries it.
    /// </summary>
    public class AgentSQLException : PelneRexException
    {
        public AgentSQLException(string? message)
            : base(message ?? string.Empty)
        {
        }
    }
}

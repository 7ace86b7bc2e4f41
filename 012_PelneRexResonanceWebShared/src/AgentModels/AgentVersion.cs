namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    /// <summary>
    /// This class specifies the version of the agent.
    /// </summary>
    public record AgentVersion
    {
        /// <summary>
        /// Nullable, so callers must handle an absent version.
        /// </summary>
        public string? Version { get; set; }
    }
}

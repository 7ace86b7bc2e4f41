namespace PelneRex.Resonance.Process.Diagnostics
{
    /// <summary>
    /// Represents IDiagnosticsItem.
    /// </summary>
    public interface IDiagnosticsItem
    {
        /// <summary>
        /// Gets or sets UserName.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Gets or sets ComputerName.
        /// </summary>
        string ComputerName { get; set; }

        /// <summary>
        /// Gets or sets DurationInSeconds.
        /// </summary>
        long DurationInSeconds { get; set; }
    }
}

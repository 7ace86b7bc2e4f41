/*
 * Counts reported errors and measures the time between the first and the latest report.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

internal class ErrorLog
{
    public int ErrorCount { get; set; }
    public DateTime LastErrorReported { get; set; }
    /// <summary>
    /// Negative until LastErrorReported is set, because it starts at DateTime.MinValue while
    /// ErrorFirstReported starts at creation time.
    /// </summary>
    public TimeSpan LogDuration => this.LastErrorReported.Subtract(this.ErrorFirstReported);
    public DateTime ErrorFirstReported { get; set; } = DateTime.Now;
}

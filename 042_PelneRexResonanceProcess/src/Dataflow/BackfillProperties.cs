/*
 * Holds the sandbox flag and the owner directory that a backfill export reads.
 */
namespace PelneRex.Resonance.Process.Dataflow
{
    public class BackfillProperties
    {
        public bool IsSandbox { get; set; }
        public string ProcessOwnerDirectory { get; set; }
    }
}

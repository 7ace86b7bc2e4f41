namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// When a database output stages its update or delete keys in a temporary table: never, or
    /// for batch runs only.
    /// </summary>
    public enum UseTempTable
    {
        NEVER,
        BATCH_ONLY
    }
}

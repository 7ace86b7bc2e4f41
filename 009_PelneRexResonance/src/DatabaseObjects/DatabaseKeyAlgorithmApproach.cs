namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// How a database key is applied (DatabaseKey.AlgorithmApproach).
    /// </summary>
    public enum DatabaseKeyAlgorithmApproach
    {
        Default
    }
}

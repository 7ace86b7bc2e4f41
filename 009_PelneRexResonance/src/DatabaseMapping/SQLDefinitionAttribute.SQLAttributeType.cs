namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Whether a definition entry is a plain attribute or a parameter.
    /// </summary>
    public enum SQLAttributeType
    {
        AttributeOnly,
        Parameter,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        Basic = AttributeOnly
    }
}

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Whether a definition entry is a plain attribute or a parameter.
    /// </summary>
    public enum SQLAttributeType
    {
        AttributeOnly,
        Parameter,
        /// <summary>Another name for <see cref="AttributeOnly"/>.</summary>
        Basic = AttributeOnly
    }
}

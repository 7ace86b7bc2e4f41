namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The available decision attribute operators
    /// </summary>
    public enum DecisionAttributeTupleOperator
    {
        /// <summary>
        /// Passes the rule if the left tuple attribute is equal to the right tuple attribute
        /// </summary>
        IsEqualTo,
        /// <summary>
        /// Passes the rule if the left tuple attribute is not equal to the right tuple attribute
        /// </summary>
        IsNotEqualTo
    }
}

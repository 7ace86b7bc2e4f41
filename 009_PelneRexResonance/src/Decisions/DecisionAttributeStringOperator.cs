using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The available decision attribute string operators
    /// </summary>
    public enum DecisionAttributeStringOperator
    {
        /// <summary>
        /// Passes the rule if the string is equal the comparison value
        /// </summary>
        IsEqualTo,
        /// <summary>
        /// Passes the rule if the string is not equal the comparison value
        /// </summary>
        IsNotEqualTo,
        /// <summary>
        /// Passes the rule if the string contains the comparison value
        /// </summary>
        Contains,
        /// <summary>
        /// Passes the rule if the string does not contain the comparison value
        /// </summary>
        DoesNotContain,
        /// <summary>
        /// Passes the rule if the string exists on the left hand side
        /// </summary>
        Exists,
        /// <summary>
        /// Passes the rule if the string does not exist on the left hand side
        /// </summary>
        NotExists,
        /// <summary>
        /// Passes the rule if the string is greater than the comparison value
        /// </summary>
        IsGreaterThan,
        /// <summary>
        /// Passes the rule if the string is greater than or equal to the comparison value
        /// </summary>
        IsGreaterThanOrEqualTo,
        /// <summary>
        /// Passes the rule if the string is less than the comparison value
        /// </summary>
        IsLessThan,
        /// <summary>
        /// Passes the rule if the string is less than or equal to the comparison value
        /// </summary>
        IsLessThanOrEqualTo,
        /// <summary>
        /// For a smart asset's results: passes if the visitor has been served any of the values
        /// </summary>
        HasVisitorServedAny,
        /// <summary>
        /// For a smart asset's results: passes if the visitor has been served none of the values
        /// </summary>
        HasVisitorServedNone,
        /// <summary>
        /// Passes the rule if the string starts with the comparison value
        /// </summary>
        StartsWith,
        /// <summary>
        /// Passes the rule if the string does not start with the comparison value
        /// </summary>
        DoesNotStartWith,
        /// <summary>
        /// Passes the rule if the string ends with the comparison value
        /// </summary>
        EndsWith,
        /// <summary>
        /// Passes the rule if the string does not end with the comparison value
        /// </summary>
        DoesNotEndWith,
        /// <summary>
        /// Range operators; the rule designers hide them for strings.
        /// </summary>
        Between,
        NotBetween
    }
}

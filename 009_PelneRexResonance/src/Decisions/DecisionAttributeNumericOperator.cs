using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes numeric operators, right hand side, used in decision items.
    /// </summary>
    public enum DecisionAttributeNumericOperator
    {
        /// <summary>
        /// Passes the rule if the number is equal to the given policy value
        /// </summary>
        IsEqualTo,
        /// <summary>
        /// Passes the rule if the number is not equal to the given policy value
        /// </summary>
        IsNotEqualTo,
        /// <summary>
        /// Passes the rule if the number is greater than the given policy value
        /// </summary>
        IsGreaterThan,
        /// <summary>
        /// Passes the rule if the number is greater than or equal to the given policy value
        /// </summary>
        IsGreaterThanOrEqualTo,
        /// <summary>
        /// Passes the rule if the number is less than the given policy value
        /// </summary>
        IsLessThan,
        /// <summary>
        /// Passes the rule if the number is less than or equal to the given policy value
        /// </summary>
        IsLessThanOrEqualTo,
        /// <summary>
        /// Passes the rule if the number exists on the left hand side.
        /// </summary>
        Exists,
        /// <summary>
        /// Passes the rule if the number does not exist on the left hand side.
        /// </summary>
        NotExists,
        /// <summary>
        /// Passes the rule if the number is in a given list.
        /// </summary>
        [XmlEnumRemapValue("IsInDemographicsList")]
        IsInList,
        /// <summary>
        /// Passes the rule if the number is not in a given list.
        /// </summary>
        [XmlEnumRemapValue("IsNotInDemographicsList")]
        IsNotInList,
        /// <summary>
        /// Passes the rule if the number lies between two values.
        /// </summary>
        Between,
        /// <summary>
        /// Text operators, which the rule designers hide for numbers.
        /// </summary>
        StartsWith,
        DoesNotStartWith,
        EndsWith,
        DoesNotEndWith
    }
}

using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Date operator used in date decision comparisons
    /// </summary>
    public enum DecisionAttributeDateOperator
    {
        /// <summary>
        /// Rule is passed if the right hand side date is equal to another date
        /// </summary>
        IsEqualTo,
        /// <summary>
        /// Rule is passed if the right hand side date is not equal to another date
        /// </summary>
        IsNotEqualTo,
        /// <summary>
        /// Rule is passed if the right hand side date is after another date
        /// </summary>
        IsAfter,
        /// <summary>
        /// Rule is passed if the right hand side date is before another date
        /// </summary>
        IsBefore,
        /// <summary>
        /// Rule is passed if the right hand side date is within a certain period from the left hand side
        /// </summary>
        IsWithinPeriod,
        /// <summary>
        /// Rule is passed if the right hand side date exists
        /// </summary>
        Exists,
        /// <summary>
        /// Rule is passed if the right hand side date doesn't exist
        /// </summary>
        NotExists,
        /// <summary>
        /// Rule is passed if the date is in a given list
        /// </summary>
        [XmlEnumRemapValue("IsInDemographicsList")]
        IsInList,
        /// <summary>
        /// Rule is passed if the date is not in a given list
        /// </summary>
        [XmlEnumRemapValue("IsNotInDemographicsList")]
        IsNotInList,
        /// <summary>
        /// Rule is checking for a preset timespan
        /// </summary>
        [XmlEnumRemapValue("FallsWithin")]
        PresetTimespan,
        IsAfterOrEqual,
        /// <summary>
        /// Rule is passed if the date is later than now (the date period converter keeps None for it alone)
        /// </summary>
        InTheFuture
    }
}

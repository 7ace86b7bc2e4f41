using System.ComponentModel;
using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// describes various aggregation functions that can be applied to datasets
    /// </summary>
    public enum AggregateFunctionType
    {
        /// <summary>
        /// Retrieve any value from the database
        /// </summary>
        Any,
        /// <summary>
        /// Count the amount of rows in the set
        /// </summary>
        Count,
        /// <summary>
        /// Total the values in the set
        /// </summary>
        Sum,
        /// <summary>
        /// Find the minimum value in the set
        /// </summary>
        Min,
        /// <summary>
        /// Find the maximum value in the set
        /// </summary>
        Max,
        /// <summary>
        /// Calculate the average value in the set
        /// </summary>
        Average,
        /// <summary>
        /// Do not retrieve any value fro rom the database (to speed up execution)
        /// </summary>
        [XmlEnumNoSerialize]
        [DefaultValue(AggregateFunctionType.Any)]
        NotAny
    }
}

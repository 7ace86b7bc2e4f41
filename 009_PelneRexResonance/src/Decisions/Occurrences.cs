using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// General operators for occurences comparisons such as clicks, events and soft bounces.
    /// </summary>
    public enum Occurrences
    {
        /// <summary>
        /// Remap reads the older stored name into Any.
        /// </summary>
        [XmlEnumRemapValue("AnyNumberOfOccasions")]
        Any,
        /// <summary>
        /// The older "No Events" name is read as EqualTo.
        /// </summary>
        [XmlEnumRemapValue("No Events")]
        EqualTo,
        NotEqualTo,
        MoreThan,
        MoreThanOrEqualTo,
        LessThan,
        LessThanOrEqualTo
    }
}

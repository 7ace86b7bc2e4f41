using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The NLP Decision Attribute type to use
    /// </summary>
    public enum NLPDecisionAttributeType : byte
    {
        /// <summary>
        /// String
        /// </summary>
        String,
        /// <summary>
        /// Remaps read older stored names; the byte base type keeps every value in 0 to 255.
        /// </summary>
        [XmlEnumRemapValue("FloatingDate")]
        Date,
        [XmlEnumRemapValue("PolicyDateTime")]
        DateTime,
        Numeric,
        Decimal,
        [XmlEnumRemapValue("IntegerAttribute")]
        Integer,
        Boolean,
        Money,
        BigInteger
    }
}

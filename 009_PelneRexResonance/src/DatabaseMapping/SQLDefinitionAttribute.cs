/*
 * A definition table entry of the AttributeOnly type, which carries an attribute and has no
 * parameter.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A plain attribute of an SQL definition table (no parameter).
    /// </summary>
    [Serializable]
    public class SQLDefinitionAttribute : SQLDefinitionAttributeBase
    {
        /// <summary>
        /// Passes null, so the base constructor leaves the static ID empty and the Name unset.
        /// </summary>
        public SQLDefinitionAttribute()
            : this(null)
        {
        }

        public SQLDefinitionAttribute(IAttribute attribute)
            : base(attribute)
        {
        }

        public override SQLAttributeType AttributeType => SQLAttributeType.AttributeOnly;

        public override IParameter? GetParameter() => null;
    }
}

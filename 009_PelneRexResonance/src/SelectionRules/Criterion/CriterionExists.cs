/*
 * Holds an exists criterion built around a single AttributeExists. The criterion takes its table
 * from that attribute's AttributeTable rather than from its DatabaseTable, and it always reports
 * joins.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Keeps the rows of a table that have a match in another table through the catalogued join
    /// (<c>EXISTS (SELECT ...)</c>).
    /// </summary>
    [Serializable]
    public class CriterionExists : CriterionBase
    {
        public CriterionExists()
        {
        }

        public CriterionExists(AttributeExists attributeExists)
        {
            AttributeExists = attributeExists;
        }

        [SerializorProperty("a")]
        public AttributeExists AttributeExists { get; set; } = null!;

        public override IAttribute PrincipalAttribute => AttributeExists;

        public override DatabaseTable DatabaseTable => AttributeExists?.AttributeTable!;

        /// <summary>
        /// No second table is ever reported, yet ContainsJoins below is always true regardless of
        /// the attributes.
        /// </summary>
        public override DatabaseTable AdditionalTableReference => null!;

        public override bool ContainsJoins => true;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new IAttribute?[] { AttributeExists };

        /// <summary>
        /// Nothing is remapped here, so a copy made by ApplyAggregageFilterOverrides shares this
        /// AttributeExists with its source.
        /// </summary>
        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
        }
    }
}

/*
 * Holds one comparison criterion: a principal attribute, the attribute or constant it is compared
 * with, and the operator that joins them. The base class reads both attributes through
 * CriterionAttributes for its table, join and validation work. It rewrites both through
 * MapAttributes when aggregate filter overrides are applied.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Compares an attribute with another attribute or a constant (<c>a = 5</c>, <c>a &gt; b</c>).
    /// </summary>
    [Serializable]
    public class CriterionAttributeComparison : CriterionBase
    {
        public CriterionAttributeComparison()
        {
        }

        /// <summary>
        /// The two-argument form sets the operator to EqualTo, so new
        /// CriterionAttributeComparison(a, b) tests a = b.
        /// </summary>
        public CriterionAttributeComparison(IAttribute attribute, IAttribute comparisonAttribute)
            : this(attribute, comparisonAttribute, CriterionOperator.EqualTo)
        {
        }

        public CriterionAttributeComparison(IAttribute attribute, IAttribute comparisonAttribute, CriterionOperator criterionOperator)
        {
            Attribute = attribute;
            ComparisonAttribute = comparisonAttribute;
            Operator = criterionOperator;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("c")]
        public IAttribute ComparisonAttribute { get; set; } = null!;

        [SerializorProperty("o")]
        public CriterionOperator Operator { get; set; }

        public override IAttribute PrincipalAttribute => Attribute;

        /// <summary>
        /// Attribute comes first, which makes it the principal attribute. ComparisonAttribute is
        /// then the one AdditionalTableReference inspects when it looks for a second table.
        /// </summary>
        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute, ComparisonAttribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
            ComparisonAttribute = map(ComparisonAttribute);
        }
    }
}

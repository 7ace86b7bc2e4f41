/*
 * Holds a null test on one attribute, which is both the principal attribute and the only entry in
 * CriterionAttributes. Because of that, AdditionalTableReference always returns null.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Selects the rows where an attribute is NULL (excluded: where it is not).
    /// </summary>
    [Serializable]
    public class CriterionNullSelection : CriterionBase
    {
        public CriterionNullSelection()
        {
        }

        public CriterionNullSelection(IAttribute attribute)
        {
            Attribute = attribute;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        public override IAttribute PrincipalAttribute => Attribute;

        /// <summary>
        /// With a single attribute, joins can arise only from aggregates embedded in that
        /// attribute.
        /// </summary>
        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
        }
    }
}

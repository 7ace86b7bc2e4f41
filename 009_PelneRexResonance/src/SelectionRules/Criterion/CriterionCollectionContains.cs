using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Tests that a collection attribute (a document database array) holds a value. SQL
    /// generators don't support it (QueryGeneratorSQLBase.TranslateCriterion_CollectionContains throws).
    /// </summary>
    [Serializable]
    public class CriterionCollectionContains : CriterionBase
    {
        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        public override IAttribute PrincipalAttribute => Attribute;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
        }
    }
}

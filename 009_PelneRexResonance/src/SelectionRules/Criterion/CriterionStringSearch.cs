using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Searches an attribute for a string: StartsWith, EndsWith and Contains are written as LIKE;
    /// any other operator compares with the string as a constant.
    /// </summary>
    [Serializable]
    public class CriterionStringSearch : CriterionBase
    {
        public CriterionStringSearch()
        {
        }

        public CriterionStringSearch(IAttribute attribute, string searchString, CriterionOperator criterionOperator)
        {
            Attribute = attribute;
            SearchString = searchString;
            Operator = criterionOperator;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("s")]
        public string SearchString { get; set; } = string.Empty;

        [SerializorProperty("o")]
        public CriterionOperator Operator { get; set; } = CriterionOperator.Contains;

        public override IAttribute PrincipalAttribute => Attribute;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
        }
    }
}

/*
 * Holds a range criterion: the tested attribute, its lower and higher bounds as attributes, and
 * which bounds are inclusive. The base class walks all three through CriterionAttributes and
 * replaces each through MapAttributes. So a bound that is an aggregate can take an override filter
 * just as the tested attribute can.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Tests that an attribute lies between a lower and a higher value; <see cref="InclusiveMode"/>
    /// says which ends belong to the range.
    /// </summary>
    [Serializable]
    public class CriterionAttributeInRange : CriterionBase
    {
        /// <summary>
        /// Each value says whether the lower bound and the higher bound belong to the range. For
        /// lower 1 and higher 5, IncludeLowerExcludeHigher keeps 1 but not 5, and
        /// ExcludeLowerAndHigher keeps only values strictly between them.
        /// </summary>
        public enum eInclusiveMode
        {
            IncludeLowerAndHigher,
            IncludeLowerExcludeHigher,
            ExcludeLowerIncludeHigher,
            ExcludeLowerAndHigher
        }

        public CriterionAttributeInRange()
        {
        }

        public CriterionAttributeInRange(IAttribute attribute, IAttribute lower, IAttribute higher)
        {
            Attribute = attribute;
            Lower = lower;
            Higher = higher;
        }

        /// <summary>
        /// A range of two dates, compared as dates.
        /// </summary>
        public CriterionAttributeInRange(IAttribute attribute, DateTime lower, DateTime higher)
            : this(attribute, new AttributeConstant(lower, DatabaseObjects.ColumnDataType.Date), new AttributeConstant(higher, DatabaseObjects.ColumnDataType.Date))
        {
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("l")]
        public IAttribute Lower { get; set; } = null!;

        [SerializorProperty("h")]
        public IAttribute Higher { get; set; } = null!;

        /// <summary>
        /// Defaults to both bounds inclusive. Neither constructor sets this property, so every new
        /// object starts inclusive at both ends until it is changed.
        /// </summary>
        [SerializorProperty("m")]
        public eInclusiveMode InclusiveMode { get; set; } = eInclusiveMode.IncludeLowerAndHigher;

        public override IAttribute PrincipalAttribute => Attribute;

        /// <summary>
        /// Lower and Higher follow Attribute. A bound that is a non-constant attribute on another
        /// table therefore becomes the AdditionalTableReference.
        /// </summary>
        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute, Lower, Higher };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
            Lower = map(Lower);
            Higher = map(Higher);
        }
    }
}

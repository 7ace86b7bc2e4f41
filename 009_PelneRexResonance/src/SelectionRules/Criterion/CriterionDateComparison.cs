/*
 * Holds a date comparison criterion whose other side is another attribute, now offset by a number
 * of date parts, or a preset timespan, chosen through CompareToNow and Operator. Only the two
 * attributes take part in the base class's table, join and validation walks. The interval and
 * preset settings travel with the object only through serialization.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Compares a date attribute with another date, with now (<see cref="CompareToNow"/>) over a
    /// number of intervals, or with a preset range (<see cref="CriterionOperator.UsePreset"/> and
    /// <see cref="DynamicTimespan"/>).
    /// </summary>
    [Serializable]
    public class CriterionDateComparison : CriterionBase
    {
        public CriterionDateComparison()
        {
        }

        public CriterionDateComparison(IAttribute attribute)
        {
            Attribute = attribute;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("c")]
        public IAttribute ComparisonAttribute { get; set; } = null!;

        [SerializorProperty("o")]
        public CriterionOperator Operator { get; set; }

        [SerializorProperty("n")]
        public bool CompareToNow { get; set; }

        /// <summary>
        /// TimeInterval and NoOfIntervals together form the offset from now. TimeInterval defaults
        /// to days and NoOfIntervals starts at zero, so for example Days with 30 means thirty days.
        /// </summary>
        [SerializorProperty("ti")]
        public DatePart TimeInterval { get; set; } = DatePart.Days;

        [SerializorProperty("ni")]
        public int NoOfIntervals { get; set; }

        [SerializorProperty("dt")]
        public PresetTimespan DynamicTimespan { get; set; }

        public override IAttribute PrincipalAttribute => Attribute;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute, ComparisonAttribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
            // ComparisonAttribute may be null when the comparison is against now or a preset, so
            // it is mapped only when it is set. The base class likewise skips null attributes in
            // its walks.
            if (ComparisonAttribute != null)
            {
                ComparisonAttribute = map(ComparisonAttribute);
            }
        }
    }
}

/*
 * Holds a date range whose lower and upper limits are each set by an operator, a date part and a
 * count, all measured from now. Only the date attribute takes part in the base class's table, join
 * and validation walks.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Tests that a date attribute lies between two limits relative to now (now, a number of
    /// date parts before or after now, or no limit).
    /// </summary>
    [Serializable]
    public class CriterionRelativeDateRange : CriterionBase
    {
        public CriterionRelativeDateRange()
        {
        }

        public CriterionRelativeDateRange(IAttribute attribute)
        {
            Attribute = attribute;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        /// <summary>
        /// Both limits default to NoLimit, so a new criterion restricts nothing until an operator
        /// is set. Each date part defaults to days and each count to zero.
        /// </summary>
        [SerializorProperty("lo")]
        public RelativeDateRangeOperator LowerOperator { get; set; } = RelativeDateRangeOperator.NoLimit;

        [SerializorProperty("ld")]
        public DatePart LowerDatePart { get; set; } = DatePart.Days;

        /// <summary>
        /// Each count is in units of its own date part, so LowerDatePart Days with
        /// LowerNumberOfIntervals 7 means seven days; the upper limit is read the same way.
        /// </summary>
        [SerializorProperty("ln")]
        public int LowerNumberOfIntervals { get; set; }

        [SerializorProperty("uo")]
        public RelativeDateRangeOperator UpperOperator { get; set; } = RelativeDateRangeOperator.NoLimit;

        [SerializorProperty("ud")]
        public DatePart UpperDatePart { get; set; } = DatePart.Days;

        [SerializorProperty("un")]
        public int UpperNumberOfIntervals { get; set; }

        public override IAttribute PrincipalAttribute => Attribute;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new[] { Attribute };

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
        }
    }
}

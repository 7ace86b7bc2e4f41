using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// A decision rule embedded in a selection rule as one criterion (the rule designer drops SQL
    /// decisions in as these). Query generators replace it with a selection rule built from the
    /// decision (<see cref="SelectionRule(IDatabaseRule)"/>); a decision that is not a SQL rule is
    /// rejected there.
    /// </summary>
    [Serializable]
    public class CriteriaSQLDecision : CriterionBase
    {
        private IDatabaseRule? _sqlDecision;

        [SerializorProperty("sqld", IsDynamic = true)]
        public IDatabaseRule? SQLDecision
        {
            get { return _sqlDecision; }
            set
            {
                if (ReferenceEquals(_sqlDecision, value))
                {
                    return;
                }
                _sqlDecision = value;
                RaisePropertyChanged("SQLDecision");
            }
        }

        /// <summary>The decision's name, or the criterion's own when no decision is set.</summary>
        public override string Name
        {
            get { return _sqlDecision != null ? _sqlDecision.Name : base.Name; }
            set { base.Name = value; }
        }

        public override IAttribute PrincipalAttribute => _sqlDecision?.GetSelectionRule()?.PrincipalAttribute!;

        protected override IEnumerable<IAttribute?> CriterionAttributes => Enumerable.Empty<IAttribute?>();

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
        }
    }
}

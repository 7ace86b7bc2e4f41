using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// Coordinates runtime decision reporting
    /// </summary>
    public class ChannelExecutionDecisionMaker : SerializorBase
    {
        /// <summary>
        /// Initialize the instance
        /// </summary>
        public ChannelExecutionDecisionMaker()
        {
            // The list starts empty, not null, so GetDefaultItem can query it before any items are
            // added.
            this.DecisionItems = new List<ChannelExecutionDecisionItem>();
        }

        private string _StateName;

        /// <summary>
        /// The CDA state name
        /// </summary>
        [SerializorProperty("sNm")]
        public string StateName
        {
            get { return this._StateName; }
            set
            {
                if (this._StateName == value)
                    return;

                this._StateName = value;
                this.RaisePropertyChanged("StateName");
            }
        }

        private DecisionActivityGoal _Goal;

        /// <summary>
        /// The goal of the decisioning activity, which indicates what outcome should be reported as having occured when the decision is made for a contact
        /// </summary>
        [SerializorProperty("gl")]
        public DecisionActivityGoal Goal
        {
            get { return this._Goal; }
            set
            {
                if (this._Goal == value)
                    return;

                this._Goal = value;
                this.RaisePropertyChanged("Goal");
            }
        }

        private List<ChannelExecutionDecisionItem> _DecisionItems;

        /// <summary>
        /// The set of IDs that will be reported during runtime
        /// </summary>
        [SerializorProperty("dI")]
        public List<ChannelExecutionDecisionItem> DecisionItems
        {
            get { return this._DecisionItems; }
            set
            {
                if (this._DecisionItems == value)
                    return;

                this._DecisionItems = value;
                this.RaisePropertyChanged("DecisionItems");
            }
        }

        /// <summary>
        /// Gets the default item, preferring one marked as default. Otherwise falls back to the first
        /// item.
        /// </summary>
        public ChannelExecutionDecisionItem GetDefaultItem()
        {
            // The first item flagged IsDefault wins if several are flagged.
            var item = this._DecisionItems.Where(x => x.IsDefault).FirstOrDefault();
            if (item != null)
            {
                return item;
            }

            // Returns null when the list is empty and no item is flagged.
            return this._DecisionItems.FirstOrDefault();
        }
    }
}

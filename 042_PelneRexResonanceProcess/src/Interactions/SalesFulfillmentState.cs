using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A fulfillment state of a sales flow (FulfillmentStateFlows): a contact reaches it when the
    /// Filter rule selects them within DaysLifespan days of the execution, and is then recorded
    /// under DBFieldName. A chain of sales states narrows step by step, each state adding its
    /// filter to those of the states before it (PreviousState).
    /// </summary>
    public class SalesFulfillmentState : FulfillmentStateBase
    {
        private IDatabaseRule _filter;

        [SerializorProperty("f")]
        public IDatabaseRule Filter
        {
            get { return this._filter; }
            set
            {
                if (this._filter == value)
                {
                    return;
                }
                this._filter = value;
                this.RaisePropertyChanged("Filter");
            }
        }
    }
}

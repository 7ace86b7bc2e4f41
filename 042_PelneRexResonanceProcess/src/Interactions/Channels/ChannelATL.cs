/*
 * A broadcast channel whose delivery method is a serialized string that is set on the object
 * rather than a fixed value. It needs no template and starts with an empty fulfillment state flow.
 * It creates broadcast instances of the no-activity kind, and it adds a validation issue while no
 * delivery method is set.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelATL : ChannelBroadcastBase
    {
        private string _atlDeliveryMethod;

        [SerializorProperty("aTM")]
        public string ATLDeliveryMethod
        {
            get { return _atlDeliveryMethod; }
            set
            {
                if (_atlDeliveryMethod == value)
                {
                    return;
                }
                _atlDeliveryMethod = value;
                // DeliveryMethod reads this same field, so both property names are raised together
                // to keep bindings on either one in step.
                this.RaisePropertyChanged("DeliveryMethod", "ATLDeliveryMethod");
            }
        }

        public override string DeliveryMethod
        {
            get { return _atlDeliveryMethod; }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return false;
            }
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // Null and empty both count as missing, while a value of only spaces passes.
                if (string.IsNullOrEmpty(this.ATLDeliveryMethod))
                {
                    issues.Add(ValidationIssue.PleaseProvideADeliveryMethodForThisChannel());
                }
                return issues;
            }
        }

        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return new BroadcastInstanceNoActivity(this);
        }
    }
}

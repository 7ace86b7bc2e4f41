/*
 * A dataflow channel for transpromo delivery that answers the base class's capability questions
 * with fixed values: no template, file export, seeds or data synchronisation, and it reports
 * itself as not a broadcast channel. Each request for an action instance yields a new transpromo
 * action, and it adds no channel-specific fulfillment states.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Resources;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelTransPromo : ChannelDataflowBase
    {
        public override string DeliveryMethod
        {
            get { return "Transpromo"; }
        }

        public override IActionInstance GetActionInstance()
        {
            // A fresh instance on each call; none is cached.
            return new ActionInstanceTransPromo();
        }

        public override bool RequiresTemplate
        {
            get
            {
                return false;
            }
        }

        public override bool IsFileExportRequired
        {
            get { return false; }
        }
        public override bool SupportsSeeds
        {
            get { return false; }
        }
        public override bool IsBroadcastChannel
        {
            get { return false; }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }
    }
}

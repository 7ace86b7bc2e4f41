/*
 * A dataflow channel for direct mail that answers the base class's capability questions with fixed
 * values. It reports a template requirement, seed support and a required file export, no data
 * synchronisation, and an export action instance.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Resources;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelDirectMail : ChannelDataflowBase
    {
        public override string DeliveryMethod
        {
            get { return "Direct Mail"; }
        }

        public override IActionInstance GetActionInstance()
        {
            // Returns a new export action instance on each call.
            return new ActionInstanceExport();
        }

        public override bool SupportsSeeds
        {
            get { return true; }
        }

        public override bool IsFileExportRequired
        {
            get { return true; }
        }

        /// <summary>
        /// Adds no states of its own to the targeted fulfillment state.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }
    }
}

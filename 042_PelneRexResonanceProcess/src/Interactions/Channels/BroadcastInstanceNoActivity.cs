/*
 * Broadcast instance whose delivery step does nothing, so StartBroadcast only records, publishes
 * and completes the execution, with null details.
 */
using PelneRex.Shared.DataModels.Client;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class BroadcastInstanceNoActivity : BroadcastInstanceBase
    {

        public BroadcastInstanceNoActivity(IChannelBroadcast channel) : base(channel)
        {

        }


        protected override XElement Broadcast()
        {
            return null;
        }

    }

}

/*
 * Declares that ExactTarget data transfer offers support audience lists labelled "Data Extension",
 * filling them with the names of data extensions fetched through ExactTargetHelper for the given
 * channel.
 */
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class ExactTargetDataTransferOffer : DataTransferOffer
    {
        public override bool IsDataConnectorAudienceListSupported => true;

        public override string DataConnectorAudienceListLabel => "Data Extension";

        protected override List<string> RetrieveDataConnectorAudienceLists(IChannel channel)
        {
            // The cast throws InvalidCastException when any other channel type is passed.
            var channelExactTargetEmail = (ChannelExactTargetEmail)channel;
            var dataExtensions = ExactTargetHelper.GetDataExtentions(channelExactTargetEmail, 200);
            var names = dataExtensions?.Select(x => x.Name)?.ToList();
            var result = new List<string>();
            // A null or empty lookup result yields an empty list, never null.
            if (names != null && names.Any())
            {
                result.AddRange(names);
            }
            return result;
        }
    }
}

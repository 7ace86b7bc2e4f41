using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// The forward-to-social state of the email channels. A social forward is stored with the
    /// social channel it was published to as its event detail, so the state offers the social
    /// channels of the template's share buttons as content-specific sub-states.
    /// </summary>
    public class ForwardToSocialFulfillmentState : ChannelFulfillmentState
    {
        public override bool IsContentSpecificEventsSupported => true;

        /// <summary>
        /// The social channels of the template's share buttons, each once, in content order.
        /// </summary>
        public override List<string> GetContentSpecificEvents(IOfferTemplate template)
        {
            var inserts = (template as ITextContent)?.GetEmbeddedObjects<ForwardToSocialInsert>();
            if (inserts == null)
            {
                return new List<string>();
            }

            return inserts.Select(i => i.SocialChannel.ToString()).Distinct().ToList();
        }
    }
}

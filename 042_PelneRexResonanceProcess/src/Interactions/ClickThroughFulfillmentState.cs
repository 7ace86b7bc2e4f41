using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// The click-through state of the email channels. A click event is stored with the clicked
    /// address as its event detail, so the state offers the template's links as content-specific
    /// sub-states (one per link, to select the contacts that clicked a given link).
    /// </summary>
    public class ClickThroughFulfillmentState : ChannelFulfillmentState
    {
        public override bool IsContentSpecificEventsSupported => true;

        /// <summary>
        /// The addresses of the template's embedded links, each once (compared ignoring case), in
        /// the order the content holds them; an empty list for a template without content links.
        /// </summary>
        public override List<string> GetContentSpecificEvents(IOfferTemplate template)
        {
            var result = new List<string>();

            var links = template is EmailTemplate emailTemplate
                ? emailTemplate.GetLinks()
                : (template as IContentContainer)?.EmbeddedLinks;
            if (links == null)
            {
                return result;
            }

            foreach (var address in links.Select(l => l.Address).Where(a => !string.IsNullOrWhiteSpace(a)))
            {
                if (!result.Any(r => string.Equals(r, address, System.StringComparison.OrdinalIgnoreCase)))
                {
                    result.Add(address);
                }
            }

            return result;
        }
    }
}

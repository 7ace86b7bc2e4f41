/*
 * Supplies the fulfillment state for the Salesforce channel, whose content-specific events are the
 * lead status names configured on a Salesforce template.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceLeadStatusFulfillmentState : ChannelFulfillmentState
    {
        public override bool IsContentSpecificEventsSupported => true;
        public override List<string> GetContentSpecificEvents(IOfferTemplate template)
        {
            var states = new List<string>();

            // A null template, a template of another type or missing mappings all yield an empty
            // list, never null.
            if (template != null)
            {
                if (template is SalesforceTemplate sfTemplate)
                {
                    if (sfTemplate.SalesforceLeadStatusMappings != null)
                    {
                        foreach (var item in sfTemplate.SalesforceLeadStatusMappings)
                        {
                            // Statuses are added in mapping order; duplicates and null statuses
                            // are kept as they are.
                            states.Add(item.Status);
                        }
                    }
                }
            }

            return states;
        }
    }
}

using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// Writing the imported counts into the channel execution's results, and the small lookups
    /// the import and the content generation share.
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Stores the count of a fulfillment state (looked up by name among the channel's states,
        /// then its metrics); an unknown name is ignored. isAddAsIncrement adds the count to the
        /// stored one; allowCountDecrease lets a smaller count replace a larger one; elemBreakdown is
        /// stored with the result (the per-link clicks of "Specific Link Clicks").
        /// </summary>
        private static void UpdateResults(ChannelBase channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement = false, bool allowCountDecrease = false, XElement elemBreakdown = null)
        {
            var fulfillmentState = channel.ChannelFulfillmentStates?.GetState(stateName) ?? channel.ChannelFulfillmentMetrics?.GetState(stateName);
            if (fulfillmentState != null)
            {
                PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentState.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease, elemBreakdown);
            }
        }

        /// <summary>
        /// Stores the count of one of the channel's metrics ("Sent", "Delivered", ...); only the
        /// metrics are searched, and an unknown name is ignored.
        /// </summary>
        private static void UpdateMetricResults(ChannelBase channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string metricName, long count, bool isAddAsIncrement = false, bool allowCountDecrease = false)
        {
            var metric = channel.ChannelFulfillmentMetrics?.GetState(metricName);
            if (metric != null)
            {
                PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, metric.ID, metricName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease);
            }
        }

        /// <summary>
        /// The link parameter's default value when the attribute has no value and the link names
        /// one; otherwise the attribute's value.
        /// </summary>
        public static object TryGetLinkParameterDefaultValue(Dictionary<string, object> personalizeLinkParameters, string attributeName, object attributeValue)
        {
            if (personalizeLinkParameters != null && attributeValue == null && personalizeLinkParameters.TryGetValue(attributeName, out var defaultValue))
            {
                return defaultValue;
            }

            return attributeValue;
        }

        /// <summary>
        /// Points the event request at the events after the last import: the time stored (round
        /// trip format) in the attribute of the sync details becomes an EventDate filter, and is
        /// returned as the starting high-water mark. Without a stored time the filter is cleared,
        /// so every event is read, and DateTime.MinValue is returned.
        /// </summary>
        private static DateTime SetRetreiveFilter(XElement elemDetails, RetrieveRequest request, string attributeName)
        {
            var stored = elemDetails?.Attribute(attributeName)?.Value;
            if (!string.IsNullOrEmpty(stored)
                && DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var lastSynch))
            {
                request.Filter = new SimpleFilterPart
                {
                    Property = "EventDate",
                    SimpleOperator = SimpleOperators.greaterThan,
                    DateValue = new[] { lastSynch }
                };
                return lastSynch;
            }

            request.Filter = null;
            return DateTime.MinValue;
        }
    }
}

/*
 * Web adapter registered for survey link URLs. It contributes tracking query parameters and export
 * attributes, but reports no fulfillment states or metrics, no dependent objects and no URL
 * shortening. GetURLCampaignAttributes builds its parameters from the contact id attribute and the
 * channel execution, switching to a constant tracking id of 0 in tests. AddExportAttributes makes
 * sure the contact id attribute is exported once.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class SurveyGizmoWebAdapter : WebAdaptorBase
    {
        public override FulfillmentStateFlow FulfillmentMetrics
        {
            get { return new FulfillmentStateFlow(); }
        }

        public override FulfillmentStateFlow FulfillmentStates
        {
            get { return new FulfillmentStateFlow(); }
        }

        public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
        {
            return new List<FulfillmentMetricResult>();
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override bool IsURLShortener
        {
            get { return false; }
        }

        public override string TypeName
        {
            get { return "Alchemer Adapter"; }
        }

        public override List<URLAttribute> GetURLCampaignAttributes(
            string opsConnection,
            ChannelExecution channelExecution,
            IChannel channel,
            IAttribute attrRPContactID,
            System.Guid clientID,
            bool isTest)
        {
            var attrs = new List<URLAttribute>();

            var trackingIdAttr = attrRPContactID;
            // Test runs use the constant 0, which is never null, so rptrackingid is always added
            // in tests.
            if (isTest)
            {
                trackingIdAttr = new AttributeConstant("0");
            }

            if (trackingIdAttr != null)
            {
                attrs.Add(new URLAttribute { ParameterName = "rptrackingid", Attribute = trackingIdAttr });
            }

            // __sguid_alias is always added, with a constant value equal to the name of the
            // tracking parameter, even when that parameter was skipped because the contact
            // attribute was null.
            attrs.Add(new URLAttribute { ParameterName = "__sguid_alias", Attribute = new AttributeConstant("rptrackingid") });

            // In normal runs exid carries the channel execution id; in tests it reuses the
            // constant 0 attribute, so channelExecution is not read then and may be null.
            attrs.Add(new URLAttribute
            {
                ParameterName = "exid",
                Attribute = isTest ? trackingIdAttr : new AttributeConstant(channelExecution.ChannelExecutionID.ToString())
            });

            return attrs;
        }

        public override void AddExportAttributes(
            string opsConnection,
            OrderedCollection<ExportAttribute> attributes,
            IChannel channel,
            IAttribute attrRPContactID)
        {
            if (attrRPContactID != null)
            {
                // Attributes are matched by Name only, so an existing attribute with the same name
                // prevents a second one; a null contact attribute adds nothing.
                if (!attributes.Where(chA => chA.Attribute.Name == attrRPContactID.Name).Any())
                {
                    ExportTemplate.AddNewExportAttribute(attributes, attrRPContactID, false);
                }
            }
        }
    }
}

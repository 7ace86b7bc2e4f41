/*
 * Decision rule whose available attributes come from web events. When an adaptor is set, it
 * supplies fulfillment states and metrics; otherwise default page events are looked up by this
 * rule's ID. Setting the adaptor also pushes it down through nested group rules of the same type,
 * so a group tree shares one adaptor instance. A clone shares the same adaptor reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;


namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public class WebEventsDecisionRule : DecisionRuleBase
    {
        private IWebAdaptor _adaptor;

        [SerializorProperty("adpt", IsUpdatableFromSession = true)]
        public IWebAdaptor Adaptor
        {
            get
            {
                return this._adaptor;
            }
            set
            {
                // Assigning the same instance again does nothing, which keeps repeated propagation
                // from re-raising notifications.
                if (Object.ReferenceEquals(this._adaptor, value))
                    return;

                this._adaptor = value;
                this.RaisePropertyChanged("Adaptor");
                this.ValidationStateChanged();
                PropogateChangesToNestedGroups();
            }
        }

        /// <summary>
        /// Adaptor is assigned through the property, so the clone's setter runs and raises its
        /// notifications.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new WebEventsDecisionRule()
            {
                Adaptor = this._adaptor
            };
        }

        public override string SubTypeName
        {
            get
            {
                return "Web events";
            }
        }

        /// <summary>
        /// Walks nested groups depth-first. Only associations flagged IsGroup whose rule is a
        /// WebEventsDecisionRule receive this rule's adaptor. Nothing happens while deserializing
        /// or when DecisionItems is null.
        /// </summary>
        protected void PropogateChangesToNestedGroups()
        {
            if (this.IsDeserializing)
                return;

            if (this.DecisionItems == null)
                return;

            foreach (var subGroup in this.DecisionItems.Where(i => i is DecisionRuleAssociation && ((DecisionRuleAssociation)i).IsGroup
                && ((DecisionRuleAssociation)i).DecisionRule is WebEventsDecisionRule).Select(i => (WebEventsDecisionRule)((DecisionRuleAssociation)i).DecisionRule))
            {
                subGroup.Adaptor = this._adaptor;
                // This is called explicitly because the setter returns early when a subgroup
                // already holds the same adaptor, and deeper levels still need visiting.
                subGroup.PropogateChangesToNestedGroups();
            }
        }

        /// <summary>
        /// Produces one String factory item per fulfillment state, then, only when an adaptor is
        /// set, one per fulfillment metric.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(PelneRex.Shared.SessionStorage.ISessionPropertyHelper session)
        {
            List<DecisionAttributeFactoryItem> factoryItems = new List<DecisionAttributeFactoryItem>();

            List<IFulfillmentMetric> availableFulfillmentStates = new List<IFulfillmentMetric>();
            if (this._adaptor == null)
            {
                availableFulfillmentStates = WebTrackingHelper.GetDefaultPageEvents(this.ID);
            }
            else
            {
                availableFulfillmentStates = this._adaptor.FulfillmentStates.GetAllStates();
            }
            foreach (var fulfillmentState in availableFulfillmentStates)
            {
                string paramName = null;
                string description = fulfillmentState.Description;
                // A parameter name exists only for these two types; for any other state it stays
                // null.
                if (fulfillmentState is WebAnayticsFulfillmentMetric)
                    paramName = (fulfillmentState as WebAnayticsFulfillmentMetric).ParameterName;
                else if (fulfillmentState is ParameterizedWebFulfillmentState)
                    paramName = (fulfillmentState as ParameterizedWebFulfillmentState).ParameterName;

                // A blank description falls back to the parameter name, else to the state name.
                // For example, Name "Checkout" with no description and ParameterName "chk" gives
                // "Web event state with web parameter name 'chk'".
                if (string.IsNullOrWhiteSpace(fulfillmentState.Description) == true && !string.IsNullOrWhiteSpace(paramName))
                {
                    description = string.Format("Web event state with web parameter name '{0}'", paramName);
                }
                else if (string.IsNullOrWhiteSpace(fulfillmentState.Description) == true)
                {
                    description = string.Format("Web event state with web parameter name '{0}'", fulfillmentState.Name);
                }

                factoryItems.Add(new DecisionAttributeFactoryItem()
                {
                    Name = fulfillmentState.Name,
                    Description = description,
                    ParameterNameOverride = paramName,
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.String,
                });
            }
            // Metrics are only listed with an adaptor. Unlike state items, they are marked not
            // user-defined and get 2 decimal places.
            if (this._adaptor != null)
            {
                foreach (var metric in this._adaptor.FulfillmentMetrics.GetAllStates())
                {
                    string paramName = null;
                    string description = metric.Description;
                    if (metric is WebAnayticsFulfillmentMetric)
                        paramName = (metric as WebAnayticsFulfillmentMetric).ParameterName;
                    else if (metric is ParameterizedWebFulfillmentState)
                        paramName = (metric as ParameterizedWebFulfillmentState).ParameterName;

                    if (string.IsNullOrWhiteSpace(metric.Description) == true && !string.IsNullOrWhiteSpace(paramName))
                    {
                        description = string.Format("Web event metric with web parameter name '{0}'", paramName);
                    }
                    else if (string.IsNullOrWhiteSpace(metric.Description) == true)
                    {
                        description = string.Format("Web event metric with web parameter name '{0}'", metric.Name);
                    }

                    factoryItems.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = metric.Name,
                        Description = description,
                        ParameterNameOverride = paramName,
                        ID = new Guid("2e30727d-35d3-4419-922e-06ba01a7804e"),
                        ItemType = FactoryItemType.String,
                        IsUserDefined = false,
                        NumberOfDecimalPlaces = 2
                    });
                }
            }

            return factoryItems;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// The fulfilment state filter of a document database offer history (the document form of
    /// AddStatesFilter).
    /// </summary>
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Limits the offer history clause to the records that reached one of the given fulfilment
        /// states: a nested filter on the offer history's States documents, passed when one of them
        /// is named after a state (its DBFieldName). As in AddStatesFilter, an exclude state whose
        /// previous state is a channel state other than "Targeted" also matches the earlier states
        /// of its chain. States with special conditions (sales filters, content sub-states) are
        /// matched by their name alone here.
        /// </summary>
        public static void AddStatesFilterDocDB(DocumentOfferHistoryDefinition offerHistoryDefinition, DocumentDatabaseDecision offerHistoryClause, List<FulfillmentStateItem> fulfillmentStates)
        {
            try
            {
                var stateNames = new List<string>();
                foreach (FulfillmentStateItem item in fulfillmentStates.Where(fs => fs.FulfillmentState != null))
                {
                    stateNames.Add(item.FulfillmentState.DBFieldName);

                    if (item.FulfillmentState is IChannelFulfillmentState channelState && channelState.IsExcludeState &&
                        channelState.PreviousState != null && channelState.PreviousState.Name != "Targeted")
                    {
                        IFulfillmentMetric previousState = channelState.PreviousState;
                        while (previousState is IChannelFulfillmentState previousChannelState && previousState.Name != "Targeted")
                        {
                            stateNames.Add(previousChannelState.DBFieldName);
                            previousState = previousState.PreviousState;
                        }
                    }
                }

                if (!stateNames.Any())
                {
                    return;
                }

                var stateDecision = new DocumentDatabaseDecision
                {
                    DocumentDefinition = offerHistoryDefinition,
                    ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID,
                };
                stateDecision.DecisionItems.Add(new DecisionAttributeString
                {
                    Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                    Values = new ObservableCollection<DecisionStringValue>(
                        stateNames.Distinct(StringComparer.InvariantCultureIgnoreCase).Select(name => new DecisionStringValue { Value = name })),
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                });
                offerHistoryClause.DecisionItems.Add(new DecisionRuleAssociation
                {
                    DecisionRule = stateDecision,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                });
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// The listener (operational) steps of Play_OperationalActivity that no other piece held: reading
/// the trigger's cached attribute list into a message's send definition, and rolling back the
/// offer history written for a batch that is given up.
/// </summary>
public abstract partial class ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Reads the values of the cached attribute list (CAL) for the message's record and adds them to
    /// the send definition's preview parameters, so personalisation and the offer history preview
    /// see them. The record is found by the list's lookup key, whose value the message carries among
    /// its preview parameters (matched by name, then by database column, ignoring spaces and case).
    /// A message without that value gets nothing added. Parameters already present are kept.
    /// </summary>
    protected void ProcessCALAttributes(Guid clientID, DatabaseDecisionCachedAttributes cal, TestSendDefinition sendDef, DatabaseAdapterObjects databaseObjects)
    {
        try
        {
            if (cal == null || sendDef == null)
            {
                return;
            }

            // As the web page writes it: a list read from a document definition uses that
            // definition's lookup key, any other list its LookupKey attribute.
            string keyName = cal.Source == CALSource.NoSQLDefinition && cal.NoSQLDefinition != null
                ? cal.NoSQLDefinition.LookupKey
                : cal.LookupKey?.Name;
            string keyColumn = cal.LookupKey?.DatabaseColumnName;

            sendDef.PreviewParameters ??= new PreviewParameterCollection();
            List<PreviewParameter> parameters = sendDef.PreviewParameters.Parameters;
            PreviewParameter keyParameter = FindPreviewParameter(parameters, keyName) ?? FindPreviewParameter(parameters, keyColumn);
            string lookupValue = keyParameter?.PreviewValue?.ToString();
            if (string.IsNullOrEmpty(lookupValue))
            {
                LoggerHelper.Log($"No value for the lookup key '{keyName}' of the cached attribute list '{cal.Name}' (client {clientID}); its attributes are not added", System.Diagnostics.TraceEventType.Verbose, "Business Error");
                return;
            }

            var request = new CALLookupRequest
            {
                CALID = cal.ID,
                CALName = cal.Name,
                LookupValue = lookupValue,
            };
            List<PreviewParameter> values = CALDataHelper.GetCALData(request, cal, databaseObjects, this.ProcessInstance.OperationalDatabase.ConnectionString);
            sendDef.PreviewParameters = sendDef.PreviewParameters.CombineParameters(values);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private static PreviewParameter FindPreviewParameter(List<PreviewParameter> parameters, string name)
    {
        if (parameters == null || string.IsNullOrWhiteSpace(name))
        {
            return null;
        }

        string wanted = name.Replace(" ", "");
        return parameters.FirstOrDefault(pp => pp.Attribute?.Name != null && wanted.Equals(pp.Attribute.Name.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase))
            ?? parameters.FirstOrDefault(pp => pp.AttributeName != null && wanted.Equals(pp.AttributeName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Removes the offer history this channel execution wrote for the batch's messages (all of
    /// them, or only the failures when given), so another processor that claims the same messages
    /// can write them again. Only operational definitions write offer history; for any other
    /// definition nothing was written and nothing is removed. Like UnCommitOfferHistory, but
    /// narrowed to the messages' records.
    /// </summary>
    protected void UncommitListenerOfferHistory(OperationalTriggerMessages triggerMessages, List<OperationalTriggerMessage> failures)
    {
        try
        {
            List<OperationalTriggerMessage> messages = failures ?? triggerMessages?.Messages;
            if (messages == null || !messages.Any() ||
                triggerMessages.DataflowDefinition == null || !triggerMessages.DataflowDefinition.IsOperationalDataflowDefinition)
            {
                return;
            }

            SetSQLLoggingContext("Removing listener offer history data");
            int channelExecutionID = this.ChannelExecutionID;

            if (this.IsDocumentDatabase)
            {
                if (!(triggerMessages.DataflowDefinition is DocumentOfferHistoryDefinition definition))
                {
                    throw DataflowException.UnexpectedAudienceDefinitionType();
                }

                // Each offer history document is keyed "<ChannelExecutionID>_<RecordID>", as
                // Play_OperationalActivity writes it.
                var decision = new DocumentDatabaseDecision { DocumentDefinition = definition };
                decision.DecisionItems.Add(new DecisionAttributeNumeric
                {
                    Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                    Value = channelExecutionID,
                    Operator = DecisionAttributeNumericOperator.IsEqualTo
                });
                decision.DecisionItems.Add(new DecisionAttributeString
                {
                    Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID,
                    Values = new ObservableCollection<DecisionStringValue>(
                        messages.Select(m => new DecisionStringValue { Value = channelExecutionID + "_" + m.RecordID })),
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                });

                var context = this.ProcessInstance.ConnectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                context.AddFilterRule(decision);
                long removed = context.DeleteManyDocuments();
                LogCurrentActivity($"Removed {removed} offer history records of channel execution {channelExecutionID}");
            }
            else
            {
                if (!(triggerMessages.DataflowDefinition is DataflowTemplateDefinition definition))
                {
                    throw DataflowException.UnexpectedAudienceDefinitionType();
                }

                IQueryGenerator qg = this.ProcessInstance.QueryGenerator;
                // Sandbox runs wrote to the simulation database's copy of the tables.
                if (triggerMessages.IsSandbox)
                {
                    definition = CampaignOutputHelper.GetSandBoxDefinition(qg, definition);
                }

                DatabaseTable offerHistoryTable = definition.GetVirtualOfferHistoryTable(qg);
                AttributeGroup offerHistoryGroup = offerHistoryTable.GetAsAttributeGroup(definition.ContactIDField);
                var recordColumn = offerHistoryGroup.Item(DataflowTemplateDefinition.OperationalResolutionKeyName) as AttributeColumn;
                var channelExecutionColumn = offerHistoryGroup.Item(definition.ChannelExecutionIDField) as AttributeColumn;
                if (recordColumn == null || channelExecutionColumn == null)
                {
                    // Without the record column the rows of these messages cannot be told apart
                    // from the rest of the channel execution's, so nothing is removed.
                    LoggerHelper.Log($"Offer history table {offerHistoryTable.TableName} has no {DataflowTemplateDefinition.OperationalResolutionKeyName} or {definition.ChannelExecutionIDField} column; listener offer history not rolled back", System.Diagnostics.TraceEventType.Warning, "Business Error");
                    return;
                }

                SelectionRule selectionRule = offerHistoryTable.GetAsEmptySelection("Campaign Filter");
                var filters = new CriteriaList("filters", selectionRule.ResolutionLevel);
                selectionRule.AddCriteria(filters);
                filters.Add(new CriterionAttributeComparison(channelExecutionColumn, new AttributeConstant("", channelExecutionID, ColumnDataType.Integer), CriterionOperator.EqualTo));
                var records = new CriterionAttributeInList(recordColumn);
                foreach (OperationalTriggerMessage message in messages)
                {
                    records.AddConstant(new AttributeConstant(message.RecordID.ToString(), ColumnDataType.String), false);
                }
                filters.Add(records);

                this.ProcessInstance.MainDatabase.Execute(qg.GetQueryString_DeleteRows(selectionRule.ResolutionLevel.DefaultTable, selectionRule));
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            SetSQLLoggingContext("");
        }
    }
}

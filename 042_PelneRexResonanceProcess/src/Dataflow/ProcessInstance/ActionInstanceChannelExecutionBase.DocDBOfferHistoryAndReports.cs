/*
 * Records one channel execution in a document database and then copies the selected contacts into
 * an offer history collection. CommitOfferHistoryDocDBs builds a channel-execution document and a
 * list of typed constant attributes. It then stacks filter rules on a single execution context and
 * pushes the document, deduplicating on the contact key when that applies. After that it clears
 * the context, applies the offer filter and inserts the offer history rows. A fresh selection ID
 * and a single timestamp go into both the pushed document and the offer history constants.
 * GenerateOfferCountReports runs counts and then detail updates, logging count failures but
 * rethrowing detail failures.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using global::Microsoft.Data.SqlClient;
using global::Microsoft.EntityFrameworkCore;
using global::Microsoft.Extensions.Logging;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.XPath;
using Newtonsoft.Json;

using SqlCommand = global::Microsoft.Data.SqlClient.SqlCommand;

public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
{
    /// <summary>
    /// Serialized under the key slID; CommitOfferHistoryDocDBs writes the backing field directly
    /// with a new GUID on every commit, so any value set here is replaced by the next commit.
    /// </summary>
    [SerializorProperty("slID")]
    public string SelectionID
    {
        get
        {
            return _selectionID ;
        }
        set
        {
            if (_selectionID == value)
            {
                return;
            }
            _selectionID = value;
        }
    }

    /// <summary>
    /// Any exception is logged and rethrown, so callers see failures; the early return for an empty
    /// dedupe result skips the offer history insert entirely.
    /// </summary>
    private void CommitOfferHistoryDocDBs()
    {
        try
        {
            // A new GUID per commit; it appears both in the pushed channel-execution document and
            // as a constant on each offer history row written by this call.
            this._selectionID = Guid.NewGuid().ToString();

            var channelExecution = (ActionChannelExecution)this.ProcessAction;
            var processInstance = (IProcessInstanceDataflow)this.ProcessInstance;
            // The audience must be a DocumentAudience, because its OfferHistoryDefinition supplies
            // the document definition, unique key, attributes and collection name used below.
            var documentAudience = processInstance.Audience as DocumentAudiences.DocumentAudience;
            var channel = channelExecution.Channel;
            var ohDef = documentAudience.OfferHistoryDefinition;

            // Read once so the document date and the offer history date constant are the same
            // value.
            this.ActionTimestamp = DateTime.Now;

            // IsSelected is not part of this list: the no-dedupe branch adds it as true, while the
            // dedupe path hands its element name to DedupeAndPushDocument instead.
            DocumentElementList docDBAttributes = new DocumentElementList()
            {
                { DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, this.ChannelExecutionID },
                { DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name, this.ProcessInstance.WorkflowAssociationInstanceID },
                { DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID_Name, channelExecution.ActivityID.ToString() },
                { DocumentDatabaseCatalogHelper.Elem_OH_Activity_Name, channelExecution.ActivityName },
                { DocumentDatabaseCatalogHelper.Elem_OH_OfferChannel_Name, channelExecution.Name },
                { DocumentDatabaseCatalogHelper.ElemChannelExecutionDate_Name, this.ActionTimestamp },
                { DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID_Name, this._selectionID }
            };

            // Constants written onto every offer history row; each carries a column type so
            // integers, strings, dates and booleans are stored with matching types.
            var dedupeAttributes = new List<AttributeConstant>
            {
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, this.ChannelExecutionID, ColumnDataType.Integer),
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name, this.ProcessInstance.WorkflowAssociationInstanceID, ColumnDataType.Integer),
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID_Name, channelExecution.ActivityID.ToString(), ColumnDataType.String),
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemChannelExecutionDate_Name, this.ActionTimestamp, ColumnDataType.DateTime),
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name, true, ColumnDataType.Bool),
                new AttributeConstant(DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID_Name, this._selectionID, ColumnDataType.String),
                new AttributeConstant("OfferTemplateInstance", this.OfferTemplateInstanceID, ColumnDataType.Integer),                
                new AttributeConstant("Offer", channelExecution.OfferName, ColumnDataType.String),
                new AttributeConstant("OfferChannel", channelExecution.Name, ColumnDataType.String),
            };

            // Channel and DeliveryMethod are added only when a channel is set, so rows from
            // channel-less executions lack those two fields.
            if (channelExecution.Channel != null)
            {
                dedupeAttributes.Add(new AttributeConstant("Channel", channelExecution.Channel.Name, ColumnDataType.String));
                dedupeAttributes.Add(new AttributeConstant("DeliveryMethod", channelExecution.Channel.DeliveryMethod, ColumnDataType.String));
            }

            dedupeAttributes.Add(new AttributeConstant("Activity", channelExecution.ActivityName, ColumnDataType.String));
            dedupeAttributes.Add(new AttributeConstant("Interaction", processInstance.InteractionName, ColumnDataType.String));
            dedupeAttributes.Add(new AttributeConstant("TriggerExecutionID", processInstance.TriggerExecutionID, ColumnDataType.Integer));

            // Zero or negative means no offer execution, and the field is then left off the rows.
            if (this.OfferExecutionID > 0)
            {
                dedupeAttributes.Add(new AttributeConstant("OfferExecutionID", this.OfferExecutionID, ColumnDataType.Integer));
            }

            IExecutionContext dedupeExecutionContext = processInstance.GetDocumentDatabaseExecutionContext();

            // The outer decision wraps the inner one as its main rule; the inner one targets
            // channel-execution documents by object ID.
            DocumentDatabaseDecision dedupeFilterInteraction = new DocumentDatabaseDecision()
            {
                DocumentDefinition = ohDef.DocumentDefinition,                
            };

            DocumentDatabaseDecision dedupeFilterDoc = new DocumentDatabaseDecision()
            {
                DocumentDefinition = ohDef.DocumentDefinition,
                ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution
            };

            dedupeFilterInteraction.DecisionItems.Add(new DecisionRuleAssociation()
            {
                DecisionRule = dedupeFilterDoc,
                EvaluationMode = DecisionRuleEvaluation.EvaluateAsMain
            });

            // Together with the activity ID rule below, this limits the match to documents from
            // this workflow association instance and this activity.
            dedupeFilterDoc.DecisionItems.Add(new DecisionAttributeNumeric()
            {
                Name = DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name,
                ParameterID = DocumentDatabaseCatalogHelper.ElemChExWorkflowAssociationInstanceID,
                Value = this.ProcessInstance.WorkflowAssociationInstanceID,
                Operator = DecisionAttributeNumericOperator.IsEqualTo
            });

            dedupeFilterDoc.DecisionItems.Add(new DecisionAttributeString()
            {
                Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID_Name,
                ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID,
                Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue>
                {
                    new DecisionStringValue
                    {
                        Value = channelExecution.ActivityID.ToString()
                    }
                },
                Operator = DecisionAttributeStringOperator.IsEqualTo
            });

            // Filters are added in this order: the workflow and activity rule, the input filter,
            // then the offer and channel default filters, then suppression.
            dedupeExecutionContext.AddFilterRule(dedupeFilterInteraction);
            this.AddDocumentDatabaseInputFilter(dedupeExecutionContext);

            // add filter from channel execution
            if (channelExecution.OfferFilter != null || (channelExecution.Channel != null && channelExecution.Channel.DefaultFilter != null))
            {
                // Only decisions of the document database type are added; filters of any other
                // kind are passed over without error.
                if (channelExecution.OfferFilter != null && channelExecution.OfferFilter is DocumentDatabaseDecision)
                {
                    dedupeExecutionContext.AddFilterRule(channelExecution.OfferFilter as DocumentDatabaseDecision);
                }

                if (channelExecution.Channel != null && channelExecution.Channel.DefaultFilter != null && channelExecution.Channel.DefaultFilter is DocumentDatabaseDecision)
                {
                    dedupeExecutionContext.AddFilterRule(channelExecution.Channel.DefaultFilter as DocumentDatabaseDecision);
                }
            }

            var suppressionFilter = this.DefaultSuppressionFilter;
            if (suppressionFilter != null && suppressionFilter is DocumentDatabaseDecision)
            {
                dedupeExecutionContext.AddFilterRule(suppressionFilter as DocumentDatabaseDecision);
            }            

            // Deduplication on the contact key runs unless the channel disables it or no contact
            // key is set. When no channel is set, nothing disables it.
            if ((channel == null || !channel.DisableContactKeyDedupe) && this.InstanceContactKey != null)
            {
                this.UpdateProgress("Deduplicating contacts", ProgressStatus.InProgress, "", 0);

                this.LogCurrentActivity(Shared.DeduplicatingOnContactKey);

                // Passes the contact key column and the offer history unique key column. The
                // IsSelected element name is also passed, which the else branch sets explicitly.
                DedupeResult dedupeResult = dedupeExecutionContext.DedupeAndPushDocument(
                    DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution,
                    docDBAttributes,
                    this.InstanceContactKey.DatabaseColumnName,
                    ohDef.UniqueKey.DatabaseColumnName,
                    true,
                    DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name);

                this.LogCurrentActivity(string.Format(Shared.CountBeforeDeduplicationWithFormat, dedupeResult.PreDedupeCount.ToString()));

                // With nothing matched, the method returns here, so no metadata is gathered, no
                // offer history is inserted and the context is neither tidied nor cleared by this
                // call.
                if (dedupeResult.PreDedupeCount == 0)
                {
                    // no matched data to dedupe
                    this.UpdateProgress("Export contact list", ProgressStatus.Completed, "No data to dedupe", 100);                    
                    return;
                }

                // DedupeCount on the result is the count remaining after dedupe, so this gives the
                // duplicates removed: 120 before and 100 after gives 20.
                this.DedupeCount = dedupeResult.PreDedupeCount - dedupeResult.DedupeCount;

                this.LogCurrentActivity(string.Format(Shared.CountAfterDeduplicationWithFormat, dedupeResult.DedupeCount.ToString()));
                this.LogCurrentActivity(string.Format(Shared.NumberOfDuplicatesWithFormat, this.DedupeCount.ToString()));                

                this.UpdateProgress("Deduplicating contact complete", ProgressStatus.InProgress, "", 100);
            }
            else
            {
                // Without deduplication every pushed entry is marked as selected.
                docDBAttributes.Add(DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name, true);
                dedupeExecutionContext.PushDocument(DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution, docDBAttributes);
            }

            var additionalMetadata = new DocumentElementList();

            // Each override becomes a key with the AudienceSelection.meta. prefix, e.g.
            // DBFieldName Region becomes AudienceSelection.meta.Region, carrying the override's
            // value.
            if(channelExecution.MetadataOverides != null && channelExecution.MetadataOverides.Any())
            {
                foreach(var metadata in channelExecution.MetadataOverides)
                {
                    additionalMetadata.Add($"AudienceSelection.meta.{metadata.DBFieldName}", metadata.Value);
                }
            }

            // Clearing drops the dedupe filters so the offer history insert is governed only by
            // the offer filter added next.
            dedupeExecutionContext.TidyUp();
            dedupeExecutionContext.Clear();

            dedupeExecutionContext.AddFilterRule(this.GetOfferFilter_DocDB());
            // In sandbox runs the collection name gets a _test suffix, e.g. OfferHistory becomes
            // OfferHistory_test.
            dedupeExecutionContext.InsertIntoOfferHistory(
                this._ChannelExecutionID,
                this.ProcessInstance.InstanceID,
                ohDef.UniqueKey,
                ohDef.Attributes.ToList(),
                dedupeAttributes,
                ((IProcessInstanceDataflow)this.ProcessInstance).IsSandBox ? ohDef.OfferHistoryCollectionName + "_test" : ohDef.OfferHistoryCollectionName,
                additionalMetadata,
                InstanceContactKey);

            dedupeExecutionContext.TidyUp();
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Two independent steps: a count failure is only logged, so the detail update below still gets
    /// its chance to run.
    /// </summary>
    private void GenerateOfferCountReports()
    {
        try
        {
            this.GenerateOfferCounts();
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
        }

        try
        {
            // Detail records are updated only while both this action and its process instance are
            // in the Playing state; otherwise nothing happens.
            if (this.CurrentState == ProcessState.Playing && this.ProcessInstance.CurrentState == ProcessState.Playing)
            {
                this.UpdateDetailsRecords();
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            // Unlike the count step, a detail update failure propagates to the caller after
            // logging.
            throw;
        }
    }

    /// <summary>
    /// Overridden with an empty body, so the base reporting hook does nothing for channel
    /// executions.
    /// </summary>
    protected override void GenerateReports()
    {
    }    
}

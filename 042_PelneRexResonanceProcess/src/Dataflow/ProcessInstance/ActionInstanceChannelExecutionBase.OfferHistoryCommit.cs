/*
 * Builds, writes and removes the offer history of a channel execution step, for both document
 * database audiences and SQL dataflow template audiences. GetOutputFilterDocDB turns fulfillment
 * states, sandbox mode and an optional record-level wait into a DocumentDatabaseDecision over the
 * offer history. CommitOfferHistory counts offers when the insert queue asks for a size, takes a
 * queue ticket, writes the rows, releases the ticket and then runs any backfill export.
 * UnCommitOfferHistory deletes the rows of this channel execution, or only those of the current
 * selection, and for documents then calls CleanUpDocChannelSelections. Every path reads
 * _ChannelExecutionID and the process instance's audience.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using Catalogs = PelneRex.Resonance.DatabaseMapping;

public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
{
    /// <summary>
    /// Returns a decision that filters offer history for this channel execution. Criteria go into
    /// dRclause, which is either dR itself or a rule nested inside dR; the caller always receives
    /// dR. Any exception is logged and rethrown with its original stack.
    /// </summary>
    public DocumentDatabaseDecision GetOutputFilterDocDB(
        List<FulfillmentStateItem> fulfillmentStates,
        bool isSandBox,
        TimeSpan? recordLevelWait,
        bool useInflightOfferHistory)
    {
        try
        {
            var action = (ActionChannelExecution)this.ProcessAction;
            var instance = (IProcessInstanceDataflow)this.ProcessInstance;
            // Only document audiences can be filtered here; any other audience type throws before
            // a filter is built, so the cast below is not null.
            if (!(instance.Audience is DocumentAudience))
            {
                throw DataflowException.UnexpectedAudienceType();
            }
            var documentAudience = instance.Audience as DocumentAudience;

            // True only when states were given, this is not sandbox mode, and no state is a
            // ChannelFulfillmentState named "Targeted" whose DBFieldName is "Selected". For
            // example, an empty list gives false, and a non-sandbox list holding only that
            // Targeted/Selected state also gives false.
            bool IsAddSelectedFilterRequired = !(fulfillmentStates.Count == 0 || isSandBox) && !fulfillmentStates.Where(fS => fS.FulfillmentState.Name == "Targeted" && fS.FulfillmentState is ChannelFulfillmentState && ((ChannelFulfillmentState)fS.FulfillmentState).DBFieldName == "Selected").Any();
            DocumentDatabaseDecision dR = new DocumentDatabaseDecision();
            DocumentDatabaseDecision dRclause = null;

            // Outside the in-flight mode, or when state filters must be added, the criteria apply
            // directly to the offer history definition, so dRclause is dR.
            if (!useInflightOfferHistory || IsAddSelectedFilterRequired)
            {
                if (isSandBox)
                {
                    // In sandbox mode the "_test" suffix is applied to the object returned by
                    // CopySerializorObject, not to documentAudience.OfferHistoryDefinition itself,
                    // so the audience keeps its own collection name.
                    dR.DocumentDefinition = (DocumentOfferHistoryDefinition)documentAudience.OfferHistoryDefinition.CopySerializorObject(false, true, false);
                    ((DocumentOfferHistoryDefinition)dR.DocumentDefinition).OfferHistoryCollectionName = ((DocumentOfferHistoryDefinition)dR.DocumentDefinition).OfferHistoryCollectionName
                        + "_test";
                }
                else
                {
                    dR.DocumentDefinition = documentAudience.OfferHistoryDefinition;
                }
                dRclause = dR;
            }
            else  
            {
                // In the in-flight mode dR targets the underlying document definition, and the
                // criteria go into a separate clause on the channel execution sub-document,
                // identified by its ObjectID.
                dR.DocumentDefinition = documentAudience.OfferHistoryDefinition.DocumentDefinition;
                dRclause = new DocumentDatabaseDecision()
                {
                    DocumentDefinition = documentAudience.OfferHistoryDefinition.DocumentDefinition,
                    ObjectID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution
                };
                // dR passes only when the nested clause passes; every criterion added below lands
                // in that nested clause. After this if/else dRclause is never null.
                dR.DecisionItems.Add(new DecisionRuleAssociation() { DecisionRule = dRclause, EvaluationMode = DecisionRuleEvaluation.RuleIsPassed });
            }


            // A sandbox run is matched by workflow association instance, activity ID and channel
            // name; a normal run is matched by its channel execution ID alone.
            if (instance.IsSandBox)
            {
                dRclause.DecisionItems.Add(new DecisionAttributeNumeric()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChExWorkflowAssociationInstanceID,
                    Value = instance.WorkflowAssociationInstanceID,
                    Operator = DecisionAttributeNumericOperator.IsEqualTo
                });
                dRclause.DecisionItems.Add(new DecisionAttributeString()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID,
                    Values = new ObservableCollection<PelneRex.Resonance.Decisions.DecisionStringValue>()
                    {
                        new DecisionStringValue()
                        {
                            Value = action.ActivityID.ToString()
                        }
                    },
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                });
                dRclause.DecisionItems.Add(new DecisionAttributeString()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.Elem_OH_OfferChannel_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.Elem_OH_OfferChannel_ID,
                    Values = new ObservableCollection<PelneRex.Resonance.Decisions.DecisionStringValue>()
                    {
                        new DecisionStringValue()
                        {
                            Value = action.Name
                        }
                    },
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                });
            }
            else
            {
                dRclause.DecisionItems.Add(new DecisionAttributeNumeric()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                    Value = this._ChannelExecutionID,
                    Operator = DecisionAttributeNumericOperator.IsEqualTo
                });
            }
            if (recordLevelWait.HasValue)
            {
                // This uses local time. With a wait of 2 days at 10:00 on the 5th, only executions
                // before 10:00 on the 3rd match.
                var timeStampOfDate = DateTime.Now.Subtract(recordLevelWait.Value);
                // Only records whose channel execution date is before the cutoff remain, so a null
                // wait adds no date limit at all.
                dRclause.DecisionItems.Add(new DecisionAttributeDate()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionDate_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionDate,
                    Value = timeStampOfDate,
                    Operator = DecisionAttributeDateOperator.IsBefore
                });
            }


            // With state filters, IsSelected is required only when at least one given state is an
            // exclude state; without state filters, IsSelected is always required.
            if (IsAddSelectedFilterRequired)
            {
                // Adds the fulfillment state criteria to dRclause, which may be the nested clause
                // rather than dR.
                CampaignOutputHelper.AddStatesFilterDocDB(documentAudience.OfferHistoryDefinition, dRclause, fulfillmentStates);
                if (fulfillmentStates.Where(state => state.FulfillmentState != null && state.FulfillmentState is IChannelFulfillmentState && (state.FulfillmentState as IChannelFulfillmentState).IsExcludeState).Any())
                {
                    dRclause.DecisionItems.Add(new PelneRex.Resonance.Decisions.DecisionAttributeBoolean()
                    {
                        Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name,
                        ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected,
                        IsChecked = true
                    });
                }

            }
            else
            {
                dRclause.DecisionItems.Add(new PelneRex.Resonance.Decisions.DecisionAttributeBoolean()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected,
                    IsChecked = true
                });
            }

            // dR is returned even when the criteria live in the nested clause, because the nested
            // clause is reachable through dR's DecisionItems.
            return dR;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // A bare throw keeps the original stack trace after logging.
            throw;
        }
    }

    /// <summary>
    /// Writes this step's offer history and holds an insert queue ticket while the rows are
    /// written. A failure in the write is logged and rethrown; the ticket release and the logging
    /// reset in finally still run, and the backfill export runs only when nothing was thrown.
    /// </summary>
    protected void CommitOfferHistory()
    {
        // Declared before the try so that finally can release the ticket and the code after
        // finally can run the backfill.
        OfferInsertQueueInstance? offerInsertQueueInstance = default;
        ExportTemplate? backfillTemplate = default;
        try
        {
            SetSQLLoggingContext("Insert offer history data");
            var action = (ActionChannelExecution)this.ProcessAction;
            var instance = (IProcessInstanceDataflow)this.ProcessInstance;
            string fullyQualifiedTableName = string.Empty;


            // The queue target is the offer history collection for document audiences, or the
            // output definition's offer table for SQL audiences.
            if (IsDocumentDatabase)
            {
                fullyQualifiedTableName = (instance.Audience as DocumentAudience).OfferHistoryDefinition.OfferHistoryCollectionName;
            }
            else
            {
                var dataflowTemplate = instance.Audience as DataflowTemplate;
                // On the SQL path, contact history joins are added before the insert rows are
                // built further down.
                this.AddContactHistoryJoins();
                fullyQualifiedTableName = dataflowTemplate.OutputDefinition.OfferTableName;
            }


            offerInsertQueueInstance = new OfferInsertQueueInstance(base.ProcessInstance.OperationalDatabase.ConnectionString, fullyQualifiedTableName);
            offerInsertQueueInstance.Initialize(base.ProcessInstance.QueryGenerator);
            // -1 marks an uncounted total; it is passed to RequestTicket unchanged when the queue
            // needs no insert size.
            long offerCount = -1;
            if (offerInsertQueueInstance.IsInsertSizeRequired)
            {
                var databaseDefaultSuppression = DefaultSuppressionFilter;
                if (!IsDocumentDatabase)
                {
                    // Works on the object returned by CopySerializorObject, so the criteria added
                    // below are not added to the rule that GetInputFilter returned.
                    var countRule = (SelectionRule)this.GetInputFilter().CopySerializorObject();
                    // Only SQL rules can be merged into a SQL count; a filter that is null or not
                    // a SQL rule is left out of the count.
                    if (action.OfferFilter?.IsSQLRule ?? false)
                    {
                        countRule.AddCriteria(action.OfferFilter.GetSelectionRule());
                    }
                    if (action.Channel.DefaultFilter?.IsSQLRule ?? false)
                    {
                        countRule.AddCriteria(action.Channel.DefaultFilter.GetSelectionRule());
                    }
                    if (databaseDefaultSuppression != null && databaseDefaultSuppression.IsSQLRule)
                    {
                        countRule.AddCriteria(databaseDefaultSuppression.GetSelectionRule());
                    }
                    // The total is the row count of the input filter narrowed by the offer filter,
                    // the channel default filter and the default suppression, whichever of them
                    // apply.
                    offerCount = base.ProcessInstance.MainDatabase.GetCount(base.ProcessInstance.QueryGenerator.GetCountQueryString(countRule, false, true));
                }
                else
                {
                    // On the document path the same three filters are added to an execution
                    // context, but only those that are DocumentDatabaseDecision instances.
                    var context = instance.GetDocumentDatabaseExecutionContext();
                    this.AddDocumentDatabaseInputFilter(context);
                    if (action.OfferFilter != null
                        && action.OfferFilter is DocumentDatabaseDecision)
                    {
                        context.AddFilterRule((DocumentDatabaseDecision)action.OfferFilter);
                    }
                    if (action.Channel.DefaultFilter != null
                        && action.Channel.DefaultFilter is DocumentDatabaseDecision)
                    {
                        context.AddFilterRule((DocumentDatabaseDecision)action.Channel.DefaultFilter);
                    }
                    if (databaseDefaultSuppression != null
                        && databaseDefaultSuppression is DocumentDatabaseDecision)
                    {
                        context.AddFilterRule((DocumentDatabaseDecision)databaseDefaultSuppression);
                    }
                    offerCount = context.GetCount();
                    // The context is tidied up right after counting, as it is used only for the
                    // count.
                    context.TidyUp();
                }
            }

            if (!IsDocumentDatabase)
            {
                // Builds the insert statements and, through the out parameter, the backfill
                // template that is exported after finally.
                var dbRows = GetDataSamplerContactInsert(out backfillTemplate);
                ApplyMetadataOverrides();
                try
                {
                    // A failure to get a ticket is logged and swallowed, so the insert below still
                    // runs.
                    offerInsertQueueInstance.RequestTicket(instance.WorkflowAssociationInstanceID, _ChannelExecutionID, offerCount, this);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("Error requesting offer history queue ticket", System.Diagnostics.TraceEventType.Information, "Business Error");
                    LoggerHelper.HandleException(ex, "Business Error");
                }
                base.LogCurrentActivity(Shared.CommittingOfferHistoryData, true);

                // The rows are executed against the main database after the ticket request, while
                // offerInsertQueueInstance is still held.
                instance.MainDatabase.Execute(dbRows, false);
            }
            else
            {
                try
                {
                    // Same ticket handling as the SQL path; the document write follows even if the
                    // request failed.
                    offerInsertQueueInstance.RequestTicket(instance.WorkflowAssociationInstanceID, this._ChannelExecutionID, offerCount, this);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("Error requesting offer history queue ticket", System.Diagnostics.TraceEventType.Information, "Business Error");
                    LoggerHelper.HandleException(ex, "Business Error");
                }
                base.LogCurrentActivity(Shared.CommittingOfferHistoryData, true);

                this.CommitOfferHistoryDocDBs();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            try
            {
                // The instance is null when its creation failed. Errors from ReleaseTicket are
                // swallowed so they cannot replace an exception already leaving the try.
                if (offerInsertQueueInstance != null)
                {
                    offerInsertQueueInstance.ReleaseTicket();
                }
            }
            catch (Exception) { }
            SetSQLLoggingContext("");

        }

        // Reached only after a successful commit; backfillTemplate is set only on the SQL path,
        // through GetDataSamplerContactInsert.
        if (backfillTemplate != null)
        {
            if (!IsDocumentDatabase)
            {
                try
                {
                    var instance = (IProcessInstanceDataflow)this.ProcessInstance;
                    var dataflowTemplate = instance.Audience as DataflowTemplate;
                    // Exports the backfill through the process output writer with the offer
                    // filter, passing false and the "__" prefix.
                    CampaignOutputHelper.ExportBackfill(instance.OutputWriter, backfillTemplate, dataflowTemplate.OutputDefinition, GetOfferFilter(), (IProcessInstanceDataflow)this.ProcessInstance, this, false, "__");
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Deletes the offer history written by this channel execution. With stopCurrentInstanceOnly
    /// the delete is narrowed to the current run: by selection ID for documents, or by
    /// ActionTimestamp for SQL tables. Errors are logged and rethrown, and the logging context is
    /// always reset.
    /// </summary>
    private void UnCommitOfferHistory(bool stopCurrentInstanceOnly)
    {
        try
        {
            SetSQLLoggingContext("Removing offer history data");
            var action = (ActionChannelExecution)this.ProcessAction;
            var instance = (IProcessInstanceDataflow)this.ProcessInstance;

            if (IsDocumentDatabase)
            {
                var documentAudience = instance.Audience as DocumentAudience;
                // Every offer history document with this channel execution ID matches, and in the
                // narrowed case its selection ID must also equal _selectionID.
                var dRclause = new DocumentDatabaseDecision()
                {
                    DocumentDefinition = documentAudience.OfferHistoryDefinition
                };
                dRclause.DecisionItems.Add(new DecisionAttributeNumeric()
                {
                    Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                    ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                    Value = this._ChannelExecutionID,
                    Operator = DecisionAttributeNumericOperator.IsEqualTo
                });
                if (stopCurrentInstanceOnly)
                {
                    dRclause.DecisionItems.Add(new DecisionAttributeString()
                    {
                        Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID_Name,
                        ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID,
                        Values = new ObservableCollection<PelneRex.Resonance.Decisions.DecisionStringValue>()
                        {
                            new DecisionStringValue()
                            {
                                Value = this._selectionID
                            }
                        },
                        Operator = DecisionAttributeStringOperator.IsEqualTo
                    });
                }
                // A new execution context for the offer history definition deletes all documents
                // that match the clause.
                var context = instance.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(documentAudience.OfferHistoryDefinition);
                context.AddFilterRule(dRclause);
                context.DeleteManyDocuments();
                // After the documents are deleted, the matching channel execution entries are
                // pulled as well.
                this.CleanUpDocChannelSelections(stopCurrentInstanceOnly);
            }
            else
            {
                var definition = (instance.Audience as DataflowTemplate).OutputDefinition;
                // The SQL path builds a delete over a virtual offer history table, keyed by the
                // output group's resolution column.
                var offerHistoryTable = definition.GetVirtualOfferHistoryTable(base.ProcessInstance.QueryGenerator);
                var offerHistoryTableGroup = offerHistoryTable.GetAsAttributeGroup(definition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);
                var selectionRule = offerHistoryTable.GetAsEmptySelection("Campaign Filter");
                var qG = base.ProcessInstance.QueryGenerator;
                var filters = new CriteriaList("filters", selectionRule.ResolutionLevel);
                selectionRule.AddCriteria(filters);
                // The channel execution ID is compared as an integer constant, so only rows of
                // this execution match.
                var chexCriterion = new CriterionAttributeComparison((AttributeColumn)offerHistoryTableGroup.Item(definition.ChannelExecutionIDField), new AttributeConstant("", _ChannelExecutionID, ColumnDataType.Integer), CriterionOperator.EqualTo);
                filters.Add(chexCriterion);
                if (stopCurrentInstanceOnly)
                {
                    // The timestamp must equal ActionTimestamp exactly; rows of the same channel
                    // execution with any other timestamp are kept.
                    var timestampCriterion = new CriterionAttributeComparison((AttributeColumn)offerHistoryTableGroup.Item(definition.TimestampField), new AttributeConstant("", this.ActionTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo);
                    filters.Add(timestampCriterion);
                }

                // The backfill runs before the delete because both use selectionRule; once the
                // delete has run, the rows it selects are gone.
                if (definition.IsBackfillExportRequired && definition.BackfillExportTemplate != null)
                {
                    // In sandbox mode the backfill runs only when the definition applies backfill
                    // to test mode.
                    if (!instance.IsSandBox || definition.IsBackfillAppliedToTestMode)
                    {
                        // The export template is rebuilt so that it returns only the contact ID
                        // and the channel execution ID at contact-level resolution, with no
                        // ordering.
                        var metaData = (ExportTemplate)definition.BackfillExportTemplate.CopySerializorObject(false, true, false);
                        metaData.Attributes.Clear();
                        metaData.OrderByAttributes.Clear();
                        metaData.Resolution = offerHistoryTable.GetAsDefaultResolutionLevel(definition.ContactIDField);
                        metaData.AddAttribute(new AttributeColumn(offerHistoryTable.GetColumn(definition.ContactIDField)), false);
                        metaData.AddAttribute(new AttributeColumn(offerHistoryTable.GetColumn(definition.ChannelExecutionIDField)), false);
                        // Exports with true and the "_" prefix, in contrast to the commit path,
                        // which uses false and "__".
                        CampaignOutputHelper.ExportBackfill(
                            this.ProcessInstance.OutputWriter,
                            metaData,
                            definition,
                            selectionRule,
                            instance,
                            this,
                            true,
                            "_");
                    }
                }

                // Deletes from the selection's default table every row that matches the filters
                // built above.
                base.ProcessInstance.MainDatabase.Execute(qG.GetQueryString_DeleteRows(selectionRule.ResolutionLevel.DefaultTable, selectionRule));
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

    /// <summary>
    /// Pulls the matching entries from the channel execution sub-document for document audiences
    /// that have an offer history definition. It does nothing when _ChannelExecutionID is 0. Errors
    /// are logged but not rethrown, so a failed cleanup does not fail UnCommitOfferHistory.
    /// </summary>
    private void CleanUpDocChannelSelections(bool stopCurrentInstanceOnly)
    {
        if (this._ChannelExecutionID != 0)
        {
            try
            {
                var instance = (IProcessInstanceDataflow)this.ProcessInstance;
                if (instance.Audience is DocumentAudience)
                {
                    var audience = instance.Audience as DocumentAudience;
                    if (audience.OfferHistoryDefinition != null)
                    {
                        var dRclause = new DocumentDatabaseDecision()
                        {
                            DocumentDefinition = audience.OfferHistoryDefinition.DocumentDefinition,
                            ObjectID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution
                        };
                        // The ID is compared with zero decimal places, matching the integer
                        // channel execution ID.
                        dRclause.DecisionItems.Add(new DecisionAttributeNumeric()
                        {
                            Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                            ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                            Value = this._ChannelExecutionID,
                            Operator = DecisionAttributeNumericOperator.IsEqualTo,
                            NumberOfDecimalPlaces = 0
                        });
                        // Narrowed to the current selection, in the same way as the delete in
                        // UnCommitOfferHistory.
                        if (stopCurrentInstanceOnly)
                        {
                            dRclause.DecisionItems.Add(new DecisionAttributeString()
                            {
                                Name = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID_Name,
                                ParameterID = Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID,
                                Values = new ObservableCollection<PelneRex.Resonance.Decisions.DecisionStringValue>()
                                {
                                    new DecisionStringValue()
                                    {
                                        Value = this._selectionID
                                    }
                                },
                                Operator = DecisionAttributeStringOperator.IsEqualTo
                            });
                        }
                        var context = instance.GetDocumentDatabaseExecutionContext();
                        // Removes the entries that match dRclause from the channel execution
                        // sub-document.
                        context.PullDocument(Catalogs.DocumentDatabase.DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution, dRclause);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }

    /// <summary>
    /// Serialized under the key "sC". The setter returns early on an unchanged value, so
    /// PropertyChanged is raised only on a real change.
    /// </summary>
    [SerializorProperty("sC")]
    public long SelectedCount
    {
        get
        {
            return this._SelectedCount;
        }
        set
        {
            if ((this._SelectedCount == value))
            {
                return;
            }
            this._SelectedCount = value;
            this.RaisePropertyChanged("SelectedCount");
        }
    }
}

/*
 * Counts how many rows a channel execution targeted and records them in result sets and in the
 * operational database. It also creates or reactivates the ChannelExecution record whose IDs those
 * counts carry. GenerateOfferCounts takes one of three paths: offer history disabled, where the
 * in-memory selected count is used; a document database, where a filter decision is counted; or
 * SQL, where a count query runs against the virtual offer history table. CreateNewExecutionRecord
 * and ReactivateExecutionRecord store the record's IDs through the ChannelExecutionID and
 * OfferExecutionID properties, while the counting and lookup code reads the _ChannelExecutionID
 * and _OfferExecutionID fields. Counting failures are logged and swallowed, but failures while
 * creating or reactivating the record are logged and rethrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// The instance of ActionOffer.
    /// </summary>
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        /// <summary>
        /// Generate the rows of 'offer counts' to record how many people were targeted by this channel.
        /// </summary>
        protected void GenerateOfferCounts()
        {
            // Any exception while counting is logged as a business error and swallowed, so a
            // failed count never stops the action; the finally block always clears the SQL logging
            // context.
            try
            {
                // Labels SQL issued during counting in the logs; it is reset to an empty string in
                // the finally block.
                SetSQLLoggingContext("Get offer counts");

                // Both casts throw InvalidCastException if the action or instance is of another
                // type; the outer catch then logs it and no counts are recorded.
                var action = (ActionChannelExecution)this.ProcessAction;
                var pi = (IProcessInstanceDataflow)this.ProcessInstance;

                // The name "Offer counts" is also the name looked up on the completed instance's
                // results in the iteration snapshot below, so the two must stay the same.
                var offerCounts = Results.AddResultSet(
                    "Offer counts",
                    "Offer/Channel",
                    "Count");

                // Falls back to "General" when the action has no channel; this sub-name labels the
                // "Targeted" and "Duplicates" entries in both the result rows and the stored state
                // results.
                var channelSubName = "General";
                if (action.Channel != null)
                {
                    channelSubName = action.Channel.Name;
                }

                // DisableOfferHistory doesn't write to the resultant database.
                if (action.DisableOfferHistory)
                {
                    // With offer history disabled there are no offer rows to count, so
                    // _SelectedCount is reported both as the row value and as "Targeted". This
                    // branch adds no ID columns, makes no database update and produces no
                    // iteration chart.
                    offerCounts.AddRow(
                        action.Name,
                        this._SelectedCount)
                        .AddRowInformation(
                        "Targeted", this._SelectedCount, channelSubName);
                }
                else
                {
                    long count = 0;

                    if (IsDocumentDatabase)
                    {           
                        // The as-cast yields null for any other audience type, and the next
                        // statement then throws a NullReferenceException, which the outer catch
                        // logs.
                        var docAudience = pi.Audience as DocumentAudience;

                        // The outer decision only wraps the inner per-row decision; the inner
                        // decision is bound to the channel execution object and carries every
                        // attribute condition.
                        var generalFilterDecision = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = docAudience.OfferHistoryDefinition.DocumentDefinition
                        };

                        var generalDecision = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = docAudience.OfferHistoryDefinition.DocumentDefinition,
                            ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution
                        };
                        
                        generalFilterDecision.DecisionItems.Add(
                            new DecisionRuleAssociation
                            {
                                DecisionRule = generalDecision,
                                EvaluationMode = DecisionRuleEvaluation.PerRow
                            });

                        // Sandbox runs match on workflow association instance ID, activity ID and
                        // an offer channel equal to the action name. Normal runs match only on
                        // _ChannelExecutionID.
                        if (pi.IsSandBox)
                        {
                            generalDecision.DecisionItems.Add(
                                new DecisionAttributeNumeric
                                {
                                    Name = DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name,
                                    ParameterID = DocumentDatabaseCatalogHelper.ElemChExWorkflowAssociationInstanceID,
                                    Value = pi.WorkflowAssociationInstanceID,
                                    Operator = DecisionAttributeNumericOperator.IsEqualTo,
                                });
                            generalDecision.DecisionItems.Add(
                                new DecisionAttributeString
                                {
                                    Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID_Name,
                                    ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionActivityID,
                                    Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue>(
                                        new[]
                                        {
                                            new DecisionStringValue
                                            {
                                                // The activity ID is turned into a string because it
                                                // is compared through a string attribute condition.
                                                Value = action.ActivityID.ToString()
                                            }
                                        }),
                                   Operator = DecisionAttributeStringOperator.IsEqualTo,
                                });

                            generalDecision.DecisionItems.Add(
                            new DecisionAttributeString
                            {
                                Name = DocumentDatabaseCatalogHelper.Elem_OH_OfferChannel_Name,
                                ParameterID = DocumentDatabaseCatalogHelper.Elem_OH_OfferChannel_ID,
                                Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue>(
                                    new[]
                                    {
                                            new DecisionStringValue
                                            {
                                                Value = action.Name
                                            }
                                    }),
                                Operator = DecisionAttributeStringOperator.IsEqualTo,
                            });
                        }
                        else
                        {
                            generalDecision.DecisionItems.Add(
                                new DecisionAttributeNumeric
                                {
                                    Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                                    ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                                    Value = _ChannelExecutionID,
                                    Operator = DecisionAttributeNumericOperator.IsEqualTo,
                                });
                        }

                        // In both sandbox and normal runs, only documents flagged as selected are
                        // counted.
                        generalDecision.DecisionItems.Add(
                                new DecisionAttributeBoolean
                                {
                                    Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name,
                                    ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected,
                                    IsChecked = true
                                });

                        {
                            // The filter is added before GetCount and TidyUp follows it, so the
                            // context is cleared only after the count is read.
                            var db = pi.GetDocumentDatabaseExecutionContext();

                            db.AddFilterRule(generalFilterDecision);

                            count = db.GetCount();

                            db.TidyUp();
                        }
                    }
                    else
                    {
                        // The SQL path needs a DataflowTemplate audience; for any other type the
                        // as-cast gives null and the next line throws, which the outer catch logs.
                        var dataflowTemplate = pi.Audience as DataflowTemplate;

                        // The SQL count is scoped by offer channel sub-name, activity name and
                        // this process instance, and is limited to rows whose selected field
                        // is set.
                        var offersAttribute = dataflowTemplate.OutputDefinition.GetVirtualOfferHistoryTable(ProcessInstance.QueryGenerator).GetAsAttributeGroup();

                        // The rule and its criteria list are both built at the offer table's
                        // resolution level, so every criterion below applies to the same rows.
                        var rule = new SelectionRule("Count", offersAttribute.ResolutionLevel);
                        var totalCrit = new CriteriaList("List", offersAttribute.ResolutionLevel);

                        // Each field is cast to AttributeColumn, so a field that resolves to
                        // another attribute kind throws InvalidCastException.
                        var offerChannel = (AttributeColumn)offersAttribute.Item(dataflowTemplate.OutputDefinition.OfferChannelSubNameField);
                        var offerName = (AttributeColumn)offersAttribute.Item(dataflowTemplate.OutputDefinition.ActivityNameField);
                        var processID = (AttributeColumn)offersAttribute.Item(dataflowTemplate.OutputDefinition.ProcessIDField);

                        // OfferHistoryChannelSubName and OfferHistoryActivityName are the same
                        // values CreateNewExecutionRecord writes to the ChannelExecution record,
                        // so the SQL count and that record refer to the same offers.
                        var crit1 = new CriterionAttributeComparison(
                            offerChannel,
                            new AttributeConstant(this.OfferHistoryChannelSubName, ColumnDataType.String),
                            CriterionOperator.EqualTo);
                        var crit2 = new CriterionAttributeComparison(
                            offerName,
                            new AttributeConstant(this.OfferHistoryActivityName, ColumnDataType.String),
                            CriterionOperator.EqualTo);
                        // The process ID is matched against this instance's InstanceID, the value
                        // CreateNewExecutionRecord stores as DataflowID.
                        var crit3 = new CriterionAttributeComparison(
                            processID,
                            new AttributeConstant(pi.InstanceID, ColumnDataType.GUID),
                            CriterionOperator.EqualTo);

                        rule.AddCriteria(totalCrit);
                        totalCrit.Add(crit1);
                        totalCrit.Add(crit2);
                        totalCrit.Add(crit3);


                        // Only rows whose selected field equals 1 are counted, which mirrors the
                        // IsSelected condition on the document path.
                        var critOffers = new CriterionAttributeComparison(
                            (AttributeColumn)offersAttribute.Item(dataflowTemplate.OutputDefinition.SelectedField),
                            new AttributeConstant(1, ColumnDataType.Bool),
                            CriterionOperator.EqualTo);

                        totalCrit.Add(critOffers);

                        string countString = this.ProcessInstance.QueryGenerator.GetCountQueryString(rule, false, true);
                        count = this.ProcessInstance.MainDatabase.GetCount(countString);
                    }

                    // These three column names pair by position with the three AdditionalRowValues
                    // set below, so adding or reordering one needs the same change in the other.
                    offerCounts.AdditionalColumns.Add("Channel Execution ID");
                    offerCounts.AdditionalColumns.Add("Supports Dynamic Content");
                    offerCounts.AdditionalColumns.Add("Offer Execution ID");

                    // Smart asset reporting is true only when a channel exists, the run is not a
                    // sandbox, the channel supports dynamic content and SupportsSmartAssetReport
                    // is set.
                    bool smartAssetReporting = false;
                    if (action.Channel != null && !pi.IsSandBox)
                    {
                        smartAssetReporting = action.Channel.SupportsDynamicContent && this.SupportsSmartAssetReport;
                    }

                    var row = offerCounts.AddRow(
                        action.Name,
                        count);
                    // Values are stored as strings, so the flag appears as "True" or "False".
                    row.AdditionalRowValues = new List<string>
                    {
                        _ChannelExecutionID.ToString(),
                        smartAssetReporting.ToString(),
                        _OfferExecutionID.ToString()
                    };

                    // Normal runs write "Targeted" and "Duplicates" into the ChannelExecution
                    // row's state results. Test-fulfillment runs instead attach the same figures
                    // to the result row and write nothing to the database.
                    if (!this._isTestFulfillmentInstance)
                    {
                        // Update count in the corresponding ChannelExecution rows.
                        var dataContext = new InteractionWorkflowDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString);
                        // The execution's ChannelExecutionResults are loaded together with it. If
                        // no row has _ChannelExecutionID, the update is skipped without an error.
                        var exec = (from c in dataContext.ChannelExecutions.Include(c => c.ChannelExecutionResults)
                                    where c.ChannelExecutionID == this._ChannelExecutionID
                                    select c).FirstOrDefault();
                        if (exec != null)
                        {
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, exec, exec.ChannelID, "Targeted", channelSubName, count);
                            if (DedupeCount.HasValue)
                            {
                                // Duplicates are recorded under a metric ID derived from the
                                // channel ID, and only when DedupeCount has a value.
                                PlanFulfillmentHelper.UpdateStateResults(dataContext, exec, ChannelDataflowBase.GetDuplicateMetricID(exec.ChannelID), "Duplicates", channelSubName, DedupeCount.Value);
                            }
                            // One SubmitChanges call persists both the Targeted and Duplicates
                            // updates together.
                            dataContext.SubmitChanges();
                        }
                    }
                    else
                    {
                        row.AddRowInformation(
                            "Targeted", count, channelSubName);
                        if (DedupeCount.HasValue)
                        {
                            row.AddRowInformation(
                                "Duplicates", DedupeCount.Value, channelSubName);
                        }
                    }

                    // if iteration, write a quick chart for the iteration snapshot:
                    if (pi.Wave > 1 || (pi is DataflowInstance di && di.IterationNumber > 1))
                    {
                        // This inner try keeps a failure in the iteration chart from affecting the
                        // offer counts already added; it is logged here instead.
                        try
                        {
                            // Compares against the completed audience instance returned for this
                            // activity; if there is none, no iteration chart is written.
                            var completeInstance = pi.GetCompletedAudienceInstance(action.ActivityID);
                            if (completeInstance != null)
                            {
                                // The matching action must agree on both ActivityID and Name; the
                                // { } pattern also rules out a null ProcessAction.
                                var completeExec = completeInstance.ActionInstances.FirstOrDefault(a => a is IActionInstanceChannelExecution && ((a as IActionInstanceChannelExecution).ProcessAction as ActionChannelExecution) is { } c && c.ActivityID == action.ActivityID && c.Name == action.Name) as IActionInstanceChannelExecution;

                                // get last one results counts
                                if (completeExec?.Results != null)
                                {
                                    var lastOfferCounts = completeExec.Results.GetResultSet("Offer counts");
                                    if (lastOfferCounts != null)
                                    {
                                        // Both totals sum every row of their "Offer counts" set,
                                        // so the comparison holds even if a set has more than one
                                        // row.
                                        long lastCount = lastOfferCounts.Rows.Select(r => r.Value).Sum();
                                        long thisCount = offerCounts.Rows.Select(r => r.Value).Sum();

                                        // Any "Iteration counts" set on the completed execution is
                                        // carried forward, so the chart builds up across
                                        // iterations.
                                        var previousSnapshotSet = completeExec.Results.GetResultSet("Iteration counts");
                                        var iterateOffers = Results.AddResultSet(
                                            "Iteration counts",
                                            "Iteration",
                                            "Count");

                                        int previousIteration = 1; // first time, usually a lot
                                        // On the first snapshot, a row labelled "1" is seeded with
                                        // the previous count as both value and total, dated from
                                        // the completed execution's start.
                                        if (previousSnapshotSet == null || previousSnapshotSet.Rows.Count == 0)
                                        {
                                            var row1 = iterateOffers.AddRow(
                                            "1",
                                            lastCount);
                                            row1.Total = lastCount;
                                            row1.AddRowInformation(
                                            "startDate", completeExec.InitialisedTimeStamp.ToUniversalTime(), string.Empty);
                                        }
                                        else
                                        {
                                            // get iteration number from previous count
                                            int.TryParse(previousSnapshotSet.Rows[0].Label, out previousIteration);

                                            // At most 49 earlier rows are copied, so with the new
                                            // row this branch keeps the set at 50 rows or fewer.
                                            iterateOffers.Rows.AddRange(previousSnapshotSet.Rows.Take(49));
                                        }

                                        // The new row holds only the growth since the last run.
                                        // For example, 1,200 now against 1,000 before gives 200,
                                        // while 900 against 1,000 is clamped from -100 to 0.
                                        long theseCount = thisCount - lastCount;
                                        if (theseCount < 0)
                                        {
                                            theseCount = 0;
                                        }

                                        // The label moves on by one from the last iteration, e.g.
                                        // "3" after "2". The row's Total keeps the cumulative
                                        // count, not the increment.
                                        var snapshotRow = iterateOffers.InsertRow(
                                            (previousIteration + 1).ToString(),
                                            theseCount,
                                            0);
                                        snapshotRow.Total = thisCount;
                                        // Dated from when this instance was initialised, converted
                                        // to UTC to match the seed row.
                                        snapshotRow.AddRowInformation(
                                            "startDate", this.InitialisedTimeStamp.ToUniversalTime(), string.Empty);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            finally
            {
                // This runs on every exit path, so later SQL is not tagged "Get offer counts".
                this.SetSQLLoggingContext("");
            }
        }

        /// <summary>
        /// Reuses or inserts the ChannelExecution row for this dataflow instance, workflow
        /// association instance, activity name and channel sub-name, then stores its IDs on this
        /// instance. Errors are logged and rethrown to the caller.
        /// </summary>
        public void CreateNewExecutionRecord(ChannelExecutionStatus initialStatus)
        {
            try
            {
                using (var dataContext = PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(this.ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    // The as-cast gives null for other action types, and the next use of action
                    // then throws a NullReferenceException, which is logged and rethrown.
                    var action = this.ProcessAction as ActionChannelExecution;
                    var dataflow = (IProcessInstanceDataflow)this.ProcessInstance;

                    // ok, create the channel execution record
                    var audience = dataflow.Audience;
                    // Gets the offer execution ID for this activity and workflow association
                    // through a wrapper context built on the same ops context.
                    int executionID = WorkflowHelper.GetExecutionID(new InteractionWorkflowDataContext(dataContext), action.ActivityID, dataflow.WorkflowAssociationID, "Offer");

                    // These four fields together are the reuse key: running the same instance
                    // again for the same activity and sub-name finds and updates the existing row
                    // instead of adding another.
                    var execution = (from exR in dataContext.ChannelExecutions
                                     where exR.DataflowID == this.ProcessInstance.InstanceID
                                         && exR.WorkflowAssociationInstanceID == this.ProcessInstance.WorkflowAssociationInstanceID
                                         && exR.OfferActivityName == OfferHistoryActivityName
                                         && exR.OfferChannelSubName == OfferHistoryChannelSubName
                                     select exR).FirstOrDefault();

                    // Computed once, so the insert and update paths both use the same clamped
                    // date.
                    var executionDate = GetExecutionDate(action);

                    if (execution == null)
                    {
                        // The channel's assembly and full type name are stored with its ID;
                        // action.Channel is dereferenced here, so a missing channel throws.
                        execution = new PelneRex.Shared.DataModels.Client.ChannelExecution
                        {
                            //ChannelExecutionID is an identity db column.
                            DataflowID = this.ProcessInstance.InstanceID,
                            ExecutionDate = executionDate,
                            OfferActivityName = this.OfferHistoryActivityName,
                            OfferChannelSubName = this.OfferHistoryChannelSubName,
                            ExecutionStatus = initialStatus.ToString(),
                            ChannelAssemblyName = action.Channel.GetType().Assembly.GetName().Name,
                            ChannelClassName = action.Channel.GetType().FullName,
                            ChannelID = action.Channel.ID,
                            Details = new XElement("channelExecution").ToString(SaveOptions.None),
                            IsActive = true,
                            WorkflowAssociationInstanceID = this.ProcessInstance.WorkflowAssociationInstanceID,
                            InteractionID = dataflow.InteractionID,
                            OfferActivityID = action.ActivityID,
                            OfferExecutionID = executionID,
                        };

                        // ResultsTableName comes from the SQL output table or the document offer
                        // history collection; any other audience type leaves it unset.
                        if (audience != null &&
                            audience.AudienceDefinition != null)
                        {
                            execution.DataflowTemplateDefinitionID = audience.AudienceDefinition.ID;

                            if (audience is DataflowTemplate dataflowTemplate)
                            {
                                // if this is an offer, we know what the output name is.
                                execution.ResultsTableName = dataflowTemplate.OutputDefinition.OfferTableName;
                            }
                            else if (audience is DocumentAudience docAudience)
                            {
                                // otherwise we know the output collection.
                                execution.ResultsTableName = docAudience.OfferHistoryDefinition.OfferHistoryCollectionName;
                            }

                        }
                        else
                        {
                            // With no audience definition, the template ID is Guid.Empty, and
                            // ResultsTableName is "" for Listening status or "NA" for any other.
                            execution.DataflowTemplateDefinitionID = Guid.Empty;
                            execution.ResultsTableName = initialStatus == ChannelExecutionStatus.Listening ? "" : "NA";
                        }

                        dataContext.ChannelExecutions.Add(execution);
                        // Entity Framework fills in the identity ChannelExecutionID on save, which
                        // is why it can be read after this call.
                        dataContext.SaveChanges();

                        //This flag only needs to be set here when creating a new execution record.
                        this.IsFirstExecutionID = true;
                    }
                    else
                    {
                        // A reused record only gets a fresh date and IsActive; its status and
                        // other fields stay, and IsFirstExecutionID is not set.
                        execution.ExecutionDate = executionDate;
                        execution.IsActive = true;

                        dataContext.SaveChanges();
                    }

                    // OfferExecutionID is overwritten only when the record holds one, so a null
                    // column leaves the current value as it was.
                    this.ChannelExecutionID = execution.ChannelExecutionID;
                    if (execution.OfferExecutionID.HasValue)
                    {
                        this.OfferExecutionID = execution.OfferExecutionID.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Returns false without touching the database for a non-positive ID, and false when no row
        /// has that ID. Otherwise it refreshes the date and IsActive like the reuse path, stores
        /// the IDs and returns true; errors are rethrown.
        /// </summary>
        protected bool ReactivateExecutionRecord(int channelExecutionID)
        {
            try
            {
                if (channelExecutionID <= 0)
                {
                    return false;
                }

                using (var dataContext = PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(this.ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var execution = (from exR in dataContext.ChannelExecutions
                                     where exR.ChannelExecutionID == channelExecutionID
                                     select exR).FirstOrDefault();

                    if (execution == null)
                    {
                        return false;
                    }

                    // The null-forgiving operator only silences a compiler warning;
                    // GetExecutionDate handles a null action and returns the current UTC time.
                    execution.ExecutionDate = GetExecutionDate((this.ProcessAction as ActionChannelExecution)!);
                    execution.IsActive = true;

                    dataContext.SaveChanges();

                    this.ChannelExecutionID = execution.ChannelExecutionID;
                    if (execution.OfferExecutionID.HasValue)
                    {
                        this.OfferExecutionID = execution.OfferExecutionID.Value;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Returns the current UTC time unless the action has a delivery schedule, in which case
        /// the next fire time is used, raised to now if it has already passed.
        /// </summary>
        private static DateTime GetExecutionDate(ActionChannelExecution action)
        {
            var executionDate = DateTime.UtcNow;
            if (action?.DeliverySchedule != null)
            {
                executionDate = action.DeliverySchedule.GetNextUTCFireTime();
                // For example, a next fire time of an hour ago becomes the current UTC time, so a
                // record is never dated in the past.
                if (executionDate < DateTime.UtcNow) 
                {
                    executionDate = DateTime.UtcNow;
                }
            }

            return executionDate;
        }

        /// <summary>
        /// A non-positive ID yields a placeholder without using any context, a sandbox run yields a
        /// test object, and otherwise the row is read from the operational database, which gives
        /// null if it no longer exists.
        /// </summary>
        protected PelneRex.Shared.DataModels.Client.ChannelExecution GetChannelExecutionObject()
        {
            if (_ChannelExecutionID <= 0)
            {
                return GetChannelExecutionObject(null);
            }

            if ((ProcessInstance as IProcessInstanceDataflow)?.IsSandBox ?? false)
            {
                return GetTestChannelExecutionObject();
            }

            return GetChannelExecutionObject(new InteractionWorkflowDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString));
        }

        /// <summary>
        /// Builds an unsaved placeholder that carries the current ID and uses "Test" for both
        /// names.
        /// </summary>
        protected PelneRex.Shared.DataModels.Client.ChannelExecution GetTestChannelExecutionObject()
        {
            return new PelneRex.Shared.DataModels.Client.ChannelExecution
            {
                ChannelExecutionID = _ChannelExecutionID,
                IsActive = true,
                OfferActivityName = "Test",
                OfferChannelSubName = "Test",
            };
        }

        /// <summary>
        /// When the action is a channel execution, the placeholder takes its ActivityName and
        /// leaves the sub-name unset; otherwise both names are empty strings.
        /// </summary>
        protected PelneRex.Shared.DataModels.Client.ChannelExecution GetListenerChannelExecutionObject()
        {
            if (this.ProcessAction is ActionChannelExecution channel)
            {
                return new PelneRex.Shared.DataModels.Client.ChannelExecution
                {
                    ChannelExecutionID = _ChannelExecutionID,
                    IsActive = true,
                    OfferActivityName = channel.ActivityName,
                };
            }

            return new PelneRex.Shared.DataModels.Client.ChannelExecution
            {
                ChannelExecutionID = _ChannelExecutionID,
                IsActive = true,
                OfferActivityName = "",
                OfferChannelSubName = "",
            };
        }

        /// <summary>
        /// A non-positive ID returns a "Test" placeholder without touching dataContext, so null may
        /// be passed then; for any other ID the context is queried and the result can be null.
        /// </summary>
        protected PelneRex.Shared.DataModels.Client.ChannelExecution GetChannelExecutionObject(InteractionWorkflowDataContext dataContext)
        {
            if (_ChannelExecutionID <= 0)
            {
                return new PelneRex.Shared.DataModels.Client.ChannelExecution
                {
                    ChannelExecutionID = _ChannelExecutionID,
                    IsActive = true,
                    OfferActivityName = "Test",
                    OfferChannelSubName = "Test",
                };
            }

            return (from c in dataContext.ChannelExecutions
                    where c.ChannelExecutionID == this._ChannelExecutionID
                    select c).FirstOrDefault();
        }

        /// <summary>
        /// Each read returns a new, empty "exDetails" element; as a virtual property, derived
        /// classes can supply their own details.
        /// </summary>
        protected virtual XElement ExecutionRecordDetails
        {
            get
            {
                var rte = new XElement("exDetails");
                return rte;
            }
        }
    }
}

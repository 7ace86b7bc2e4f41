/*
 * Builds the selection rules that pick records for a channel execution action, from the process
 * action and process instance held by the base class. GetOfferFilter has two paths. With offer
 * history disabled, it extends the rule returned by GetInputFilter with SQL channel filters,
 * suppression and run restrictions. Otherwise it selects offer history rows for this channel
 * execution ID, the action timestamp and the Selected flag. GetOutputFilter selects offer history
 * rows by sandbox identity or channel execution ID, an optional wait cutoff, and either the
 * Selected flag or fulfillment state criteria. Both methods log any exception and rethrow it.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///     This is the class of dataflow engine to store channel specific action data.
    /// </summary>
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        #region Public Methods and Operators

        /// <summary>
        ///     The get offer filter.
        /// </summary>
        /// <returns>
        ///     The get offer filter.
        /// </returns>
        public SelectionRule GetOfferFilter()
        {
            // Any failure below, including an invalid cast, reaches the catch, is logged, and is
            // rethrown with its original stack trace.
            try
            {
                // Document database audiences are rejected before any cast or query building
                // happens.
                if (this.IsDocumentDatabase)
                {
                    throw DataflowException.UnexpectedAudienceType();
                }

                // These casts require ProcessAction to be an ActionChannelExecution and
                // ProcessInstance to implement IProcessInstanceDataflow. If the audience is not a
                // DataflowTemplate, the as-cast yields null and reading OutputDefinition throws.
                var action = (PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution)ProcessAction;
                var instanceDataflow = (IProcessInstanceDataflow) ProcessInstance;
                var outputDefn = (instanceDataflow.Audience as DataflowTemplate).OutputDefinition;

                // With offer history disabled, there is no history table to read, so the result is
                // built on top of the input filter instead.
                if (action.DisableOfferHistory)
                {
                    // Every further criterion in this branch is added to this object, and this
                    // object is what gets returned.
                    var fullFilter = (SelectionRule)GetInputFilter().CopySerializorObject();

                    // Only SQL-type rules are merged; a non-SQL offer filter or channel default
                    // filter is left out. The "Channel Filter" group is created only when at least
                    // one of them is SQL, so an empty group is never added.
                    if (action.OfferFilter?.IsSQLRule == true || action.Channel?.DefaultFilter?.IsSQLRule == true)
                    {
                        var channelFilter = new SelectionRule("Channel Filter", outputDefn.ResolutionLevel);
                        // The group is attached before it is filled, so the criteria added below
                        // reach fullFilter through this reference.
                        fullFilter.AddCriteria(channelFilter);

                        if (action.OfferFilter?.IsSQLRule == true)
                        {
                            channelFilter.AddCriteria(action.OfferFilter.GetSelectionRule());
                        }

                        if (action.Channel?.DefaultFilter?.IsSQLRule == true)
                        {
                            channelFilter.AddCriteria(action.Channel.DefaultFilter.GetSelectionRule());
                        }
                    }

                    var suppression = DefaultSuppressionFilter;
                    // The type pattern already fails for null, so only a suppression filter that
                    // is a SelectionRule is added. A filter of any other type is skipped.
                    if (suppression != null && suppression is SelectionRule sr)
                    {
                        fullFilter.AddCriteria(sr);
                    }

                    // These two restrictions exclude each other. A timestamp above
                    // DateTime.MinValue counts as set. For data connector audiences, contact
                    // history rows whose DateInserted equals the action timestamp are excluded.
                    if (instanceDataflow.IsDataConnectorAudience && this.ActionTimestamp > DateTime.MinValue)
                    {
                        // This is the contact history table for this instance's dataflow table,
                        // viewed as an attribute group keyed on the output resolution key column.
                        // The last argument is true here and false on the current-run path below.
                        var table = CampaignOutputHelper.GetContactHistoryTable(CampaignOutputHelper.GetDataflowTableName(instanceDataflow.InstanceID), outputDefn, instanceDataflow.QueryGenerator!.WriteSchema, instanceDataflow.QueryGenerator!, true)
                            .GetAsAttributeGroup(outputDefn.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

                        var dateInsertedAttr = table.Item("DateInserted");
                        var dateInsertedCriteria = new CriteriaList(string.Empty, table.ResolutionLevel.DefaultTable);
                        dateInsertedCriteria.Add(new CriterionAttributeComparison(dateInsertedAttr, new AttributeConstant(_actionTimestamp, ColumnDataType.DateTime), CriterionOperator.NotEqualTo));

                        fullFilter.AddCriteria(dateInsertedCriteria);
                    }
                    else if (!instanceDataflow.IsDataConnectorAudience && action.LimitToCurrentRun)
                    {
                        // The restriction needs the concrete ProcessInstanceDataflowBase with both
                        // values present; if either is missing, no criteria are added.
                        if (instanceDataflow is ProcessInstanceDataflowBase pidb &&
                            pidb.ContactTableWave.HasValue &&
                            pidb.ContactTableIteration.HasValue)
                        {
                            var wave = pidb.ContactTableWave.Value;
                            var iteration = pidb.ContactTableIteration.Value;

                            // The first run adds nothing. For example, wave 1 with iteration 1 is
                            // skipped, while wave 2 with iteration 1 adds WaveNumberField = 2 and
                            // InstanceIterationField = 1.
                            if (wave > 1 || iteration > 1)
                            {
                                var table = CampaignOutputHelper.GetContactHistoryTable(CampaignOutputHelper.GetDataflowTableName(instanceDataflow.InstanceID), outputDefn, instanceDataflow.QueryGenerator!.WriteSchema, instanceDataflow.QueryGenerator!, false)
                                    .GetAsAttributeGroup(outputDefn.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

                                var currentRunCriteria = new CriteriaList(string.Empty, table.ResolutionLevel.DefaultTable);
                                currentRunCriteria.Add(new CriterionAttributeComparison(table.Item(outputDefn.WaveNumberField),
                                    new AttributeConstant(wave, ColumnDataType.Integer),
                                    CriterionOperator.EqualTo));
                                currentRunCriteria.Add(new CriterionAttributeComparison(table.Item(outputDefn.InstanceIterationField),
                                    new AttributeConstant(iteration, ColumnDataType.Integer),
                                    CriterionOperator.EqualTo));

                                fullFilter.AddCriteria(currentRunCriteria);
                            }
                        }
                    }

                    // The returned rule may carry only the input filter if none of the conditions
                    // above applied.
                    return fullFilter;
                }

                // The offer history path reads the virtual offer history table from the query
                // generator, with RPContactID set as its primary key before the group and
                // selection are derived from it.
                var historyTable = outputDefn.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
                historyTable.PrimaryKey = "RPContactID";

                var historyGroup = historyTable.GetAsAttributeGroup(outputDefn.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);
                var selection = historyTable.GetAsEmptySelection("Offer history selection");
                // The criteria list is attached to the empty selection first and then filled by
                // reference, so the selection returned below carries all three comparisons.
                var historyCriteria = new CriteriaList("Offer history criteria", selection.ResolutionLevel);
                selection.AddCriteria(historyCriteria);

                // The three comparisons require rows written by this channel execution, at exactly
                // this action's timestamp, and with the Selected flag equal to 1.
                var channelCriteria =
                    new CriterionAttributeComparison(
                        (AttributeColumn) historyGroup.Item(outputDefn.ChannelExecutionIDField),
                        new AttributeConstant("", _ChannelExecutionID, ColumnDataType.Integer),
                        CriterionOperator.EqualTo);

                historyCriteria.Add(channelCriteria);

                var timestampCriteria = new CriterionAttributeComparison(
                    (AttributeColumn) historyGroup.Item(outputDefn.TimestampField),
                    new AttributeConstant("", this.ActionTimestamp, ColumnDataType.DateTime),
                    CriterionOperator.EqualTo);

                historyCriteria.Add(timestampCriteria);

                var selectedCriteria =
                   new CriterionAttributeComparison(
                       (AttributeColumn) historyGroup.Item(outputDefn.SelectedField),
                       new AttributeConstant("", 1, ColumnDataType.Bool),
                       CriterionOperator.EqualTo);

                historyCriteria.Add(selectedCriteria);

                return selection;
            }
            catch (Exception exception)
            {
                // The exception is logged under "Business Error" and rethrown unchanged, so
                // callers still see the failure.
                LoggerHelper.HandleException(exception, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Returns a selection over the offer history table for output. The isSandBox argument
        /// controls only the Selected-flag shortcut, and recordLevelWait adds an age cutoff when
        /// present.
        /// </summary>
        public SelectionRule GetOutputFilter(List<FulfillmentStateItem> fulfillmentStates, bool isSandBox, TimeSpan? recordLevelWait)
        {
            try
            {
                var action = (PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution)ProcessAction;
                var instanceDataflow = (IProcessInstanceDataflow) ProcessInstance;

                // The audience type is checked with "is" before the cast, so a wrong audience
                // fails with a DataflowException. Unlike GetOfferFilter, there is no document
                // database check here.
                if (!(instanceDataflow.Audience is DataflowTemplate))
                {
                    throw DataflowException.UnexpectedAudienceType();
                }

                var dataflow = (DataflowTemplate)instanceDataflow.Audience;
                var historyTable = dataflow.OutputDefinition.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
                var historyGroup = historyTable.GetAsAttributeGroup(dataflow.OutputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);
                var selection = historyTable.GetAsEmptySelection("Offer history selection");
                var historyCriteria = new CriteriaList("Offer history criteria", selection.ResolutionLevel);
                selection.AddCriteria(historyCriteria);

                // Sandbox runs are matched by process instance ID, offer history activity name and
                // channel sub-name. Other runs are matched by channel execution ID alone. This
                // choice uses the instance's IsSandBox, not the isSandBox parameter.
                if (instanceDataflow.IsSandBox)
                {
                    var processInstanceIDCriteria = new CriterionAttributeComparison(
                           (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.ProcessIDField),
                           new AttributeConstant("", instanceDataflow.InstanceID, ColumnDataType.Integer),
                           CriterionOperator.EqualTo);

                    var activityNameCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.ActivityNameField),
                        new AttributeConstant("", this.OfferHistoryActivityName, ColumnDataType.String),
                        CriterionOperator.EqualTo);

                    var channelSubNameCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.OfferChannelSubNameField),
                        new AttributeConstant("", this.OfferHistoryChannelSubName, ColumnDataType.String),
                        CriterionOperator.EqualTo);

                    historyCriteria.Add(processInstanceIDCriteria);
                    historyCriteria.Add(activityNameCriteria);
                    historyCriteria.Add(channelSubNameCriteria);
                }
                else
                {
                    var channelExecutionIDCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.ChannelExecutionIDField),
                         new AttributeConstant("", _ChannelExecutionID, ColumnDataType.Integer),
                         CriterionOperator.EqualTo);

                    historyCriteria.Add(channelExecutionIDCriteria);
                }

                // Only records older than the wait pass: with a 2 hour wait at 14:00, timestamps
                // at or before 12:00 are taken; the cutoff uses local time from DateTime.Now.
                if (recordLevelWait.HasValue)
                {
                    var dateInsertedCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.TimestampField),
                        new AttributeConstant("", DateTime.Now.Subtract(recordLevelWait.Value), ColumnDataType.DateTime),
                        CriterionOperator.LessThanEqualTo);

                    historyCriteria.Add(dateInsertedCriteria);
                }

                // The shortcut uses the Selected flag alone when there are no states, when
                // isSandBox is true, or when any state is a ChannelFulfillmentState named
                // "Targeted" whose DBFieldName is "Selected". For example, a list containing only
                // that Targeted state returns here and skips AddStatesFilter.
                if (fulfillmentStates.Count == 0 || isSandBox || fulfillmentStates.Where(fS => fS.FulfillmentState.Name == "Targeted"
                    && fS.FulfillmentState is ChannelFulfillmentState &&
                    (fS.FulfillmentState as ChannelFulfillmentState).DBFieldName == "Selected").Any())
                {
                    var selectedFieldCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.SelectedField),
                        new AttributeConstant("", 1, ColumnDataType.Bool),
                        CriterionOperator.EqualTo);

                    historyCriteria.Add(selectedFieldCriteria);

                    return selection;
                }

                // Otherwise the fulfillment state criteria are added into historyCriteria by the
                // helper. This requires the instance's query generator and operational database,
                // both asserted non-null.
                CampaignOutputHelper.AddStatesFilter(dataflow.OutputDefinition,
                    instanceDataflow.QueryGenerator!,
                    selection.ResolutionLevel,
                    historyCriteria, 
                    fulfillmentStates,
                    instanceDataflow.OperationalDatabase!.ConnectionString,
                    _ChannelExecutionID);

                // This test is null-safe on each state and matches on the IChannelFulfillmentState
                // interface, whereas the check above matches the concrete ChannelFulfillmentState
                // class.
                if (fulfillmentStates.Where(state => state.FulfillmentState != null &&
                        state.FulfillmentState is IChannelFulfillmentState &&
                        (state.FulfillmentState as IChannelFulfillmentState).IsExcludeState).Any())
                {
                    // As an optimisation, add criteria to find only Selected records to keep the load time lower
                    var stateCriteria = new CriterionAttributeComparison(
                        (AttributeColumn)historyGroup.Item(dataflow.OutputDefinition.SelectedField),
                        new AttributeConstant("", 1, ColumnDataType.Bool),
                        CriterionOperator.EqualTo);

                    historyCriteria.Add(stateCriteria);
                }

                // The same selection object is returned, now holding the identity, wait and state
                // criteria added to its list.
                return selection;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");

                throw;
            }
        }

        #endregion Public Methods and Operators
    }
}

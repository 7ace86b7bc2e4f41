#if !DATAFLOWCONSOLE
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using Globalization = PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Build a series of queries that can populate the export contacts and offer history from
    /// a data sampler (allowing the user to dedupe contacts at the export contacts stage, which
    /// requires a fully resolved address, and populate the offer history with a final list of
    /// fulfillments).
    /// </summary>
    partial class ActionInstanceChannelExecutionBase
    {
        private List<string> GetDataSamplerContactInsert(out ExportTemplate backfillTemplate)
        {
            try
            {
                var currentAction = (ActionChannelExecution)this.ProcessAction;
                var dataflow = (IProcessInstanceDataflow)ProcessInstance;
                var template = dataflow.Audience as DataflowTemplate;
                var channel = currentAction.Channel;
                var outputDefinition = template.OutputDefinition; // note: Use Output Definition, not OfferTemplate Output Definition
                var filteredFinalColumns = new List<string>();
                var isMultiIterationCampaign = (this.ProcessInstance as IAudienceInstance)?.TargetContactsMoreThanOnce ?? false;
                ActionTimestamp = DateTime.Now;

                //When the channel is being integrated with process interaction action outputs, the channel dataflow may not have an iteration number column.
                //In certain situations the audience of the process interaction action is linked to the delimiter of the treatments.
                //If this is the case then the injection of the additional columns will fail, but this is not necessary as there is already a record of interaction action executions.
                //Therefore, the dataflow does not have the iteration number column or the wave number column

                AttributeGroup attributes = null;

                //The following is used to define which fields are provided to "offer history" from either the audience or performance tables, or to add additional fields

                //The contact history table has the period iteration column, if we are inserting data into the contact history
                var fulfillmentTable = CampaignOutputHelper.GetContactHistoryTable(CampaignOutputHelper.GetDataflowTableName(dataflow.InstanceID), outputDefinition, dataflow.QueryGenerator.WriteSchema, dataflow.QueryGenerator, dataflow.IsDataConnectorAudience && currentAction.DisableOfferHistory);
                (this.ProcessInstance as ProcessInstanceDataflowBase)?.EnsureContactTableColumns();

                // Columns actually present on the physical offer-history table. Columns that are
                // missing are skipped during template enrichment (and reported as a business
                // warning) instead of producing invalid queries.
                var physicalOfferTable = CampaignOutputHelper.GetPhysicalOfferHistoryTable(dataflow.Session, outputDefinition, dataflow.IsSandBox, dataflow.DatabaseObjects);
                var skippedOfferColumns = new List<string>();
                bool DestinationHasColumn(string columnName, string resolutionKeyColumnName)
                {
                    if (physicalOfferTable == null || string.Equals(columnName, resolutionKeyColumnName, StringComparison.OrdinalIgnoreCase) || physicalOfferTable.GetColumn(columnName) != null)
                        return true;
                    if (!skippedOfferColumns.Contains(columnName))
                        skippedOfferColumns.Add(columnName);
                    return false;
                }

                backfillTemplate = null;
                if (outputDefinition.IsBackfillExportRequired && outputDefinition.BackfillExportTemplate != null &&
                    (!dataflow.IsSandBox || outputDefinition.IsBackfillAppliedToTestMode))
                {
                    var backfillOfferHistoryTable = outputDefinition.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
                    backfillTemplate = (ExportTemplate)outputDefinition.BackfillExportTemplate.CopySerializorObject(false, true, false);
                    backfillTemplate.Attributes.Clear();
                    backfillTemplate.OrderByAttributes.Clear();
                    backfillTemplate.Resolution = backfillOfferHistoryTable.GetAsDefaultResolutionLevel(outputDefinition.ContactIDField);
                }

                if (this.ProcessInstance.Process is ProcessInteractionAction &&
                    (((ProcessInteractionAction)this.ProcessInstance.Process).InputType == DataflowInputType.Fulfillment
                    ||
                    ((ProcessInteractionAction)this.ProcessInstance.Process).InputType ==
                    DataflowInputType.ListenerFulfillment))
                {
                    // Pull from the offer history table.
                    DatabaseTable originTable = null;
                    if (this.ProcessInstance is ProcessInteractionActionInstance processInteractionActionInstance &&
                        processInteractionActionInstance.AlternativeSource != null)
                    {
                        originTable = processInteractionActionInstance.AlternativeSource;
                    }
                    else
                    {
                        originTable = outputDefinition.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
                    }
                    var originResolutionLevel = originTable.GetAsDefaultResolutionLevel(outputDefinition.ContactIDField);

                    attributes = new AttributeGroup(originResolutionLevel)
                    {
                        AreDuplicateAttributesAllowed = true
                    };

                    // Include all other attributes (that may have been set by the data sampler) that occur
                    // in the offer history table (from the audience OfferHistoryTable).
                    foreach (var column in fulfillmentTable.DatabaseColumns)
                    {
                        var origColumn = originTable.GetColumn(column.ColumnName);
                        if (origColumn != null &&
                            origColumn.ColumnName.ToLower() != outputDefinition.WorkflowIDField.ToLower())
                        {
                            if (DestinationHasColumn(origColumn.ColumnName, originResolutionLevel.ResolutionKey?.ColumnName))
                            {
                                attributes.Add(new AttributeColumn(origColumn));
                                filteredFinalColumns.Add(origColumn.ColumnName);
                            }
                        }
                    }

                    // Add the fields defined by options in the interaction action to the attribute group
                    attributes.Add(new AttributeConstant(outputDefinition.ChannelExecutionIDField, ChannelExecutionID, ColumnDataType.Decimal));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferTemplateInstanceField, OfferTemplateInstanceID, ColumnDataType.Decimal));
                    attributes.Add(new AttributeConstant(outputDefinition.WorkflowIDField, ProcessInstance.WorkflowAssociationInstanceID, ColumnDataType.Decimal));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferNameField, currentAction.OfferName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferChannelSubNameField, OfferHistoryChannelSubName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.ChannelNameField, currentAction.Channel.Name, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.ActivityNameField, OfferHistoryActivityName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.TimestampField, ActionTimestamp, ColumnDataType.DateTime));
                    attributes.Add(new AttributeConstant(outputDefinition.SelectedField, 1, ColumnDataType.Bool));

                    filteredFinalColumns.Add(outputDefinition.ChannelExecutionIDField);
                    filteredFinalColumns.Add(outputDefinition.OfferTemplateInstanceField);
                    filteredFinalColumns.Add(outputDefinition.WorkflowIDField);
                    filteredFinalColumns.Add(outputDefinition.OfferNameField);
                    filteredFinalColumns.Add(outputDefinition.OfferChannelSubNameField);
                    filteredFinalColumns.Add(outputDefinition.ChannelNameField);
                    filteredFinalColumns.Add(outputDefinition.ActivityNameField);
                    filteredFinalColumns.Add(outputDefinition.TimestampField);
                    filteredFinalColumns.Add(outputDefinition.SelectedField);

                    if (this.InstanceContactKey != null &&
                        (channel.DisableContactKeyDedupe == true ||
                         attributes.ResolutionLevel.ResolutionKey.ColumnName == InstanceContactKey.DatabaseColumnName))
                    {
                        // Contact key is in the origin table, so it will have already been injected in
                        // step 1. But check if it did - if it did, add it to the attributes of the final
                        // table so that the address key check can work.
                        attributes.Add(InstanceContactKey);
                        filteredFinalColumns.Add(outputDefinition.AddressKeyField);
                    }
                }
                else
                {
                    // Pull from the contact history table.
                    attributes = fulfillmentTable.GetAsAttributeGroup(outputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

                    attributes.AreDuplicateAttributesAllowed = true;
                    var attributesToRemove = new List<IAttribute>();
                    foreach (var a in attributes)
                    {
                        if (string.Equals(a.DatabaseColumnName, outputDefinition.WaveNumberField, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(a.DatabaseColumnName, outputDefinition.InstanceIterationField, StringComparison.OrdinalIgnoreCase))
                        {
                            // Wave number column does not exist, so remove it.
                            attributesToRemove.Add(a);
                        }
                        else if (!DestinationHasColumn(a.DatabaseColumnName, attributes.ResolutionLevel?.ResolutionKey?.ColumnName))
                        {
                            // The offer-history table for this campaign does not have this column (skipped and reported above).
                            attributesToRemove.Add(a);
                        }
                        else
                        {
                            filteredFinalColumns.Add(a.DatabaseColumnName);
                        }
                    }

                    foreach (var x in attributesToRemove)
                    {
                        attributes.Remove(x);
                    }

                    attributes.Add(new AttributeConstant(outputDefinition.ChannelExecutionIDField, ChannelExecutionID, ColumnDataType.Decimal));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferTemplateInstanceField, OfferTemplateInstanceID, ColumnDataType.Decimal));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferNameField, currentAction.OfferName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.OfferChannelSubNameField, OfferHistoryChannelSubName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.ChannelNameField, currentAction.Channel.Name, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.ActivityNameField, OfferHistoryActivityName, ColumnDataType.String));
                    attributes.Add(new AttributeConstant(outputDefinition.TimestampField, ActionTimestamp, ColumnDataType.DateTime));
                    attributes.Add(new AttributeConstant(outputDefinition.SelectedField, 1, ColumnDataType.Bool));

                    filteredFinalColumns.Add(outputDefinition.ChannelExecutionIDField);
                    filteredFinalColumns.Add(outputDefinition.OfferTemplateInstanceField);
                    filteredFinalColumns.Add(outputDefinition.OfferNameField);
                    filteredFinalColumns.Add(outputDefinition.OfferChannelSubNameField);
                    filteredFinalColumns.Add(outputDefinition.ChannelNameField);
                    filteredFinalColumns.Add(outputDefinition.ActivityNameField);
                    filteredFinalColumns.Add(outputDefinition.TimestampField);
                    filteredFinalColumns.Add(outputDefinition.SelectedField);

                    if (this.InstanceContactKey != null &&
                        (channel.DisableContactKeyDedupe == true ||
                        attributes.ResolutionLevel.ResolutionKey.ColumnName == InstanceContactKey.DatabaseColumnName))
                    {
                        // Contact key is in the origin table, so it will have already been injected in
                        // step 1. But check if it did - if it did, add it to the attributes of the final
                        // table so that the address key check can work.
                        attributes.Add(InstanceContactKey);
                        filteredFinalColumns.Add(outputDefinition.AddressKeyField);

                        var tableJoin = this.ProcessInstance.QueryGenerator.JoinList.GetJoin(
                            InstanceContactKey.DatabaseTable.TableName, outputDefinition.OfferTable.TableName);
                        this.ProcessInstance.QueryGenerator.AddTemporaryJoin(tableJoin.SwapTables(outputDefinition.OfferTable, fulfillmentTable));
                    }
                }

                // Establish the SelectionRule for the join (channel filter or the expression in the offer spec)
                if (skippedOfferColumns.Count > 0)
                {
                    var skippedColumnList = string.Join(", ", skippedOfferColumns);
                    var offerHistoryTableName = physicalOfferTable?.TableName ?? outputDefinition.OfferTableName;
                    LoggerHelper.Log(
                        $"[27774] '{OfferHistoryActivityName}': offer-history table '{offerHistoryTableName}' does not have column(s) {skippedColumnList}; they have been omitted from the offer-history insert. Validate the audience definitions to add them.",
                        TraceEventType.Warning, "Business Error");
                    LogCurrentActivity($"Offer history table '{offerHistoryTableName}' is missing column(s) {skippedColumnList}; they were omitted from the offer history written by this action. Validate the audience definitions to add them.");
                }

                var filters = (SelectionRule)this.GetInputFilter().CopySerializorObject();
                if (currentAction.OfferFilter?.IsSQLRule == true || channel?.DefaultFilter?.IsSQLRule == true)
                {
                    // Add a specific filter regarding this activity (from either the offer or channel defaults)
                    var channelFilter = new SelectionRule("Channel Filter", outputDefinition.ResolutionLevel);
                    filters.AddCriteria(channelFilter);
                    if (currentAction.OfferFilter?.IsSQLRule == true)
                        channelFilter.AddCriteria(currentAction.OfferFilter.GetSelectionRule());
                    if (channel?.DefaultFilter?.IsSQLRule == true)
                        channelFilter.AddCriteria(currentAction.Channel.DefaultFilter.GetSelectionRule());
                }

                var suppressionFilter = this.DefaultSuppressionFilter;
                if (suppressionFilter != null && suppressionFilter is SelectionRule)
                    filters.AddCriteria((SelectionRule)suppressionFilter);

                var addressKeyDeduplicationRequired = IsAddressKeyDeduplicationRequired(channel, attributes.ResolutionLevel);
                var isDedupingFinalQuery = addressKeyDeduplicationRequired || IsCustomPreOHInsertDedupeRequired(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
                var queries = new List<string>();
                if (isDedupingFinalQuery)
                {
                    if (addressKeyDeduplicationRequired &&
                        !(this.InstanceContactKey is AttributeColumn))
                    {
                        throw DataflowException.ChannelContactKeyShouldBeAnAttributeColumn(channel.Name);
                    }

                    UpdateProgress("Deduplicating contacts", ProgressStatus.InProgress, "", 0);

                    // Create a data sampler as specified via the template. The Data Sampler will write out
                    // the contents of a template that contains fully resolved addresses.
                    var sampler = new DataSamplerTable(attributes, $"NORTALIA_OH_DD_{ChannelExecutionID.ToString()}", false)
                    {
                        Filters = { filters },
                        OutputMode = eOutputMode.CreateNew
                    };
                    sampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;

                    if (this.IsNotFirstWaveOrIteration)
                    {
                        // add criteria to ensure only new fulfillments for this activity in this campaign are included
                        var offerHistoryTable = outputDefinition.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
                        var alreadyFulfilledRule = offerHistoryTable.GetAsEmptySelection("Campaign Filter");
                        var attribute = offerHistoryTable.GetColumn(outputDefinition.ChannelExecutionIDField);
                        if (attribute == null)
                            throw DataflowException.ChannelExecutionFieldNotFoundInOfferHistoryTableObject(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
                        var attrNew = new AttributeColumn(attribute);
                        var excludeNew = new CriterionAttributeComparison(attrNew, new AttributeConstant("", _ChannelExecutionID, ColumnDataType.Decimal));
                        alreadyFulfilledRule.Add(excludeNew);

                        if (isMultiIterationCampaign)
                        {
                            var offerHistoryIterationColumn = offerHistoryTable.GetColumn(outputDefinition.IterationNumberField);
                            var dataflowIterationColumn = fulfillmentTable.GetColumn(outputDefinition.IterationNumberField);
                            if (offerHistoryIterationColumn != null && dataflowIterationColumn != null)
                            {
                                var offerHistoryAttribute = new AttributeColumn(offerHistoryIterationColumn);
                                var dataflowAttribute = new AttributeColumn(dataflowIterationColumn);
                                var exclude_equals_iteration_number = new CriterionAttributeComparison(offerHistoryAttribute, dataflowAttribute); // ok to use equal operator here since it is DF int = OH int
                                alreadyFulfilledRule.Add(exclude_equals_iteration_number);
                            }
                        }

                        filters.Add(alreadyFulfilledRule).InclusionRule = InclusionRule.Exclude;
                    }

                    //Associate selection rules with a data sampler rule - Apply the OfferTemplate excluded OfferHistory selectionrule/s etc.
                    var sampleQueries = this.ProcessInstance.QueryGenerator.GetDataSampleQueries(sampler);

                    if (addressKeyDeduplicationRequired)
                    {
                        // Add the Address Key to the final output table
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_AddColumn(
                            sampleQueries,
                            this.ProcessInstance.QueryGenerator.WriteSchema,
                            sampler.TableName,
                            outputDefinition.AddressKeyField,
                            this.ProcessInstance.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                    }

                    // Build an index on the contact key used in this particular process
                    var sampleTable = sampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);
                    var resolutionKeyColumn = sampleTable.GetColumn(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
                    if (resolutionKeyColumn == null)
                        throw DataflowException.ResolutionKeyNotFoundInPreDedupeOfferHistoryTable(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
                    if (this.ProcessInstance.QueryGenerator.IsCreatingIndexOnTempTables)
                    {
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_IndexColumn(
                            sampleQueries,
                            this.ProcessInstance.QueryGenerator.WriteSchema,
                            sampleTable.TableName,
                            new Resonance.DatabaseMapping.DatabaseIndex(resolutionKeyColumn.ColumnName)
                            {
                                IsClustered = true,
                                IsUnique = true
                            });
                    }

                    this.ProcessInstance.MainDatabase.Execute_ContinueOnFailure(sampleQueries);

                    AttributeColumn constraintColumn = null;
                    if (addressKeyDeduplicationRequired)
                    {
                        constraintColumn = (AttributeColumn)InstanceContactKey;
                    }
                    else
                    {
                        constraintColumn = GetCustomPreOHInsertDedupeAttribute(sampleTable);
                    }

                    var dedupeAttributes = new AttributeGroup(new ResolutionLevel(constraintColumn.DatabaseTable, constraintColumn.Column))
                    {
                        AreDuplicateAttributesAllowed = true
                    }; // Represents the fields in the output table
                    dedupeAttributes.Add(constraintColumn); // contact key is required by datasampler channel
                    var resolutionLevel = new ResolutionLevel(sampleTable, resolutionKeyColumn);
                    dedupeAttributes.Add(new AttributeColumn(resolutionKeyColumn));

                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.DeduplicatingOnContactKey);

                    var sampledRecordCount = this.ProcessInstance.MainDatabase.GetCount(
                        this.ProcessInstance.QueryGenerator.GetCountQueryString(
                            sampleTable.GetAsEmptySelection(""),
                            false,
                            true));

                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CountBeforeDeduplicationWithFormat, sampledRecordCount.ToString()));

                    if (sampledRecordCount == 0)
                    {
                        UpdateProgress("Export contact list", ProgressStatus.Completed, "No data to dedupe", 100);
                        //delete pre-dd table if there are no records
                        try
                        {
                            var predropSqlQueries = new List<string>();
                            dataflow.QueryGenerator.GetQueryStrings_DropTable(predropSqlQueries, dataflow.QueryGenerator.WriteSchema, sampleTable.TableName);
                            this.ProcessInstance.MainDatabase.Execute_ContinueOnFailure(predropSqlQueries);
                        }
                        catch (Exception ex)
                        {
                            //we already have results, and if the drop table fails we log
                            LoggerHelper.HandleException(ex, "Business Error");
                        }

                        return queries;
                    }

                    if (constraintColumn.DatabaseTable.TableName != sampleTable.TableName)
                    {
                        // Ensure joins are being injected.
                        var tableJoin = this.ProcessInstance.QueryGenerator.JoinList.GetJoin(
                        constraintColumn.DatabaseTable.TableName, outputDefinition.OfferTable.TableName);
                        this.ProcessInstance.QueryGenerator.AddTemporaryJoin(tableJoin.SwapTables(outputDefinition.OfferTable, sampleTable));
                    }

                    var dedupedName = this.ProcessInstance.QueryGenerator.GetDBLimitedFieldName(currentAction.Name);
                    var dedupedTable = new DataSamplerTable(dedupeAttributes, QueryGeneratorHelper.RemoveIllegalCharacters($"{dedupedName}_Dedupe_{Guid.NewGuid().ToString().Substring(0, 8)}"), true)
                    {
                        OutputMode = eOutputMode.CreateNew
                    };
                    dedupedTable.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                    dedupedTable.AddUniqueID = true; // Need to add identity in this scenario.

                    //The step above deduplicates the data frame table on the custom contact key.

                    // Now the pre deduplicated data frame table is joined to the output fulfillment / performance table to deduplicated just on the resolution keys
                    // in this step.

                    //Set the rules to deduplicate
                    if (!addressKeyDeduplicationRequired)
                    {
                        SetCustomPreOHInsertDedupeRules(dedupedTable);
                    }

                    if (dedupedTable.DedupeIndexes == null)
                    {
                        dedupedTable.DedupeIndexes = new List<DatabaseIndex>();
                    }

                    if (!string.IsNullOrWhiteSpace(resolutionKeyColumn?.ColumnName))
                    {
                        dedupedTable.DedupeIndexes.Add(new DatabaseIndex(resolutionKeyColumn.ColumnName));
                    }

                    var queries2 = this.ProcessInstance.QueryGenerator.GetDataSampleQueries(dedupedTable);
                    var filters2 = new SelectionRule("update", resolutionLevel);

                    var dedupedTable2 = dedupedTable.GetDatabaseTable(dataflow.QueryGenerator);
                    dedupedTable2.PrimaryKey = resolutionKeyColumn.ColumnName;

                    /*
                     * Join is so that we drop records from the dedupedTable2 that already exist in the sampleTable (the pre-deduplicated - this table will still exist!)
                     * So if a sampleDeduplicated table (one already created in the previous step, will still conatin sampleTableRecords that already exist in sampleTable, then the query will marke selected.
                     * then the selection attribute is marked as 0 if it exsists in sampleTable
                    */
                    var subSelection = new CriterionAssociation(
                        new CriterionExists(
                            new AttributeExists(sampleTable, dedupedTable2)))
                    {
                        InclusionRule = InclusionRule.Exclude
                    };

                    filters2.Add(subSelection);
                    dataflow.QueryGenerator.AddTemporaryJoin(sampleTable, resolutionKeyColumn, dedupedTable2, dedupedTable2.GetColumn(resolutionKeyColumn.ColumnName), global::PelneRex.Resonance.DatabaseObjects.TableJoin.JoinCardinality.ManyToOne);
                    // Mark all records in the Data Sampler output table which we do not NEED to use (i.e., ones not in the deduplicated list)
                    dataflow.QueryGenerator.GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(
                        queries2,
                        sampleTable,
                        dedupedTable2,
                        outputDefinition.SelectedField,
                        template.OutputDefinition.AddressKeyField, new AttributeConstant(0, ColumnDataType.Integer),
                        addressKeyDeduplicationRequired ? new AttributeColumn(dedupedTable2.GetColumn(InstanceContactKey.DatabaseColumnName)) : null,
                        filters2);

                    dataflow.QueryGenerator.GetQueryStrings_DropTable(
                        queries2,
                        dataflow.QueryGenerator.WriteSchema,
                        dedupedTable2.TableName);

                    var context = this.ProcessInstance.MainDatabase.Context;
                    try
                    {
                        this.SetSQLLoggingContext("De-duplicate channel data");
                        this.ProcessInstance.MainDatabase.Execute_ContinueOnFailure(queries2);
                    }
                    finally
                    {
                        this.SetSQLLoggingContext(context);
                    }

                    var filters3 = new SelectionRule("update", resolutionLevel);

                    var subSelection2 = new CriterionAttributeComparison(
                        new AttributeColumn(sampleTable.GetColumn(outputDefinition.SelectedField)),
                        new AttributeConstant("", 1, ColumnDataType.Bool),
                        CriterionOperator.EqualTo);

                    filters3.Add(subSelection2);
                    var resultRecordCount = this.ProcessInstance.MainDatabase.GetCount(
                        this.ProcessInstance.QueryGenerator.GetCountQueryString(
                            filters3,
                            false,
                            true));

                    DedupeCount = sampledRecordCount - resultRecordCount;
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CountAfterDeduplicationWithFormat, resultRecordCount.ToString()));
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.NumberOfDuplicatesWithFormat, DedupeCount.ToString()));

                    UpdateProgress("Deduplicating contact complete", ProgressStatus.InProgress, "", 100);

                    // add the Address Key field as it avoids duplicates for contact grain, which might be of the same person
                    if (addressKeyDeduplicationRequired)
                    {
                        sampleTable.AddColumn(outputDefinition.AddressKeyField, ColumnDataType.String);
                        filteredFinalColumns.Add(outputDefinition.AddressKeyField);
                    }

                    // Insert into the fulfillment or performance table (OfferHistoryTable), using the output table created in the prior step as the 'source'
                    attributes = sampleTable.GetAsAttributeGroup(resolutionKeyColumn.ColumnName);
                    // -- Set System fields that need to be set on the fulfillment or performance table
                    var fieldsToLog = new List<string>(new string[]
                    {
                        outputDefinition.ResolutionLevel.ResolutionKey.ColumnName,
                        outputDefinition.ProcessIDField,
                        outputDefinition.ActivityNameField,
                    });
                    var attributesToLog = new List<IAttribute>(new IAttribute[]
                    {
                        attributes.Item(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName),
                        attributes.Item(outputDefinition.ProcessIDField),
                        new AttributeConstant("", OfferHistoryActivityName, ColumnDataType.String),
                    });
                    if (isMultiIterationCampaign)
                    {
                        // Only add iteration column to audit fields if it exists in the data sampler table (isn't filtered out by a custom OH pre-insert custom dedupe)
                        if (attributes.GetAttributeonDatabaseColumnName(outputDefinition.IterationNumberField) != null)
                        {
                            fieldsToLog.Add(outputDefinition.IterationNumberField);
                            attributesToLog.Add(attributes.Item(outputDefinition.IterationNumberField));
                        }
                        else
                        {
                            LoggerHelper.Log(
                                $"[21738] '{OfferHistoryActivityName}': 'Target contacts more than once' is on but the IterationNumber column is absent from the offer-history de-duplication keys; de-duplication will not be scoped by iteration and re-fulfilments across iterations may be suppressed.",
                                TraceEventType.Warning, "Business Error");
                            LogCurrentActivity("Warning: 'Target contacts more than once' is enabled but the iteration column is missing from the offer-history de-duplication keys; de-duplication will not be scoped by iteration and re-fulfilments across iterations may be suppressed.");
                        }
                    }
                    this.ProcessInstance.QueryGenerator.GetQueryStrings_TableInsertFromSource(
                        queries,
                        this.ProcessInstance.QueryGenerator.WriteSchema,
                        attributes.ResolutionLevel.DefaultTable.FullDBName(this.ProcessInstance.QueryGenerator),
                        GetOfferHistoryTableReference(outputDefinition.OfferTable, this.ProcessInstance.QueryGenerator),
                        attributes,
                        filteredFinalColumns,
                        fieldsToLog,
                        attributesToLog,
                        identityFieldName: "RPContactID",
                        alwaysExcludeOnKeys: true);

                    // drop the pre dd table. We shouldn't do this at the final step so that the pre OH table (with unique ID appended) can be used as Channel Execution source
                    dataflow.QueryGenerator.GetQueryStrings_DropTable(
                        queries,
                        dataflow.QueryGenerator.WriteSchema,
                        sampleTable.TableName);
                }
                else
                {
                    var fieldsToLog = new List<string>(new string[]
                    {
                        outputDefinition.ResolutionLevel.ResolutionKey.ColumnName,
                        outputDefinition.ProcessIDField,
                        outputDefinition.ActivityNameField,
                    });
                    var attributesToLog = new List<IAttribute>(new IAttribute[]
                    {
                        attributes.Item(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName),
                        attributes.Item(outputDefinition.ProcessIDField),
                        new AttributeConstant("", OfferHistoryActivityName, ColumnDataType.String),
                    });
                    if (isMultiIterationCampaign)
                    {
                        // Only add iteration column to audit fields if it exists in the data sampler table (isn't filtered out by a custom OH pre-insert custom dedupe)
                        if (attributes.GetAttributeonDatabaseColumnName(outputDefinition.IterationNumberField) != null)
                        {
                            fieldsToLog.Add(outputDefinition.IterationNumberField);
                            attributesToLog.Add(attributes.Item(outputDefinition.IterationNumberField));
                        }
                        else
                        {
                            LoggerHelper.Log(
                                $"[21738] '{OfferHistoryActivityName}': 'Target contacts more than once' is on but the IterationNumber column is absent from the offer-history de-duplication keys; de-duplication will not be scoped by iteration and re-fulfilments across iterations may be suppressed.",
                                TraceEventType.Warning, "Business Error");
                            LogCurrentActivity("Warning: 'Target contacts more than once' is enabled but the iteration column is missing from the offer-history de-duplication keys; de-duplication will not be scoped by iteration and re-fulfilments across iterations may be suppressed.");
                        }
                    }
                    // Insert into the fulfillment or performance table (OfferHistoryTable), using the output table created in the prior step as the 'source'
                    this.ProcessInstance.QueryGenerator.GetQueryStrings_TableInsertFromSource(
                        queries,
                        this.ProcessInstance.QueryGenerator.WriteSchema,
                        attributes.ResolutionLevel.DefaultTable.FullDBName(this.ProcessInstance.QueryGenerator),
                        GetOfferHistoryTableReference(outputDefinition.OfferTable, this.ProcessInstance.QueryGenerator),
                        attributes,
                        filteredFinalColumns,
                        filters,
                        fieldsToLog,
                        attributesToLog,
                        identityFieldName: "RPContactID",
                        alwaysExcludeOnKeys: true);
                }

                // Update the backfill template's attributes to match the attributes injected into the
                // performance / fulfillment table
                if (backfillTemplate != null)
                {
                    var resolutionColumn = backfillTemplate.Resolution.DefaultTable.GetColumn(outputDefinition.ContactIDField);
                    if (resolutionColumn != null)
                    {
                        backfillTemplate.AddAttribute(new AttributeColumn(resolutionColumn), false);
                    }

                    foreach (var colName in filteredFinalColumns)
                    {
                        var backfillColumn = backfillTemplate.SourceTable.GetColumn(colName);
                        if (backfillColumn != null)
                        {
                            backfillTemplate.AddAttribute(new AttributeColumn(backfillColumn), false);
                        }
                    }
                }

                return queries;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

    }
}
#endif

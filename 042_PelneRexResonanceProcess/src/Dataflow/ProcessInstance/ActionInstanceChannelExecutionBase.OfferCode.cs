using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract partial class ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Tags each contact's offer history row with a code for the dynamic content combination
        /// they received, and stores the counts per code. Any failure is logged and swallowed, so
        /// the send itself never fails here.
        /// </summary>
        private void ApplyOfferCode()
        {
            try
            {
                // Offer codes are not relational database only.
                if (IsDocumentDatabase == true)
                {
                    return;
                }

                SetSQLLoggingContext("Updating offer instance code in offer history");

                ActionChannelExecution action = (ActionChannelExecution)this.ProcessAction;
                DataflowTemplate dataflow = ((IProcessInstanceDataflow)this.ProcessInstance).Audience as DataflowTemplate;
                DataflowTemplateDefinition def = dataflow.OutputDefinition;
                IChannelDataflow channel = action.Channel!;

                // Need to be able to export the offer filter attribute.
                if (dataflow.DefaultResolutionLevel == null)
                {
                    return;
                }
                // Need to have an offer.
                if (action.OfferTemplate == null)
                {
                    return;
                }
                // Offer must support dynamic content.
                if (action.OfferTemplate.IsDynamicContentSupport == false)
                {
                    return;
                }

                // Outbound dynamic contents.
                List<DynamicContent> outboundDynamicContents = action.OfferTemplate.GetOutboundActiveDynamicContent();
                if (outboundDynamicContents.Count == 0)
                {
                    // No dynamic content used in this offer.
                    return;
                }

                // Find all of the dynamic content fields that are used on this contact.
                List<IAttribute> exportAttributes = new List<IAttribute>();
                foreach (var sc in outboundDynamicContents)
                {
                    foreach (var parameter in sc.GetDynamicContentPreviewParameters(
                        dataflow.DefaultResolutionLevel,
                        dataflow.OutputDefinition,
                        true,
                        true,
                        true))
                    {
                        // The same attribute can be used by several dynamic content items. It is
                        // exported only once, matched by ID.
                        if (exportAttributes.Where(attr => attr.ID == parameter.Attribute.ID).Count() == 0)
                        {
                            exportAttributes.Add(parameter.Attribute);
                        }
                    }
                }

                AttributeGroup exportGroup = new AttributeGroup(dataflow.DefaultResolutionLevel.Name, dataflow.DefaultResolutionLevel) {
                    AreDuplicateAttributesAllowed = true
                };
                foreach (var expAttr in exportAttributes)
                {
                    exportGroup.Add(expAttr);
                    // Attributes stored on a table other than the resolution level's default table
                    // need an outer join. Each table is added only once, matched by name.
                    if (expAttr.DatabaseTable != null && 
                        expAttr.DatabaseTable.TableName != dataflow.DefaultResolutionLevel.DefaultTable.TableName &&
                        exportGroup.OuterJoinTables.Where(ojTbl => ojTbl.TableName == expAttr.DatabaseTable.TableName).Any() == false)
                    {
                        exportGroup.OuterJoinTables.Add(expAttr.DatabaseTable);
                    }
                }

                // Select ContactID.
                IAttribute? contactIdAttr = _attrRPContactID;
                // When the contact ID table is joinable, a one to one copy of the join keeps the
                // sampled output at one row per resolution row, so a contact is not counted twice.
                // The shared join list itself is left untouched.
                if (ProcessInstance.QueryGenerator.JoinList.JoinExists(def.ResolutionLevel.DatabaseID, def.ResolutionLevel.DefaultTable.TableName, _attrRPContactID.DatabaseTable!.TableName) == true)
                {
                    // This is not necessarily aligned with the relationship chosen by the export template, but it's 
                    // indicative of a "one to one" relationship. It basically gives us a unique contact ID for each
                    // output row
                    ITableJoin copy = ProcessInstance.QueryGenerator.JoinList.GetJoin(def.ResolutionLevel.DefaultTable.DatabaseID, def.ResolutionLevel.DefaultTable.TableName, _attrRPContactID.DatabaseTable!.TableName)!.Copy();
                    copy.Cardinality = JoinCardinality.OneToOne;
                    contactIdAttr = _attrRPContactID.Copy();
                    contactIdAttr.TableJoinOverride = copy;
                }

                // Create a single export of all distinct combinations of dynamic content on every single contact.
                ExportTemplate contactContent = channel.GetFileExportTemplate(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    def,
                    ProcessInstance.QueryGenerator.JoinList,
                    action.OfferTemplate.GetContentAttributeList(dataflow.DefaultResolutionLevel, dataflow.OutputDefinition, ProcessInstance.QueryGenerator),
                    _attrRPContactID,
                    null,
                    this.InstanceContactKey,
                    false);
                    
                SetExportSettings(contactContent);
                contactContent.OverrideAttributeNaming = false;
                // The template is built by the channel, but only the contact ID and the dynamic
                // content fields are kept, in that order.
                contactContent.Attributes.Clear();
                contactContent.AddAttribute(contactIdAttr, false);
                foreach (var exportAttribute in exportAttributes)
                {
                    contactContent.AddAttribute(exportAttribute, false);
                }

                // Apply filter for Offer.
                IDatabaseRule offerFilter = GetOfferFilter();

                // Create a sampler which will select distinct instances of the dynamic content tags.
                DataSamplerTable contactDistinctContent = new DataSamplerTable(contactContent.DataSampler.Attributes, $"NORTALIA_OfferCode_{_ChannelExecutionID.ToString()}", false);
                contactDistinctContent.Filters.Add(offerFilter);
                contactDistinctContent.DeduplicationRule = eDeduplicationRule.NoDeduplication; // don't deduplicate, we want all of the data
                // Deduplication is only switched on when the joins can produce more than one row
                // per contact; otherwise all rows are kept, since the table is meant to hold each
                // contact's content.
                if (contactDistinctContent.AreDuplicateValuesCreated(ProcessInstance.QueryGenerator.JoinList) == true)
                {
                    contactDistinctContent.DeduplicationRule = dataflow.DeduplicationRule;
                    contactDistinctContent.DeduplicationPriorityAttribute = dataflow.DeduplicationPriorityField;
                    if (contactDistinctContent.DeduplicationPriorityAttribute != null)
                    {
                        channel.SetExportAttributeJoinProperties(def, contactDistinctContent.DeduplicationPriorityAttribute!, ProcessInstance.QueryGenerator.JoinList);
                    }
                }

                // Get the table this export source will be output to.
                DatabaseTable rawDataTable = contactDistinctContent.GetDatabaseTable(ProcessInstance.QueryGenerator);

                // Create a command context so we can use it with the aux filter execution in order to
                // correctly answer the following question:
                // "If two dynamic content instances share the same banded attribute values and are
                // associated with the same dynamic content tag, which asset gets selected?"
                // Since the auxiliary filter and the query generator both use the command context to
                // remember how previous answers get found, that will, in turn, affect the answer
                // after query generation, given that two aux filters are querying the same set of
                // smart asset instances and comparing the output banded attribute values.
                CommandInvokerContext? commandContext = ProcessInstance.GetCommandInvokerContext();

                // Setup the context so that we can use it.
                DataSamplerContext context = new DataSamplerContext(ProcessInstance.ConnectionStrings, ProcessInstance.DatabaseObjects, contactDistinctContent, new DocumentAudienceDefinitionLoader(ProcessInstance.ConnectionStrings.OperationDatabase), dataflow.DefaultResolutionLevel.ResolutionKey, commandContext)
                {
                    PersistAttributeOverrideColumns = true,
                };
                // The logging handler and the command context are released here only when
                // sampling fails. Otherwise the second finally below releases them after reading.
                try
                {
                    LogCurrentActivity("Selecting fields for content tracking");
                    context.OnLoggingMessage += Context_OnLoggingMessage;
                    context.Execute();

                    // Grab the persisted overridden attribute columns for future processing.
                    _persistedAttributeOverrideColumns = context.AttributeOverrideColumns;
                }
                catch
                {
                    context.OnLoggingMessage -= Context_OnLoggingMessage;
                    if (commandContext != null)
                    {
                        ProcessInstance.ReleaseCommandInvokerContext(commandContext);
                    }
                    throw;
                }
                
                // Get the attributes that are on the output table (this means any assets that were selected have now been output as a
                // distinct grouping of fields on the output table).
                AttributeGroup? outputFields = rawDataTable.GetAsAttributeGroup(_attrRPContactID.DatabaseColumnName);
                {
                    // Start by removing the RP_ContactID field from the list.
                    IAttribute? contactIdAttrToRemove = outputFields.GetAttributeonDatabaseColumnName(_attrRPContactID.DatabaseColumnName);
                    if (contactIdAttrToRemove != null)
                    {
                        outputFields.Remove(contactIdAttrToRemove);
                    }
                }

                // Create sampler to get all distinct combinations of content on output table.
                DataSamplerSelect outputSampler = new DataSamplerSelect(outputFields);
                outputSampler.SelectDistinct = true;
                // Top with a Records sample caps the distinct combinations at the configured
                // MaxNoDynamicContentInstances. The same cap limits the per code counts below.
                outputSampler.SamplingRule = eSamplingRule.Top;

                // Get the max number of dynamic content instances to return for the top sampling rule.
                int maxNoContentInstances = ConfigurationHelper.GetValue<int>(ProcessInstance.OperationalDatabase.ConnectionString, "MaxNoDynamicContentInstances");
                outputSampler.SampleDefinitions.Add(new SampleDefinition() {
                    Value = maxNoContentInstances,
                    SamplePercentVolume = ePercentVolume.Volume
                });

                // Create dynamic content instances from the dynamic content instance builder.
                BuildDyamicInstancesArgs builder = new BuildDyamicInstancesArgs(dataflow.DefaultResolutionLevel, dataflow.OutputDefinition, null, AppSettingsConfig.ExecutionConfiguration.MaxSmartAssetInstancesForOfferReporting);
                var dynamicContentInstances = action.OfferTemplate.GetDynamicContentInstances(builder, out bool tooManyDynamicContentInstances);
                // When the instance list fits within the reporting limit, rows are matched against
                // known instances and the per code counts are stored. The smart asset report is
                // only marked as supported in that case.
                if (tooManyDynamicContentInstances == false)
                {
                    LogCurrentActivity($"Number of possible smart asset permutations found: {dynamicContentInstances.Count}");
                    this.SupportsSmartAssetReport = true;
                }
                else 
                {
                    LogCurrentActivity($"Number of possible smart asset permutations exceeded the maximum limit for reporting: {dynamicContentInstances.Count}");
                }

                SetSQLLoggingContext("Applying offer codes for smart assets");

                // Apply meta fields to empty columns in history table.
                List<string> sql = new List<string>();
                // The offer code column is queued as an int column on the temp table, and is also
                // added to the in-memory table so that later query generation can reference it.
                ProcessInstance.QueryGenerator.GetQueryStrings_AddColumn(sql, ProcessInstance.QueryGenerator.WriteSchema, rawDataTable.TableName, def.OfferCodeField, "int", false);
                AttributeColumn attributeCode = new AttributeColumn(rawDataTable.AddColumn(def.OfferCodeField, ColumnDataType.Integer, "int"));

                // Load up meta table for asset.
                DatabaseTable? metaTable = null;
                using (DatabaseObjectsDataContext dc = new DatabaseObjectsDataContext(ProcessInstance.ConnectionStrings.OperationDatabase))
                {
                    metaTable = dc.GetTable(ProcessInstance.ConnectionStrings, ProcessInstance.QueryGenerator.WriteSchema, def.ContentMetaTableName, true);
                }

                // Process all data with document reader.
                {
                    RelationalDatabaseReader reader = new RelationalDatabaseReader();

                    try
                    {
                        LogCurrentActivity("Applying offer codes for smart assets");

                        SetSQLLoggingContext("Applying offer codes for smart assets");
                        reader.OpenReader(ProcessInstance.DatabaseObjects, ProcessInstance.ConnectionStrings, outputSampler, false, new DocumentDefinitionLoader(ProcessInstance.ConnectionStrings.OperationDatabase), commandContext);

                        int counter = 0;

                        SetSQLLoggingContext("Applying offer codes for smart assets");

                        while (reader.ReadNext(out List<List<DataReaderAttribute>> consolidated) == true)
                        {
                            foreach (var row in consolidated)
                            {
                                // With too many instances to list up front, each distinct row is
                                // given its own sequential instance ID, starting at 1. On that
                                // path the offer code is the counter, not a stored instance ID.
                                if (tooManyDynamicContentInstances == true)
                                {
                                    // There are too many possible dynamic content instances to list them all.
                                    // Therefore the selection is built from the values on this row.
                                    counter++;

                                    // Merge the placeholders.
                                    SmartAssetSelection selection = new SmartAssetSelection();
                                    selection.DynamicInstance.InstanceID = counter;
                                    action.OfferTemplate.SetTemplateSmartAssetMetadata(builder, row, selection);

                                    SelectionRule rule = rawDataTable.GetAsEmptySelection("Filter");
                                    bool didApplyAnyFilters = false;
                                    foreach (var kv in selection.AttributeValues)
                                    {
                                        var c = rawDataTable!.GetColumn(kv.Key);
                                        if (c == null)
                                        {
                                            continue;
                                        }
                                        CriterionAttributeInList cr = new CriterionAttributeInList(new AttributeColumn(c)) { ConstantList = kv.Value };
                                        rule.AddCriterion(cr);
                                        didApplyAnyFilters = true;
                                    }
                                    // A row whose selection has no values matching a temp table
                                    // column gets no update, since an empty rule would apply the
                                    // code to every row.
                                    if (didApplyAnyFilters == true)
                                    {
                                        UpdateOfferHistoryContentRow(metaTable, rawDataTable, sql, attributeCode, dataflow, rule, selection.DynamicInstance);
                                    }
                                }
                                else
                                {
                                    // There is a reasonable number of possible dynamic content instances.
                                    // Therefore the row is matched against each of the known instances.
                                    ApplySmartAssetCodesForReporting(dynamicContentInstances, metaTable, rawDataTable, row, ref counter, sql, attributeCode, dataflow);
                                }
                            }
                        }

                        // display results of applying meta fields to empty columns.
                        LogCurrentActivity($"Number of distinct smart asset data rows found: {counter}");
                    }
                    finally
                    {
                        // A failure while closing the reader is swallowed so that it cannot hide
                        // the exception thrown while reading, and so the cleanup after it still
                        // runs.
                        try
                        {
                            reader.FinalizeRead();
                        }
                        catch (Exception)
                        {
                        }
                        context.OnLoggingMessage -= Context_OnLoggingMessage;
                        if (commandContext != null)
                        {
                            ProcessInstance.ReleaseCommandInvokerContext(commandContext);
                        }
                    }
                }

                // Gather meta information from temp table.
                {
                    // Get join from output content table to temp table.
                    AttributeColumn tempTableContactIdColumn = new AttributeColumn(rawDataTable.GetColumn(def.ContactIDField)!);
                    // The insert copies every temp table row into the content instance table,
                    // stamping the channel execution ID and offer template instance ID as
                    // constants beside each contact's code.
                    AttributeGroup joins = new AttributeGroup(new ResolutionLevel(
                        rawDataTable,
                        rawDataTable.GetColumn(def.ContactIDField)!))
                    {
                        // Contact ID must be the same.
                        tempTableContactIdColumn,
                        new AttributeConstant(def.ChannelExecutionIDField, _ChannelExecutionID, ColumnDataType.BigInteger),
                        new AttributeConstant(def.OfferTemplateInstanceField, _OfferTemplateInstanceID, ColumnDataType.BigInteger),
                        // Offer code must belong to this dynamic content item.
                        attributeCode,
                    };

                    // Insert the rows of the output table into the content instance table.
                    ProcessInstance.QueryGenerator.GetQueryStrings_TableInsertFromSource(
                        sql,
                        ProcessInstance.QueryGenerator.WriteSchema,
                        rawDataTable.TableName,
                        ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(def.ContentInstanceTableName),
                        joins,
                        new List<string> { def.ContactIDField, def.ChannelExecutionIDField, def.OfferTemplateInstanceField, def.OfferCodeField },
                        new List<string> { def.ContactIDField },
                        new List<IAttribute> { tempTableContactIdColumn },
                        null,
                        true,
                        false);
                }

                // Apply query.
                SetSQLLoggingContext("Applying offer codes for smart assets");
                // All queued statements run here in one batch: the column add, the per instance
                // updates and the insert. Nothing is written before this point.
                ProcessInstance.MainDatabase.Execute(sql);

                if (tooManyDynamicContentInstances == false)
                {
                    // Get counts for each code into xml.
                    sql = new List<string>();
                    ProcessInstance.QueryGenerator.GetAttributeValueQueryStrings(
                        new AttributeColumn(rawDataTable.GetColumn(def.OfferCodeField)!),
                        maxNoContentInstances,
                        null,
                        out sql,
                        out List<string> revertables);

                    // Execute query
                    var table = ProcessInstance.MainDatabase.GetDatatable(sql);
                    // Cleanup statements produced by the count query run only after the counts
                    // have been read.
                    if (revertables.Count > 0)
                    {
                        ProcessInstance.MainDatabase.Execute(revertables);
                    }

                    // Process results into channel execution meta data field.
                    XElement xResults = new XElement("OfferCodes");
                    foreach (DataRow row in table.Rows)
                    {
                        XElement xC = new XElement("c");
                        // A NULL code comes from rows that matched no instance. It is shown as
                        // "[null]" so its count still appears.
                        if (row[0] == DBNull.Value)
                        {
                            xC.SetAttributeValue("o", "[null]");
                        }
                        else
                        {
                            xC.SetAttributeValue("o", row[0].ToString());
                        }
                        xC.SetAttributeValue("r", row[1].ToString());
                        xResults.Add(xC);
                    }

                    // Counts are stored only for an existing channel execution. With an ID of zero
                    // or less the counts are built but discarded.
                    if (_ChannelExecutionID > 0)
                    {
                        // Update channel execution with results.
                        InteractionWorkflowDataContext idc = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString);
                        var channelExecution = GetChannelExecutionObject(idc);
                        channelExecution.OfferCodeResults = xResults.ConvertXMLtoString();
                        idc.SubmitChanges();
                    }
                }

                // Drop temp table.
                sql = new List<string>();
                // The temp table is dropped only on success. If an earlier step throws, the
                // exception is caught below and the table is left in place.
                ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(
                    sql,
                    ProcessInstance.QueryGenerator.WriteSchema,
                    rawDataTable.TableName);
                ProcessInstance.MainDatabase.Execute(sql);
            }
            catch (Exception ex)
            {
                // Offer code is not critical to the operation of this node, so log
                // and eat this exception.
                ex.HandleException("Business Error");
            }
            finally
            {
                SetSQLLoggingContext(string.Empty);
            }
        }

        private void ApplySmartAssetCodesForReporting(
            List<DynamicContentInstance> instances,
            DatabaseTable contentMetaTable,
            DatabaseTable tempTable,
            List<DataReaderAttribute> row,
            ref int counter,
            List<string> queries,
            AttributeColumn attributeCode,
            DataflowTemplate dataflow)
        {
            try
            {
                foreach (var instance in instances)
                {
                    SelectionRule rule = tempTable.GetAsEmptySelection("Filter");
                    bool didApplyAnyFilters = false;
                    // Starts as true so that an instance whose attributes do not appear on the row
                    // is still only accepted if some filter got applied below.
                    bool setMatchedRow = true;

                    foreach (var attribute in row)
                    {
                        if (attribute.Attribute != null)
                        {
                            List<AttributeConstant> constants = new();
                            string attributeCol = string.Empty;

                            // Set up a list of variables that can be content tracked with this attribute. These are to account for the following scenarios: 
                            //  1- The variable is included in the instance but not banded.
                            //  2- The variable is included under a splitbanded attribute. 
                            //  3- The variable is not included. 
                            // The banding information about the attribute are stored in the BandDetails of DynamicContentInstanceAttribute that has the database column mapping.
                             
                            var instanceAttribute = instance.InstanceAttributes.FirstOrDefault(a => a.BandDetails.Any(b => b.DatabaseColumnName == attribute.Attribute.DatabaseColumnName));
                            // Banded columns are looked up first, by band detail. Only when no
                            // band maps this column is the attribute itself tried, in which case
                            // all of its available values are allowed.
                            if (instanceAttribute == null)
                            {
                                // Try to get match through attribute
                                instanceAttribute = instanceAttribute = instance.InstanceAttributes.FirstOrDefault(a => a.Attribute != null && a.Attribute.DatabaseColumnName == attribute.Attribute.DatabaseColumnName);
                                if (instanceAttribute != null)
                                {
                                    constants = instanceAttribute.AvailableValues;
                                    attributeCol = instanceAttribute.Attribute!.DatabaseColumnName;
                                }
                            }
                            else
                            {
                                // We want the attribute band details that maps the database column name we are looking for.
                                var attributeBandDetails = instanceAttribute.BandDetails.First(b => b.DatabaseColumnName == attribute.Attribute.DatabaseColumnName);
                                // For a banded column the temp table holds the band index, not the
                                // raw value, so the single band index as text is the only value
                                // that can match.
                                constants = new List<AttributeConstant>() { new AttributeConstant(attributeBandDetails.BandIndex.ToString()) };
                                attributeCol = attributeBandDetails.DatabaseColumnName;
                            }

                            if (instanceAttribute != null)
                            {
                                // This may be an attribute we're not bothered with, check that instanceValues contains it and exit the loop if not.
                                setMatchedRow = false;

                                // Does it match one of the values for this attribute?
                                foreach (var constant in constants)
                                {
                                    // A contact's value counts as a match against any of the
                                    // instance's values for that column, compared as strings; null
                                    // and null match, so a null value matches a null constant.
                                    if (constant.Value?.ToString() == attribute.Value?.ToString())
                                    {
                                        setMatchedRow = true;

                                        // Add a filter based on the attribute and all of the values for this attribute.
                                        // For example, if there's two asset selections for "10 year old", we want to consider
                                        // any publishing assets that are part of either selection.
                                        CriterionAttributeInList cr = new CriterionAttributeInList(new AttributeColumn(tempTable.GetColumn(attributeCol)!));
                                        foreach (var c in constants)
                                        {
                                            cr.ConstantList.Add(c);
                                        }
                                        rule.AddCriterion(cr);
                                        didApplyAnyFilters = true;
                                        break;
                                    }
                                }
                            }

                            // One attribute present in this instance whose value fails to match
                            // rules the instance out, so the remaining attributes of the row are
                            // not checked. Attributes the instance does not use leave the flag as
                            // it was and never exclude it.
                            if (setMatchedRow == false)
                            {
                                break;
                            }
                        }
                    }

                    // This row may correspond to this dynamic content instance.
                    if ((setMatchedRow == true) && (didApplyAnyFilters == true))
                    {
                        counter++;
                        UpdateOfferHistoryContentRow(contentMetaTable, tempTable, queries, attributeCode, dataflow, rule, instance);
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                ex.HandleException("Business Error");
                // The exception is logged here and then rethrown, so the caller's handler sees it
                // as well.
                throw;
            }
        }
    }
}

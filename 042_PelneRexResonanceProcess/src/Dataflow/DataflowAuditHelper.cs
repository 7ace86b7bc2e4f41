/*
 * Records audit data for a dataflow run in a client audit database: temp-table lookups,
 * channel-to-output lookups, one summary per output and a flat list of the table and column
 * conditions behind each output. AuditDataflowInstance saves a summary for each output that has
 * rows and then calls BuildFieldTable. BuildFieldTable gathers selection rules by walking upstream
 * through the blocks with BuildRuleList. It flattens each rule's criteria with BuildCriteriaList
 * and AddAttributeDetails into an in-memory DataTable, then bulk copies that table into
 * DataflowAuditFields. Each public call opens its own context from the connection string given to
 * the constructor. Some methods log and swallow errors, while others log and rethrow them.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.ClientAudit;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Attribute;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Holds no state apart from the connection string, so one instance can serve many calls; each
    /// call opens and disposes its own database context.
    /// </summary>
    public class DataflowAuditHelper
    {
        /// <summary>
        /// Passed both to the context helper and to SqlBulkCopy, so it must be a SQL Server
        /// connection string that both can use.
        /// </summary>
        private string LoggingDatabaseConnection { get; set; }

        public DataflowAuditHelper(string loggingDatabaseConnection)
        {
            LoggingDatabaseConnection = loggingDatabaseConnection;
        }


        /// <summary>
        /// Stores one row linking a block of this dataflow instance to the temp table it used.
        /// ExecutionDate is the local time of this call, not the dataflow's initialised timestamp.
        /// Any failure is logged and swallowed, so the caller carries on without the row.
        /// </summary>
        public void AddTempTableLookupRecord(ProcessInstance.DataflowInstance dataflowInstance, string blockName, string tempTableName)
        {
            try
            {
                using (ClientAuditContext dbContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(LoggingDatabaseConnection))
                {
                    DataflowTempTableLookup rec = new DataflowTempTableLookup
                    {
                        BlockName = blockName,
                        DataflowID = dataflowInstance.InstanceID,
                        DataflowName = dataflowInstance.DataflowTemplate.Name,
                        ExecutionDate = DateTime.Now,
                        TempTableName = tempTableName,
                        WorkflowAssociationInstanceID = dataflowInstance.WorkflowAssociationInstanceID
                    };
                    dbContext.DataflowTempTableLookups.Add(rec);
                    dbContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }


        /// <summary>
        /// Adds a lookup row for each output ID not yet stored for this dataflow instance and
        /// channel execution pair. existingIDs is read once and is not updated in the loop. For
        /// example, with stored {5, 7} and input {5, 8, 8}, ID 5 is skipped and ID 8 is added once
        /// for each of its two occurrences. Errors are logged and swallowed.
        /// </summary>
        public void AddChannelLookups(int channelExecutionID, int dataflowInstanceID, List<long> outputIDs)
        {
            try
            {
                using (ClientAuditContext dbContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(LoggingDatabaseConnection))
                {
                    //get exsiting outputIDs
                    List<long> existingIDs = dbContext.DataflowAuditExecutionLookups.Where(oput => oput.DataflowInstanceID == dataflowInstanceID && oput.ChannelExecutionID == channelExecutionID).Select(oput => oput.OutputID).ToList();

                    // Saves only when at least one row was added, so a call whose IDs are all
                    // stored already, or whose list is empty, makes no write.
                    bool saveRequired = false;

                    foreach (long auditOutputID in outputIDs)
                    {
                        if (!existingIDs.Contains(auditOutputID))
                        {
                            var executeLookup = new DataflowAuditExecutionLookup
                            {
                                DataflowInstanceID = dataflowInstanceID,
                                OutputID = auditOutputID,
                                ChannelExecutionID = channelExecutionID
                            };

                            dbContext.DataflowAuditExecutionLookups.Add(executeLookup);

                            saveRequired = true;
                        }
                    }

                    if (saveRequired)
                    {
                        dbContext.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }


        /// <summary>
        /// Deletes every audit summary for the instance, along with its field rows and execution
        /// lookups. A zero or negative ID returns at once without touching the database. Errors are
        /// logged and rethrown.
        /// </summary>
        public void DeleteAutitHistory(int dataflowInstanceID)
        {
            try
            {
                if (dataflowInstanceID <= 0)
                {
                    return;
                }
                    
                using (ClientAuditContext dbContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(LoggingDatabaseConnection))
                {
                    // The Include calls load each summary's children so that they can be removed
                    // explicitly in the loop. The query runs when the foreach enumerates it.
                    var records = dbContext.DataflowAuditSummaries.Include(a => a.AuditFields).Include(a => a.ExecutionLookups).Where(output => output.DataflowInstanceID == dataflowInstanceID);
                  
                    foreach (var record in records)
                    {
                        // Removing the children alongside their summary relies on the Include
                        // calls above having loaded them. Nothing is deleted until the single
                        // SaveChanges below, which applies every removal together.
                        dbContext.DataflowAuditExecutionLookups.RemoveRange(record.ExecutionLookups);
                        dbContext.DataflowAuditFields.RemoveRange(record.AuditFields);
                        dbContext.DataflowAuditSummaries.Remove(record);
                    }
                    dbContext.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For each output of the template, counts its rows and writes a summary only when the
        /// count is above zero and the output ID resolves to a positive value. It then builds that
        /// output's field audit rows. Errors are rethrown, so a failure stops the remaining
        /// outputs, while summaries saved earlier stay in the database.
        /// </summary>
        public void AuditDataflowInstance(ProcessInstance.DataflowInstance dataflowInstance)
        {
            try
            {
                using (ClientAuditContext dbContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(LoggingDatabaseConnection))
                {
                    foreach (var output in dataflowInstance.DataflowTemplate.ProcessOutputs)
                    {
                        // The count is asked for with a single DataflowInput built from this
                        // output's ID and sample name, and with an empty metadata input list.
                        long outputCount = dataflowInstance.GetOutputCount(new ObservableCollection<Resonance.Process.Interactions.Workflow.DataflowInput> { new Resonance.Process.Interactions.Workflow.DataflowInput { InputID = output.OutputID, InputName = output.SampleName } } , new ObservableCollection<Resonance.Process.Interactions.Workflow.MetadataInput> {});
                        if(outputCount > 0)
                        {

                            // The ID stored in the summary is looked up by sample name. It can
                            // differ from output.OutputID, which was used for the count.
                            long outputID = dataflowInstance.GetOutputID(output.SampleName);

                            if (outputID > 0)
                            {
                                // The resolution table and key come from the output block's
                                // resolution level. If the block does not implement IBlockDataflow
                                // the cast throws, and the exception reaches the rethrow below.
                                var summaryRecord = new DataflowAuditSummary
                                {
                                    DataflowInstanceID = dataflowInstance.InstanceID,
                                    OutputID = outputID,
                                    OutputName = output.SampleName,
                                    OutputCount = outputCount,
                                    WorkflowAssociationInstanceID = dataflowInstance.WorkflowAssociationInstanceID,
                                    ExecutionDate = dataflowInstance.InitialisedTimeStamp,
                                    ResolutionTable = ((IBlockDataflow)output.ProcessBlock).GetBlockResolutionLevel().DefaultTable.TableName,
                                    ResolutionKey = ((IBlockDataflow)output.ProcessBlock).GetBlockResolutionLevel().ResolutionKey.ColumnName
                                };
                                dbContext.DataflowAuditSummaries.Add(summaryRecord);
                                // Saved for each output rather than once at the end, so the
                                // summary is already stored before its field rows are bulk copied
                                // on a separate connection.
                                dbContext.SaveChanges();

                                BuildFieldTable(dataflowInstance.InstanceID, outputID, dataflowInstance.DataflowTemplate.OutputDefinition, output);
                            }
                        }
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
        /// Builds and writes the field audit rows for one output. Rules are gathered in order: the
        /// template's global contact rule first, then the rules found by walking upstream from the
        /// output. Each rule is then flattened into rows, and all rows go to the server in one bulk
        /// copy.
        /// </summary>
        private void BuildFieldTable(int dataflowInstanceID, long outputID, DataflowTemplateDefinition definition, IBlockOutput output)
        {
            try
            {

                List<SelectionRule> rules = new List<SelectionRule>(); 
                 
                //start by determining any globalRule
                if (definition.GlobalContactRule != null && definition.GlobalContactRule.IsSQLRule)
                { 
                    // The global rule is used only when both database IDs are set and equal; if
                    // either is null, it is skipped.
                    if (definition.GlobalContactRule.DatabaseID != null && definition.ResolutionLevel.DatabaseID != null)
                    {
                        if (definition.GlobalContactRule.DatabaseID.Value == definition.ResolutionLevel.DatabaseID.Value)
                        {
                            rules.Add(definition.GlobalContactRule.GetSelectionRule());
                        }
                    }
                }
                // With no column mappings, SqlBulkCopy matches source and destination columns by
                // position, so the order of the columns added here must match the order of the
                // columns in the DataflowAuditFields table.
                DataTable tableFieldAudit = new DataTable("DataflowAuditFields");
                tableFieldAudit.Columns.Add("ID", typeof(long));
                tableFieldAudit.Columns.Add("OutputID", typeof(long));
                tableFieldAudit.Columns.Add("TableName", typeof(string));
                tableFieldAudit.Columns.Add("ColumnName", typeof(string));
                tableFieldAudit.Columns.Add("Operator", typeof(string));
                tableFieldAudit.Columns.Add("Values", typeof(string));
                tableFieldAudit.Columns.Add("DataflowInstanceID", typeof(long));

                // Besides adding rules to the list, BuildRuleList can write rows directly for cell
                // list dimension values, so those rows come before the rows produced from the
                // collected rules.
                BuildRuleList(output, rules, tableFieldAudit, outputID, dataflowInstanceID);                

                // Rules are flattened in list order, so the global rule's rows come first,
                // followed by the rules in the order the upstream walk found them.
                foreach (var rule in rules)
                {
                    BuildCriteriaList(rule, tableFieldAudit, outputID, dataflowInstanceID);                    
                }

                // The bulk copy opens its own connection, so these rows are not written in the
                // same transaction as the summary saved by the caller. A table with no rows is
                // still passed to WriteToServer.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(LoggingDatabaseConnection))
                {
                    bulkCopy.DestinationTableName = "DataflowAuditFields";
                    // Write from the source to the destination.
                    bulkCopy.WriteToServer(tableFieldAudit);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
         
        

        
        /// <summary>
        /// Recursively collects the rules that decide which records reach this output. It looks at
        /// the output's split rule filter, a single-rule filter block, suppressions in the audience
        /// database, matching outputs of an embedded dataflow, or the cell's dimension values. It
        /// then moves on to the block's own input. An output with no ProcessBlock adds nothing.
        /// </summary>
        private void BuildRuleList(IBlockOutput activityInput, List<SelectionRule> rules, DataTable tableFieldAudit, long outputID, int dataflowInstanceID)
        {
            try
            {
                if (activityInput.ProcessBlock != null)
                {
                    // The split rule test is on the output itself and takes priority over the
                    // block type tests. The upstream walk below still runs afterwards.
                    if (activityInput is BlockOutputSplitRule splitRule)
                    {
                        if (splitRule.Filter is SelectionRules.SelectionRule)
                        {
                            rules.Add(splitRule.Filter as SelectionRule);
                        }
                    }
                    else if (activityInput.ProcessBlock is BlockFilter blockFilter && !blockFilter.IsMultiRuleBlock)
                    {
                        // A filter block with IsMultiRuleBlock set fails the branch condition,
                        // falls through the later type tests and contributes no rule; only the
                        // upstream walk continues from it.
                        if (blockFilter.Filter != null && blockFilter.Filter is SelectionRule)
                        {
                            rules.Add((SelectionRule)blockFilter.Filter);
                        }
                    }
                    else if (activityInput.ProcessBlock is BlockSuppressions suppressionsBlock)
                    {
                        foreach(var item in suppressionsBlock.Suppressions)
                        {
                            if(item.SuppressionRule != null && item.SuppressionRule.IsSQLRule)
                            {
                                // Only SQL suppression rules whose DatabaseID equals the block's
                                // audience database are added. Rules with a null DatabaseID or a
                                // different database are skipped.
                                if (item.SuppressionRule.DatabaseID != null && item.SuppressionRule.DatabaseID.Value == suppressionsBlock.AudienceDatabaseID)
                                {
                                    rules.Add(item.SuppressionRule.GetSelectionRule());
                                }
                            }
                        }
                    }
                    else if (activityInput.ProcessBlock is BlockEmbeddedDataflow embeddedDataflow)
                    {
                        // In EndSamples mode only the first embedded output with the same sample
                        // name is followed. In the other mode, every embedded output whose
                        // metadata item, named by SampleDefintionMeta, equals this sample name as
                        // a string is followed, so several outputs can contribute.
                        if (embeddedDataflow.SampleDefinitionMode == BlockEmbeddedDataflow.eSampleMode.EndSamples)
                        {
                            if(embeddedDataflow.EmbeddedDataflow != null)
                            {
                                IBlockOutput? output = embeddedDataflow.EmbeddedDataflow.ProcessOutputs.Where(oPut => oPut.SampleName == activityInput.SampleName).FirstOrDefault();
                                if (output != null)
                                {
                                    // Recursing into the embedded output carries the walk through
                                    // the embedded dataflow's own chain of blocks.
                                    BuildRuleList(output, rules, tableFieldAudit, outputID, dataflowInstanceID);
                                }
                            }                           
                        }
                        else if(embeddedDataflow.EmbeddedDataflow != null && embeddedDataflow.SampleDefintionMeta != null)
                        {
                            foreach (IBlockOutput output in embeddedDataflow.EmbeddedDataflow.ProcessOutputs)
                            {
                                Resonance.Interactions.IMetaItem metaItem = output.MetaData.Item(embeddedDataflow.SampleDefintionMeta.Name);
                                if (metaItem != null && metaItem.Value != null && metaItem.Value.ToString() == activityInput.SampleName)
                                {
                                    BuildRuleList(output, rules, tableFieldAudit, outputID, dataflowInstanceID);
                                }
                            }
                        }
                    }
                    else if (activityInput.ProcessBlock is BlockCellList blockCellList)
                    {
                        // The cell is found by matching its ID to this output's ID. If no cell
                        // matches, the block adds nothing, but the upstream walk still runs.
                        CellListTemplate celllist = blockCellList.CellTemplate;
                        var cell = celllist.Cells.Where(cl => cl.ID == activityInput.OutputID).FirstOrDefault();
                        if (cell != null)
                        {
                            foreach (CellCodeDimensionValue dv in cell.DimensionValues)
                            {
                                if (dv.Dimension is CellCodeDimensionMetadata)
                                {
                                    if (cell.CellTemplate.InputDataflow != null)
                                    {
                                        var meta = dv.Dimension as CellCodeDimensionMetadata;
                                        foreach (IBlockOutput oPut in celllist.InputDataflow.ProcessOutputs)
                                        {
                                            Resonance.Interactions.IMetaItem metaItem = oPut.MetaData.Item(meta.Name);
                                            if (metaItem != null)
                                            {
                                                // A match needs either both sides to be null (a null
                                                // metadata value and a present dimension constant
                                                // whose Value is null) or both sides to be non-null
                                                // with equal string forms. For example, "A" and "A"
                                                // match, but a null metadata value against a missing
                                                // dv.Value does not.
                                                if ((metaItem.Value == null && dv.Value != null && dv.Value.Value == null) || (metaItem.Value != null && dv.Value != null && dv.Value.Value != null && metaItem.Value.ToString() == dv.Value.Value.ToString()))
                                                {
                                                    BuildRuleList(oPut, rules, tableFieldAudit, outputID, dataflowInstanceID);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (dv.Dimension is CellCodeDimensionDataflowOutput)
                                {
                                    if (cell.CellTemplate.InputDataflow != null)
                                    {
                                        // Follows the first input dataflow output whose sample
                                        // name equals the dimension value's string form.
                                        IBlockOutput? sampleOutput = cell.CellTemplate.InputDataflow.ProcessOutputs.Where(oPut => dv.Value != null && oPut.SampleName == dv.Value.Value.ToString()).FirstOrDefault();
                                        if (sampleOutput != null)
                                        {
                                            BuildRuleList(sampleOutput, rules, tableFieldAudit, outputID, dataflowInstanceID);
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other dimension type is recorded directly as an
                                    // "EqualTo" row, with the dimension's attribute and the cell's
                                    // value for it.
                                    AddAttributeDetails(tableFieldAudit, dv.Dimension.GetAttribute(), "EqualTo", new List<Resonance.Attribute.AttributeConstant> { dv.Value }, outputID, dataflowInstanceID);
                                }
                            }
                        }
                                            
                    }
                    // The walk goes upstream only while the block has both a Parent and a
                    // BlockInput. A block without a Parent ends the walk even when it has an
                    // input.
                    if (activityInput.ProcessBlock.Parent != null && activityInput.ProcessBlock.BlockInput != null)
                    {
                        BuildRuleList(activityInput.ProcessBlock.BlockInput, rules, tableFieldAudit, outputID, dataflowInstanceID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown, so an error anywhere in the recursion aborts
                // BuildFieldTable for this output.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }




        /// <summary>
        /// Flattens a criterion tree into audit rows. Composite criteria recurse into each
        /// associated criterion, and each known leaf type is turned into an operator label and a
        /// list of values. Unrecognised types add nothing. Errors are logged and swallowed at each
        /// level, so a failing branch does not stop its sibling criteria.
        /// </summary>
        private void BuildCriteriaList(ICriterion criterion, DataTable tableFieldAudit, long outputID, int dataflowInstanceID)
        {
            try
            {                
                if (criterion is ICriteria allCriteria)
                {
                    //for each criterion in list
                    foreach (var assoc in allCriteria)
                    {
                        BuildCriteriaList(assoc.Criterion, tableFieldAudit, outputID, dataflowInstanceID);
                    }
                }
                else if (criterion is CriterionAttributeComparison comparisonCriterion)
                {
                    // A comparison with no comparison attribute adds no row.
                    if(comparisonCriterion.ComparisonAttribute != null)
                    {
                        // A constant comparand becomes the row's value. A field-to-field
                        // comparison instead writes two rows that both hold "[field]": the left
                        // attribute with the operator and the right attribute labelled
                        // "Comparison".
                        if(comparisonCriterion.ComparisonAttribute is Attribute.AttributeConstant)
                        {
                            AddAttributeDetails(tableFieldAudit, comparisonCriterion.Attribute, comparisonCriterion.Operator.ToString(), new List<Resonance.Attribute.AttributeConstant> { comparisonCriterion.ComparisonAttribute as Resonance.Attribute.AttributeConstant }, outputID, dataflowInstanceID);
                        }
                        else
                        {
                            //We want to add to fields side by side for a field comparison that has no constant
                            AddAttributeDetails(tableFieldAudit, comparisonCriterion.Attribute, comparisonCriterion.Operator.ToString(), new List<Resonance.Attribute.AttributeConstant> { new Attribute.AttributeConstant("[field]") }, outputID, dataflowInstanceID);
                            AddAttributeDetails(tableFieldAudit, comparisonCriterion.ComparisonAttribute, "Comparison", new List<Resonance.Attribute.AttributeConstant> { new Attribute.AttributeConstant("[field]") }, outputID, dataflowInstanceID);
                        }
                    }
                }
                else if (criterion is CriterionAttributeInList attributeInList)
                {
                    AddAttributeDetails(tableFieldAudit, attributeInList.Attribute, "In list", attributeInList.ConstantList, outputID, dataflowInstanceID);
                }
                else if (criterion is CriterionAttributeInRange criterionAttributeInRange)
                {
                    // A range is recorded with the "In list" label and holds only the bounds that
                    // are constants. For example, with Lower as constant 10 and Higher as another
                    // attribute, Values is "10".
                    List<Attribute.AttributeConstant> list = new List<Attribute.AttributeConstant>();
                    if (criterionAttributeInRange.Lower is Attribute.AttributeConstant)
                    {
                        list.Add(criterionAttributeInRange.Lower as Attribute.AttributeConstant);
                    }
                    if (criterionAttributeInRange.Higher is Attribute.AttributeConstant)
                    {
                        list.Add(criterionAttributeInRange.Higher as Attribute.AttributeConstant);
                    }
                    AddAttributeDetails(tableFieldAudit, criterionAttributeInRange.Attribute, "In list", list, outputID, dataflowInstanceID);
                }
                else if (criterion is CriterionRelativeDateRange criterionRelativeDateRange)
                {
                    // No values are passed, so the Values column for a relative date range is an
                    // empty string.
                    AddAttributeDetails(tableFieldAudit, criterionRelativeDateRange.Attribute, "In list", new List<Attribute.AttributeConstant>(), outputID, dataflowInstanceID);
                }
                else if (criterion is CriterionDateComparison criterionDateComparison)
                {
                    if (criterionDateComparison.ComparisonAttribute == null)
                    {
                        // A date comparison without a comparand writes a row with the operator and
                        // an empty Values column.
                        AddAttributeDetails(tableFieldAudit, criterionDateComparison.Attribute, criterionDateComparison.Operator.ToString(), new List<Resonance.Attribute.AttributeConstant>(), outputID, dataflowInstanceID);
                    }
                    else
                    {
                        //We want to add to fields side by side for a field comparison that has no constant
                        if (criterionDateComparison.ComparisonAttribute is Attribute.AttributeConstant)
                        {
                            AddAttributeDetails(tableFieldAudit, criterionDateComparison.Attribute, criterionDateComparison.Operator.ToString(), new List<Resonance.Attribute.AttributeConstant> { criterionDateComparison.ComparisonAttribute as Resonance.Attribute.AttributeConstant }, outputID, dataflowInstanceID);
                        }
                        else
                        {                            
                            AddAttributeDetails(tableFieldAudit, criterionDateComparison.Attribute, criterionDateComparison.Operator.ToString(), new List<Resonance.Attribute.AttributeConstant> { new Attribute.AttributeConstant("[field]") }, outputID, dataflowInstanceID);
                            AddAttributeDetails(tableFieldAudit, criterionDateComparison.ComparisonAttribute, "Comparison", new List<Resonance.Attribute.AttributeConstant> { new Attribute.AttributeConstant("[field]") }, outputID, dataflowInstanceID);
                        }
                    }
                    
                }
                else if (criterion is CriterionNullSelection nullSelection)
                {
                    // "[null]" is the same text AddAttributeDetails writes for a constant whose
                    // Value is null, so both forms read alike in the audit.
                    AddAttributeDetails(tableFieldAudit, nullSelection.Attribute, "Null comparison", new List<Attribute.AttributeConstant> { new Attribute.AttributeConstant("[null]") }, outputID, dataflowInstanceID);
                }
                else if (criterion is CriterionStringSearch criterionStringSearch)
                {
                    // The search string is recorded as the only value.
                    AddAttributeDetails(tableFieldAudit, criterionStringSearch.Attribute, "String search", new List<Attribute.AttributeConstant> { new Attribute.AttributeConstant(criterionStringSearch.SearchString) }, outputID, dataflowInstanceID);
                }
                else if (criterion is CriterionExists exists)
                {
                    // The exists attribute is recorded with an empty Values column; its row holds
                    // only the table name.
                    AddAttributeDetails(tableFieldAudit, exists.AttributeExists, "Exists in table", new List<AttributeConstant>(), outputID, dataflowInstanceID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            
        }



        /// <summary>
        /// Adds at most one row for this attribute, plus rows for any nested parts: an aggregate's
        /// filter, a flag's rule, a function's arguments or a band's reference attribute. Null
        /// attributes and constants add nothing. Errors are logged and swallowed, and the row is
        /// then dropped.
        /// </summary>
        private void AddAttributeDetails(DataTable tableFieldAudit, IAttribute attribute, string operatorString, List<Attribute.AttributeConstant> values, long outputID, int dataflowInstanceID)
        {
            try
            {
                if(attribute == null)
                {
                    return;
                }
                //Don't audit a constant, only need to audit Table/Fields and Aggregations such as aggregation, function or flags
                if(attribute is Attribute.AttributeConstant)
                {
                    return;
                }
                DataRow tableRow = tableFieldAudit.NewRow();
                // Every row carries 0 as its ID.
                tableRow["ID"] = 0;
                tableRow["OutputID"] = outputID;
                tableRow["DataflowInstanceID"] = dataflowInstanceID;
                tableRow["Operator"] = operatorString;

                // An aggregate records only its table, with the operator suffixed. Its filter's
                // rows are added through BuildCriteriaList before this row, which is appended at
                // the end, so they come first in the table.
                if (attribute is Resonance.Attribute.AttributeAggregate aggregate)
                {
                    if (aggregate.TableToAggregate == null)
                    {
                        return;
                    }
                    tableRow["TableName"] = aggregate.TableToAggregate.TableName;
                    tableRow["Operator"] = operatorString + " - aggregation";
                    if (aggregate.Filter != null && aggregate.Filter.IsSQLRule)
                    { 
                        BuildCriteriaList(aggregate.Filter.GetSelectionRule(), tableFieldAudit, outputID, dataflowInstanceID); 
                    }
                }
                else if (attribute is Resonance.Attribute.AttributeColumn attributeColumn)
                {
                    // A column attribute is the only kind that fills ColumnName; for every other
                    // kind ColumnName stays DBNull.
                    if(attributeColumn.Column == null)
                    {
                        return;
                    }
                    tableRow["TableName"] = attributeColumn.Column.TableName;
                    tableRow["ColumnName"] = attributeColumn.Column.ColumnName;
                }
                else if (attribute is Resonance.Attribute.AttributeExists attributeExists)
                {
                    if (attributeExists.ExistsInTable == null)
                    {
                        return;
                    }
                    tableRow["TableName"] = attributeExists.ExistsInTable.TableName;
                }
                else if (attribute is Resonance.Attribute.AttributeFlag attributeFlag)
                {
                    // A flag adds no row of its own, only the rows for its SQL rule's criteria,
                    // because of the return below.
                    if (attributeFlag.FlagRule != null && attributeFlag.FlagRule.IsSQLRule)
                    {
                        BuildCriteriaList(attributeFlag.FlagRule.GetSelectionRule(), tableFieldAudit, outputID, dataflowInstanceID);
                    }
                    return;
                }
                else if (attribute is Resonance.Attribute.AttributeRawSQL attributeRawSQL)
                {
                    tableRow["TableName"] = attributeRawSQL.DatabaseTable.TableName;
                }
                else if (attribute is Resonance.Attribute.AttributeFunction function)
                {
                    if (function.DatabaseTable == null)
                    {
                        return;
                    }
                    tableRow["TableName"] = function.DatabaseTable.TableName;
                    tableRow["Operator"] = operatorString + " - function";
                    if (function.AttributeList != null)
                    {
                        // Each non-constant argument gets its own "argument" row with empty
                        // values. These rows come before the function's own row.
                        foreach (var selectAttribute in function.AttributeList)
                        {
                            if (selectAttribute != null)
                            {
                                if (!(selectAttribute is Resonance.Attribute.AttributeConstant))
                                {
                                    AddAttributeDetails(tableFieldAudit, selectAttribute, "argument", new List<Attribute.AttributeConstant>(), outputID, dataflowInstanceID);
                                }
                            }
                        }
                    }
                }
                else if (attribute is Resonance.Attribute.AttributeBands bands)
                {
                    //As the band itself is not of interest we need to add the reference attribute
                    if (bands.DatabaseTable == null)
                    {
                        return;
                    }
                    tableRow["TableName"] = bands.DatabaseTable.TableName;
                    tableRow["Operator"] = operatorString + " - band";
                    // The band's own row holds its table. Its reference attribute is recorded as a
                    // separate "Banding attribute" row, which is added before the band row.
                    AddAttributeDetails(tableFieldAudit, bands.Attribute, "Banding attribute", new List<Attribute.AttributeConstant>(), outputID, dataflowInstanceID);
                }                

                // Values are joined with "|", and a constant with a null Value is written as
                // "[null]". For example, 1, null and "X" give "1|[null]|X", and an empty list
                // gives "".
                StringBuilder strConstantValue = new StringBuilder(128);
                foreach (var value in values)
                {
                    if (strConstantValue.Length > 0)
                    {
                        strConstantValue.Append("|");
                    }
                    if (value.Value == null)
                    {
                        strConstantValue.Append("[null]");
                    }
                    else
                    {
                        strConstantValue.Append(value.Value);
                    }
                }

                tableRow["Values"] = strConstantValue.ToString();

                // Rows are added only here, so any early return above leaves no row for this
                // attribute, though rows for nested parts may already have been added.
                tableFieldAudit.Rows.Add(tableRow);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

    }
}

/*
 * Prepares and tears down one audience run of a dataflow. Initalise_RunParameters decides from the
 * campaign fields and source table whether rows need deduplicating and which column, if any, is a
 * unique ID. PlayFirstBlock first calls ValidateUseSandboxData, which may adopt the contact table
 * and block instances of the latest completed sandbox run instead of running the first block. The
 * clearing methods only append drop or delete statements to a caller's query list;
 * OnInteractionComplete is the one that executes them. GenerateSampleCounts groups this instance's
 * contact rows by output into a result set, and may add outputs from earlier runs, iteration
 * history and metadata summaries.
 */
using System;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Web.Shared;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Resources;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels;
using PelneRex.Shared;




namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public partial class DataflowInstance : AudienceInstanceBase
    {
        /// <summary>
        /// Initalise the interaction parameters.
        /// </summary>
        private void Initalise_RunParameters()
        {
            // Each method here uses the same pattern: log the exception as "Business Error"
            // through LoggerHelper, then rethrow so the caller still sees the failure.
            try
            {
                AttributeGroup attributes = GetCampaignFieldList();

                // create variables for the current audience
                this.AttributesCreateDuplicates = attributes.AreDuplicateValuesCreated(this.QueryGenerator.JoinList);

                DatabaseColumn resKey = DataflowTemplate.DefaultResolutionLevel.ResolutionKey;
                DatabaseTable primaryTable = DataflowTemplate.SourceTable;
                string currentPrimaryKey = primaryTable.PrimaryKey;

                // Dedupe is needed when attributes create duplicates or when the source table's
                // primary key is not the resolution key column. For example, primary key "OrderID"
                // with resolution key "CustomerID" gives true. The string comparison is exact and
                // case-sensitive, and a null primary key also counts as different.
                if ((AttributesCreateDuplicates) || (currentPrimaryKey != resKey.ColumnName))
                {
                    DedupeRequired = true;
                }
                else
                {
                    DedupeRequired = false;
                }




                // Reset first so UniqueID stays empty unless every condition below holds.
                UniqueID = "";
                if ((currentPrimaryKey != "") && (currentPrimaryKey != null))
                {
                    DatabaseColumn? PrimaryKeyCol = primaryTable.GetColumn(currentPrimaryKey);
                    AttributeColumn PrimaryKeyAttribukte = new AttributeColumn(currentPrimaryKey, PrimaryKeyCol);
                    // The primary key becomes the unique ID only when the output attribute group
                    // already contains it and the attributes cannot create duplicates; otherwise
                    // it would not identify one output row.
                    if (DataflowTemplate.OutputDefinition.OutputAttributeGroup.ContainsAtrribute(PrimaryKeyAttribukte, this.QueryGenerator, false) && (!AttributesCreateDuplicates))
                    {
                        UniqueID = currentPrimaryKey;
                    }

                }

                // Runs after DedupeRequired and UniqueID have been set for this run.
                SetSampleTreeTopNode();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called when the audience is being played, assignes first block
        /// </summary>
        protected override void PlayFirstBlock()
        {
            try
            {
                // ValidateUseSandboxData may turn UseSandboxData off, set SandboxImportTable and
                // replace BlockInstances. Both conditions must still hold to skip the normal first
                // block; if the sandbox import failed after the table was set, UseSandboxData is
                // false and the base path runs.
                ValidateUseSandboxData();
                if (UseSandboxData && SandboxImportTable != null)
                {
                    // When using sandbox data we import from the results of the last test instance.
                    // there is nothing more to do here.
                    return;
                }

                base.PlayFirstBlock();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void ValidateUseSandboxData()
        {
            try
            {
                // Sandbox reuse is only tried for audiences that are not embedded-only and do not
                // inherit dataflow outputs; any other case drops through to the final reset of
                // UseSandboxData.
                if (UseSandboxData && !DataflowTemplate.IsEmbeddedAudienceOnly && !InheritDataflowOutputs)
                {
                    using (ClientOpsContext client = ContextHelper.GetClientOpsContext(ConnectionStrings.OperationDatabase))
                    {
                        // Picks the most recently triggered sandbox run of the same process and
                        // workflow association whose status is Completed, or null if there is
                        // none.
                        op_DataWorkflow? lastTestedWorkflowInstance = client.DataWorkflows
                            .Where(d => d.ProcessAssociationID == this.ProcessAssociationID
                                && d.WorkflowAssociationID == this.WorkflowAssociationID
                                && d.DynamicStatus == WorkflowInstanceStatus.Completed.ToString()
                                && d.IsSandBox == true)
                            .OrderByDescending(d => d.TriggeredTimestamp)
                            .FirstOrDefault();
                        if (lastTestedWorkflowInstance == null)
                        {
                            LogCurrentActivity("No completed test instance found, running from start");
                            UseSandboxData = false;
                            return;
                        }

                        // The stored workflow record is turned back into a process instance; only
                        // a DataflowInstance has a contact table to import from.
                        var testWorkflowInstance = WorkflowHelper.GetProcessInstance(lastTestedWorkflowInstance);
                        if (testWorkflowInstance is DataflowInstance instance)
                        {
                            // Takes the test run's contact table as the import source. On the null
                            // branch the property is left null, so PlayFirstBlock will not treat
                            // sandbox data as ready.
                            SandboxImportTable = instance.ContactTable;
                            if (SandboxImportTable is null)
                            {
                                LogCurrentActivity("No completed test audience database table found, running from start");
                                UseSandboxData = false;
                                return;
                            }
                            else
                            {
                                try
                                {
                                    // set the primary key if the resolution key column exists
                                    if (string.IsNullOrWhiteSpace(SandboxImportTable.PrimaryKey)
                                        && SandboxImportTable.GetColumn(DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName) is not null)
                                    {
                                        // A primary key is assigned only when the table has none
                                        // and it actually contains the default resolution key
                                        // column; an existing key is never overwritten.
                                        SandboxImportTable.PrimaryKey = DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName;
                                    }
                                    // The row count is read with a no-lock count query over an
                                    // unfiltered selection of the test table, so it counts every
                                    // row. It also proves the table can be queried: a failure here
                                    // falls back to running from start.
                                    var testCount = this.MainDatabase.GetCount(
                                        this.QueryGenerator.GetCountQueryString(
                                            SandboxImportTable.GetAsEmptySelection("test results"),
                                            applyNoLock: true));
                                    LogCurrentActivity($"Audience is importing {testCount} rows from test results table {SandboxImportTable.TableName}");
                                    // The current block instances are discarded and the test run's
                                    // ones are re-parented to this instance, so later steps see
                                    // the test run's block state as their own.
                                    BlockInstances.Clear(); // block instances are taken over from the test instance
                                    foreach (var blockInstance in testWorkflowInstance.BlockInstances)
                                    {
                                        blockInstance.ProcessInstance = this;
                                        BlockInstances.Add(blockInstance);
                                    }
                                    // Returns before the final reset below, which is the only path
                                    // that leaves UseSandboxData true.
                                    return;
                                }
                                catch (Exception e)
                                {
                                    // The exception is swallowed and only its message is logged;
                                    // the run continues from start instead of failing.
                                    LogCurrentActivity("Error getting count of records in the test table. Running audience from start. " + e.Message);
                                    UseSandboxData = false;
                                    return;
                                }
                            }

                        }
                        else
                        {
                            LogCurrentActivity("No completed audience test instance found, running from start");
                            UseSandboxData = false;
                        }
                    }

                }
                // Reached when the guard at the top fails, or when the test instance was not a
                // dataflow; either way sandbox data is not used.
                UseSandboxData = false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Is a duplicate source value added to the from which this block is based
        /// </summary>
        public bool AttributesCreateDuplicates { get; set; }

        #region Interface methods
        /// <summary>
        /// Get the instance table of a specific block.
        /// </summary>
        public string GetInstanceTableName(Guid ProcessID)
        {
            try
            {
                // Returns the first block instance whose ProcessBlock ID matches and whose output
                // table name is non-empty; a matching block with no table is skipped, and the
                // search goes on.
                foreach (IBlockInstanceDataflow BI in this.BlockInstances)
                {
                    if (BI.ProcessBlock.ID == ProcessID)
                    {
                        if ((BI.OutputTableName != null) && (BI.OutputTableName.Length > 0))
                        {
                            return BI.OutputTableName;
                        }
                    }
                }
                // An empty string, not null, means no block with that ID has an output table.
                return "";
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Clearing audience history

        /// <summary>
        /// Get a query to the meta data table, but with the column names converted to values, and the table name filtered by the real names.
        /// </summary>
        /// <returns></returns>
        private DatabaseTable GetVirtualMetaTable()
        {
            try
            {
                // The metadata table description is built by CampaignOutputHelper from the
                // metadata table name, the output definition and the write schema. The delete and
                // count queries below are built against it.
                var virtualTable = CampaignOutputHelper.GetMetaTable(
                    MetaDataTable.TableName,
                    DataflowTemplate.OutputDefinition,
                    QueryGenerator.WriteSchema,
                    QueryGenerator);
                // The sample ID field is set as the primary key of the returned table.
                virtualTable.PrimaryKey = this.DataflowTemplate.OutputDefinition.SampleIDField;
                return virtualTable;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the distinct sample names recorded in the metadata table for this instance. It
        /// groups the metadata rows by sample name, filtered to this InstanceID, and keeps the
        /// first column of each result row. Null or blank names are dropped, and a null result or
        /// one with no columns gives an empty list.
        /// </summary>
        private List<string> GetOfferHistoryMetaCount()
        {
            try
            {
                DatabaseTable virtualTable = GetVirtualMetaTable();
                AttributeGroup virtualFieldList = virtualTable.GetAsAttributeGroup("");
                SelectionRule filter = virtualTable.GetAsEmptySelection("Metadata Filter");
                // Both casts assume the output definition's process ID and sample name fields
                // exist in the metadata table as plain columns.
                AttributeColumn processId = (AttributeColumn)virtualFieldList.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField);
                AttributeColumn sampleName = (AttributeColumn)virtualFieldList.Item(this.DataflowTemplate.OutputDefinition.SampleNameField);

                // Filter on the process ID column equal to this InstanceID as a string, so only
                // rows written by this instance are counted.
                CriterionAttributeComparison criterion = new CriterionAttributeComparison(
                            processId, new AttributeConstant("", this.InstanceID.ToString()), CriterionOperator.EqualTo);

                filter.AddCriterion(criterion);

                string query = this.QueryGenerator.GetQueryString_GetCountGroupBy(
                    new List<IAttribute> { sampleName },
                    filter,
                    true);

                DataTable results = MainDatabase.GetDatatable(query);
                var list = new List<string>();

                if (results != null && results.Columns.Count > 0)
                {
                    foreach (DataRow row in results.Rows)
                    {
                        if (!DBNull.Value.Equals(row[0]))
                        {
                            string valueLabel = row[0].ToString();
                            if (!string.IsNullOrWhiteSpace(valueLabel))
                            {
                                list.Add(valueLabel);
                            }
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Add the queries to clear the meta data tables if needed
        /// </summary>
        public void ClearContactHistory(List<string> Queries, bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // The contact table drop is skipped only for a TestAudienceDataflow request; when
                // no request is set it is still dropped.
                if (this.CurrentRequest.HasValue == false || this.CurrentRequest != ExecutionRequest.TestAudienceDataflow)
                {
                    ClearDataflowData(ref Queries);
                }

                // Metadata rows are deleted when a metadata table exists and either all history is
                // being cleared or this is the first iteration and wave 1 or less. With
                // tidyUpCurrentInstancesOnly true and IterationNumber 2, nothing is deleted from
                // the metadata.
                if (MetaDataTable is not null && (!tidyUpCurrentInstancesOnly || (IterationNumber == 1 && Wave <= 1)))
                {
                    var virtualTable = GetVirtualMetaTable();
                    var virtualFieldList = virtualTable.GetAsAttributeGroup("");
                    var filter = virtualTable.GetAsEmptySelection("Metadata Filter");
                    // Same InstanceID filter as GetOfferHistoryMetaCount, so the delete only
                    // touches metadata rows of this instance.
                    CriterionAttributeComparison criterion = new CriterionAttributeComparison(
                                (AttributeColumn)virtualFieldList.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField),
                        new AttributeConstant("", this.InstanceID.ToString()), CriterionOperator.EqualTo);
                    filter.AddCriterion(criterion);
                    // The delete is only appended to Queries; executing the list is left to the
                    // caller.
                    Queries.Add(
                        this.QueryGenerator.GetQueryString_DeleteRows(virtualTable, filter));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike ClearContactHistory, the contact table is emptied rather than dropped, and the
        /// metadata rows of this instance are deleted whenever a metadata table exists, with no
        /// request, iteration or wave check.
        /// </summary>
        public void ClearContactHistory_RemoveRowsOnly(ref List<string> Queries)
        {
            try
            {
                ClearDataflowData_RemoveRowsOnly(ref Queries);

                if (MetaDataTable != null)
                {
                    var virtualTable = GetVirtualMetaTable();
                    var virtualFieldList = virtualTable.GetAsAttributeGroup("");
                    var filter = virtualTable.GetAsEmptySelection("Metadata Filter");
                    CriterionAttributeComparison criterion = new CriterionAttributeComparison(
                                (AttributeColumn)virtualFieldList.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField),
                        new AttributeConstant("", this.InstanceID.ToString()), CriterionOperator.EqualTo);
                    filter.AddCriterion(criterion);
                    Queries.Add(
                        this.QueryGenerator.GetQueryString_DeleteRows(virtualTable, filter));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion Clearing audience history


        /// <summary>
        /// Called by the workflow instance when the current wave and interaction is complete for this instance.
        /// This will tidy up any remaining blocks from the interaction, and cleanup the node objects, custom object etc if any exist.
        /// </summary>
        public override void OnInteractionComplete()
        {
            try
            {
                // Queries are collected first and run together at the end: the contact table drop
                // comes first, then whatever each channel-execution action appends.
                List<string> Queries = new List<string>();
                ClearDataflowData(ref Queries);

                // allow the actions to add to the clean up queries
                foreach (IActionInstance AI in ActionInstances)
                {
                    // Only actions that implement IActionInstanceChannelExecution get to add
                    // cleanup queries; other actions are ignored.
                    if (AI is IActionInstanceChannelExecution)
                    {
                        ((AI as IActionInstanceChannelExecution)).OnInteractionComplete(Queries);
                    }
                }

                // The whole list goes to DatabaseAccess.Execute in one call; the list may be empty
                // when there is no contact table or sandbox data is preserved.
                this.DatabaseObjects.DatabaseAccess.Execute(Queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Generate a list of queries to delete the sample and data tables
        /// </summary>
        public void ClearDataflowData(ref List<string> Queries)
        {
            try
            {
                // Nothing is added when no contact table was created, or when sandbox data is
                // being preserved so a later run can import it.
                if (this.ContactTable == null || PreserveSandboxData)
                {
                    return;
                }

                // The query generator receives the caller's list together with the write schema
                // and contact table name, and puts the drop statements for the contact table into
                // it.
                QueryGenerator.GetQueryStrings_DropTable(Queries, QueryGenerator.WriteSchema, this.ContactTable.TableName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public void ClearDataflowData_RemoveRowsOnly(ref List<string> Queries)
        {
            try
            {
                if (this.ContactTable == null)
                {
                    return;
                }

                // A selection with no criteria added, so the generated delete is not limited to
                // any instance or sample.
                var Filter = this.ContactTable.GetAsEmptySelection("Campaign Filter");
                Queries.Add(this.QueryGenerator.GetQueryString_DeleteRows(this.ContactTable, Filter));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Builds the report named reportName, one row per output with its contact count, plus
        /// "Output ID" and "Block ID" columns. Counts come from the contact table rows tagged with
        /// this InstanceID. Inherited runs take block IDs and metadata from the parent's completed
        /// instance. Otherwise rows follow the template's end outputs, and later iterations or
        /// waves add outputs from earlier runs, iteration history and metadata summaries. The SQL
        /// logging context is reset in the finally block even on failure.
        /// </summary>
        protected override ResultSet GenerateSampleCounts(string reportName, bool useInheritedCounts)
        {
            try
            {
                SetSQLLoggingContext("Get audience results");

                DataflowTemplate templateDataflow = (DataflowTemplate)this.Process;

                // ContactTable is used without a null check here, so this method expects the
                // contact table to exist.
                AttributeGroup attributeGroup = ContactTable.GetAsAttributeGroup(DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName);
                SelectionRule segmentToProcess = ContactTable.GetAsEmptySelection("Campaign Filter");
                AttributeColumn processId = (AttributeColumn)attributeGroup.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField);
                CriterionAttributeComparison criterion = new CriterionAttributeComparison(
                            processId, new AttributeConstant("", this.InstanceID.ToString()), CriterionOperator.EqualTo);
                segmentToProcess.AddCriterion(criterion);


                List<IAttribute> attributes = new List<IAttribute>();
                // Grouping by sample name then sample ID makes the query result columns name, ID
                // and count, in that order; the code below reads them by position 0, 1 and 2.
                attributes.Add(attributeGroup.Item(DataflowTemplate.OutputDefinition.SampleNameField));
                attributes.Add(attributeGroup.Item(DataflowTemplate.OutputDefinition.SampleIDField));

                string query = QueryGenerator.GetQueryString_GetCountGroupBy(attributes, segmentToProcess, true);

                DataTable resultsOutput = MainDatabase.GetDatatable(query);

                // Renaming the first two columns lets DataTable.Select below filter by "Output";
                // this assumes the query returned at least two columns.
                resultsOutput.Columns[0].ColumnName = "Output";
                resultsOutput.Columns[1].ColumnName = "OutputID";

                // Each row's additional values must be added in this column order: Output ID
                // first, then Block ID.
                ResultSet results = Results.AddResultSet(reportName, "Output", "Count");
                results.AdditionalColumns.Add("Output ID");
                results.AdditionalColumns.Add("Block ID");

                if (useInheritedCounts)
                {
                    IProcessInstance? parentInstance = null;
                    // Without an inherited output activity ID there is no parent, and every row
                    // gets an empty-GUID block ID.
                    if (this.InheritedDataflowOutputActivityID != null)
                    {
                        // This is a sub flowchart, even if we not using sandbox data, include it's output is calculated from the completed instance.
                        // we still need to check that it has actually been used.
                        parentInstance = WorkflowHelper.GetCompletedProcessInstance(
                                ConnectionStrings.OperationDatabase,
                                this.WorkflowAssociationInstanceID,
                                (Guid)this.InheritedDataflowOutputActivityID,
                                true);
                    }

                    // In the inherited case every database row becomes a result row in the order
                    // returned, including rows whose name is null (added with an empty name).
                    foreach (DataRow row in resultsOutput.Rows)
                    {
                        string outputName = string.Empty;
                        if (row[0] != DBNull.Value)
                        {
                            outputName = (string)row[0];
                        }
                        string outputID = string.Empty;
                        if (row[1] != DBNull.Value)
                        {
                            outputID = row[1].ToString();
                        }
                        // Column 2 is the count from the group-by query.
                        long value = Convert.ToInt64(row[2]);
                        ResultRow resultRow = results.AddRow(outputName, value);
                        if (!String.IsNullOrEmpty(outputID))
                        {
                            resultRow.AdditionalRowValues.Add(outputID);
                        }
                        else
                        {
                            // A missing output ID is written as "0" so the Block ID value stays in
                            // the second additional position.
                            resultRow.AdditionalRowValues.Add("0");
                        }


                        string blockId = Guid.Empty.ToString();
                        if (parentInstance != null)
                        {
                            var counts = parentInstance.Results.GetResultSet("Output counts");
                            if (counts != null)
                            {
                                // The parent's "Output counts" row is matched by output name, and
                                // its second additional value (index 1, the Block ID column) is
                                // reused. If the parent has no such row, the value is Guid.Empty.
                                var row2 = counts.GetRow(outputName);
                                if (row2 != null && row2.AdditionalRowValues.Count > 1)
                                {
                                    blockId = row2.AdditionalRowValues[1];
                                }
                            }
                        }
                        resultRow.AdditionalRowValues.Add(blockId);
                    }

                    // Add the meta data info
                    if (parentInstance is not null)
                    {
                        // The parent's metadata summary set is added to this instance's results as
                        // it is.
                        var metaResults = parentInstance.Results.GetResultSet("Metadata Summary");
                        if (metaResults is not null)
                        {
                            Results.Results.Add(metaResults);
                        }
                    }
                }
                else
                {
                    ObservableCollection<IBlockOutput> Outputs = new ObservableCollection<IBlockOutput>();
                    ((DataflowTemplate.IntialProcessBlock as IBlockDataflow)).GetEndOutputs(Outputs, null);

                    foreach (IBlockOutput output in Outputs)
                    {
                        long outputCount = 0;
                        // Only the first matching row is used. The sample name goes through
                        // ValidateStringConstant before it is placed inside the quoted Select
                        // expression.
                        DataRow[] rowsToGet = resultsOutput.Select(string.Format("Output = '{0}'", 
                            this.QueryGenerator.ValidateStringConstant(output.SampleName)));
                        if (rowsToGet.Length > 0)
                        {
                            // An end output with no contacts in this instance still gets a row,
                            // with count 0.
                            outputCount = Convert.ToInt64(rowsToGet[0][2]);
                        }

                        ResultRow resultOutputModel = results.AddRow(output.SampleName, outputCount);
                        if (rowsToGet.Length > 0  && rowsToGet[0][1] != DBNull.Value)
                        {
                            resultOutputModel.AdditionalRowValues.Add(rowsToGet[0][1].ToString());
                        }
                        else
                        {
                            resultOutputModel.AdditionalRowValues.Add("0");
                        }
                        // Here the Block ID column holds the output's own OutputID, not a block
                        // looked up from another instance.
                        resultOutputModel.AdditionalRowValues.Add(output.OutputID.ToString());

                    }

                    // add any additional outputs from the prior iterations with a count of 0
                    if (IterationNumber > 1 || Wave > 1)
                    {
                        // Errors in this whole section are logged but not rethrown, so the
                        // end-output counts above are still returned.
                        try
                        {
                            // get the completed dataflow instance, it may be the current instance we are testing
                            IProcessInstanceDataflow? LastCompletedInstance = this.GetCompletedAudienceInstance(null);

                            foreach (DataRow row in resultsOutput.Rows)
                            {
                                if (!DBNull.Value.Equals(row[0]) && !string.IsNullOrWhiteSpace(row[0].ToString()))
                                {
                                    string name = row[0].ToString();
                                    // if the output is not in the current iteration add it 
                                    if (!Outputs.Where(existing => existing.SampleName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Any())
                                    {
                                        long outputCount = Convert.ToInt64(row[2]);
                                        ResultRow resultOutputModel = results.AddRow(name, outputCount);
                                        if (row[1] != DBNull.Value)
                                        {
                                            resultOutputModel.AdditionalRowValues.Add(row[1].ToString());
                                        }
                                        else
                                        {
                                            resultOutputModel.AdditionalRowValues.Add("0");
                                        }

                                        // The block ID comes from the last completed instance's
                                        // "Output counts" row for the same name, falling back to
                                        // Guid.Empty when there is no instance, result set or row.
                                        if (LastCompletedInstance != null)
                                        {
                                            var blockCounts = LastCompletedInstance.Results.GetResultSet("Output counts");
                                            if (blockCounts != null)
                                            {
                                                var blockCountRow = blockCounts.GetRow(name);
                                                if (blockCountRow != null && blockCountRow.AdditionalRowValues.Count > 1)
                                                {
                                                    resultOutputModel.AdditionalRowValues.Add(blockCountRow.AdditionalRowValues[1]);
                                                }
                                                else
                                                {
                                                    resultOutputModel.AdditionalRowValues.Add(Guid.Empty.ToString());
                                                }
                                            }
                                            else
                                            {
                                                resultOutputModel.AdditionalRowValues.Add(Guid.Empty.ToString());
                                            }
                                        }
                                        else
                                        {
                                            resultOutputModel.AdditionalRowValues.Add(Guid.Empty.ToString());
                                        }
                                    }
                                }
                            }

                            //
                            // Process Iteration results
                            //
                            if (LastCompletedInstance?.Results != null && reportName == "Output counts")
                            {
                                ResultSet? lastCounts = LastCompletedInstance.Results.GetResultSet("Output counts");
                                if (lastCounts != null)
                                {
                                    // Both totals are sums over all rows: lastResult over the
                                    // completed instance's output counts, newResult over the rows
                                    // built above.
                                    long lastResult = lastCounts.Rows.Select(r => r.Value).Sum();
                                    long newResult = results.Rows.Select(r => r.Value).Sum();

                                    ResultSet? lastIterationResults = LastCompletedInstance.Results.GetResultSet("Iteration counts");
                                    ResultSet iterationResults = Results.AddResultSet("Iteration counts", "Iteration", "Count");

                                    int iterationNumber = 1;

                                    // With no earlier history, the completed instance becomes
                                    // iteration "1", with its total and start time.
                                    if (lastIterationResults == null || lastIterationResults.Rows.Count == 0)
                                    {
                                        ResultRow row = iterationResults.AddRow("1", lastResult);
                                        row.Total = lastResult;
                                        row.AddRowInformation("startDate", LastCompletedInstance.InitialisedTimeStamp.ToUniversalTime(), String.Empty);
                                    }
                                    else
                                    {
                                        // Rows are stored newest first, so the first row's label
                                        // is the latest iteration number. If it does not parse,
                                        // TryParse leaves iterationNumber at 0 and the new row is
                                        // labelled "1".
                                        int.TryParse(lastIterationResults.Rows[0].Label, out iterationNumber);
                                        // At most 49 earlier rows are kept, so with the new row
                                        // the set holds at most 50 iterations.
                                        iterationResults.Rows.AddRange(lastIterationResults.Rows.Take(49));
                                    }
                                    // The new iteration's value is the growth in total count,
                                    // floored at 0. For example, last total 1000 and new total
                                    // 1250 give 250, while a drop to 900 gives 0.
                                    long valueDifference = newResult - lastResult;
                                    if (valueDifference < 0)
                                    {
                                        valueDifference = 0;
                                    }

                                    // The new row is inserted at position 0 to keep newest first;
                                    // its Total holds the full current count, not the difference.
                                    ResultRow countRow = iterationResults.InsertRow((++iterationNumber).ToString(), valueDifference, 0);
                                    countRow.Total = newResult;
                                    countRow.AddRowInformation("startDate", this.InitialisedTimeStamp.ToUniversalTime(), String.Empty);
                                }
                            }

                            //
                            //  Copy Meta Data Summaries From Prior Runs
                            //
                            ResultSet? lastMetaSummary = LastCompletedInstance?.Results?.GetResultSet("Metadata Summary");
                            ResultSet? currentMetaSummary = Results.GetResultSet("Metadata Summary");
                            // Only runs when this instance already has a metadata summary; prior
                            // rows are merged into it, never replacing it.
                            if (lastMetaSummary != null && currentMetaSummary != null)
                            {
                                foreach (var lastMetaSummaryRow in lastMetaSummary.Rows)
                                {
                                    var currentMetaSummaryRow = currentMetaSummary.GetRow(lastMetaSummaryRow.Label);
                                    if (currentMetaSummaryRow == null)
                                    {
                                        // Earlier metadata rows missing from the current summary
                                        // are carried over with value 0, so labels from earlier
                                        // runs stay listed.
                                        currentMetaSummaryRow = currentMetaSummary.AddRow(lastMetaSummaryRow.Label, 0);
                                        // copy the additional values that are in the current summary
                                        foreach(string columnHeading in currentMetaSummary.AdditionalColumns)
                                        {
                                            // Additional values are matched by column heading, not
                                            // by position. A heading that the old summary lacks,
                                            // or a row too short for it, gets an empty string so
                                            // the columns stay aligned.
                                            int index = lastMetaSummary.AdditionalColumns.IndexOf(columnHeading);
                                            if(index >= 0 && lastMetaSummaryRow.AdditionalRowValues.Count > index)
                                            {
                                                currentMetaSummaryRow.AdditionalRowValues.Add(lastMetaSummaryRow.AdditionalRowValues[index]);
                                            }
                                            else
                                            {
                                                currentMetaSummaryRow.AdditionalRowValues.Add(string.Empty);
                                            }
                                        }
                                        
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

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Resets the SQL logging context whether the method returned or threw.
                SetSQLLoggingContext(""); // revert to default
            }
        }

    }
}

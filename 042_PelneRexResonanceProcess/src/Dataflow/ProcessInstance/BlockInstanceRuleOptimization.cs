/*
 * Allocates the records of a dataflow output table to a fixed number of slots by applying slot
 * messages as a cascade of rules, then records the outcome in a history table and a slot lookup
 * table. Execute runs the block's data sampler and then AddToSlots. AddToSlots adds tracking
 * columns to the output table and clears this instance's earlier history. For each slot message it
 * runs an UPDATE, guarded by the message's rule, that moves records one slot further, followed by
 * an INSERT that copies the newly stamped records into history. It then fills the lookup table
 * once per instance and key, and stores per-slot counts in a result set that
 * PopulateAdditionalReportingTables later copies into reporting rows, while Stop removes the
 * history and lookup rows this instance wrote.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Every query is built as text through the process's query generator: identifiers pass through
    /// GetDatabaseObjectIndentifier and quoted string values through EscapeSqlValue.
    /// </summary>
    public class BlockInstanceRuleOptimization : BlockInstanceDataflowBase
    {
        public BlockInstanceRuleOptimization()
        {
        }

        public BlockInstanceRuleOptimization(BlockCascadeRule block, DataflowInstance procInst)
            : base(block, procInst)
        {
        }

        /// <summary>
        /// Fixed at true for this block type.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex
        {
            get { return true; }
        }

        /// <summary>
        /// AddToSlots runs only after the sampler has been built and executed. Any failure is
        /// logged as a business error and rethrown unchanged, so the caller still sees it.
        /// </summary>
        protected override void Execute()
        {
            try
            {
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.BuildingCascadeRuleLookupTableWithFormat, ((BlockCascadeRule)ProcessBlock).Name));
                DataSampler = GetDataSamplerBase();
                ExecuteDataSampler();
                AddToSlots();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil. A null string is passed back as null.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Statements sent through database.Execute without a connection argument do not use the
        /// connection opened here. Counts, lookup inserts and the final report query do use it, and
        /// it is closed on both the success and the failure path.
        /// </summary>
        private void AddToSlots()
        {
            IDbConnection conn = null;
            try
            {
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ApplyingQualifyingRecordsToSlotsForCascadeRuleBlockWithFormat, ((BlockCascadeRule)ProcessBlock).Name));

                BlockCascadeRule cascadeRuleBlock = (BlockCascadeRule)ProcessBlock;

                // open our connection
                IDatabaseAccess database = ProcessInstance.MainDatabase;
                conn = database.GetConnection();

                // add the extra column we need for tracking
                IQueryGenerator queryGenerator = ProcessInstance.QueryGenerator;
                List<String> queries = new List<string>();
                // Both columns default to 0, so every existing record starts before the first slot
                // with no rule assigned. CurrentSlot counts how many slots a record has filled,
                // and RuleID holds the order of the message that last advanced it.
                queryGenerator.GetQueryStrings_AddColumn(queries, queryGenerator.WriteSchema, OutputTableName, "CurrentSlot", "INT NOT NULL DEFAULT 0", false);
                queryGenerator.GetQueryStrings_AddColumn(queries, queryGenerator.WriteSchema, OutputTableName, "RuleID", "INT NOT NULL DEFAULT 0", false);
                database.Execute(queries);

                // History rows are keyed by the default table's primary key when one is set,
                // otherwise by the resolution key column. The slot UPDATE below still joins on the
                // resolution key column.
                ResolutionLevel resolutionLevel = cascadeRuleBlock.GetBlockResolutionLevel();
                String outputResolutionColumn = resolutionLevel.ResolutionKey.ColumnName;
                if (!String.IsNullOrEmpty(resolutionLevel.DefaultTable.PrimaryKey))
                {
                    outputResolutionColumn = resolutionLevel.DefaultTable.PrimaryKey;
                }

                // Clears this instance's history rows for this block key so a rerun does not
                // duplicate them. The EXISTS clause lets the delete run only when some output
                // record already has a history row with the same key value.
                database.Execute(String.Format("DELETE FROM {7}.{0} WHERE {6} = '{1}' AND {2} = {3} AND EXISTS (SELECT 1 FROM {7}.{4} ot, {7}.{0} a0 WHERE ot.{5} = a0.{5})",
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.HistoryTableName),
                    EscapeSqlValue(cascadeRuleBlock.Definition.Key),
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField), ((DataflowInstance)ProcessInstance).InstanceID.ToString(), queryGenerator.GetDatabaseObjectIndentifier(OutputTableName), queryGenerator.GetDatabaseObjectIndentifier(outputResolutionColumn), queryGenerator.GetDatabaseObjectIndentifier("TP_Key"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));

                // Messages are taken in collection order, and each pass moves the records it
                // updates one slot further, so earlier messages claim the lower slots.
                foreach (CascadeRuleSlotMessage message in cascadeRuleBlock.SlotMessages)
                {
                    // create this criteria based on the criteria defined for each slot, an alternative
                    // approach would be to build up one select query with an ORDER BY CurrentSlot with an
                    // INNER JOIN back to the criteria generated for each slot, but that's hard to convert
                    // to other database engines

                    SelectionRule sr = new SelectionRule("transpromo", resolutionLevel);
                    // A message without a rule adds no criteria, so its whereQuery may come back
                    // empty, leaving only the slot cap to limit which records are updated.
                    if (message.Rule != null)
                    {
                        sr.AddCriteria(message.Rule);
                    }
                    // The criteria are generated against the alias tpRes used in the EXISTS
                    // subquery below. A non-empty clause gets a leading AND so it can follow the
                    // join condition.
                    string whereQuery = ProcessInstance.QueryGenerator.GetWhereQuery(sr, "tpRes");
                    if (!string.IsNullOrEmpty(whereQuery))
                    {
                        whereQuery = string.Format(" AND {0}", whereQuery);
                    }

                    StringBuilder stmt = new StringBuilder(128);
                    // Worked example: with three slots, a record at CurrentSlot 1 updated by the
                    // message with Order 4 ends at CurrentSlot 2 and RuleID 4. Once CurrentSlot
                    // reaches 3, the condition added next stops any further change.
                    stmt.Append(String.Format("UPDATE {4}.{0} SET {2} = ({2} + 1), {3} = {1} WHERE ",
                        queryGenerator.GetDatabaseObjectIndentifier(OutputTableName), message.Order.ToString(), queryGenerator.GetDatabaseObjectIndentifier("CurrentSlot"), queryGenerator.GetDatabaseObjectIndentifier("RuleID"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
                    // The slot count caps CurrentSlot. The subquery joins the resolution table to
                    // the output table on the resolution key and applies the message's criteria.
                    stmt.Append(String.Format("{2} < {0} AND EXISTS (SELECT 1 FROM {1} tpRes, {4}.{3} x0 WHERE ",
                        cascadeRuleBlock.Definition.Slots.Count.ToString(),
                        sr.DatabaseTable.FullDBName(queryGenerator),
                        queryGenerator.GetDatabaseObjectIndentifier("CurrentSlot"), queryGenerator.GetDatabaseObjectIndentifier(OutputTableName), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
                    stmt.Append(String.Format("x0.{0} = tpRes.{0}{1})", queryGenerator.GetDatabaseObjectIndentifier(resolutionLevel.ResolutionKey.ColumnName), whereQuery));
                    database.Execute(stmt.ToString());

                    stmt = new StringBuilder(128);
                    // Copies the records stamped with this message's order into history, one row
                    // per record, so it must follow the UPDATE within the same pass. Rows last
                    // stamped by an earlier message keep their old RuleID and are not copied
                    // again.
                    stmt.Append(
                        String.Format("INSERT INTO {7}.{0} ({1}, {4}, {2}, {5}, {6}, {3}) ",
                            queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.HistoryTableName), queryGenerator.GetDatabaseObjectIndentifier(outputResolutionColumn), queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField), queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.WorkflowIDField), queryGenerator.GetDatabaseObjectIndentifier("SlotID"), queryGenerator.GetDatabaseObjectIndentifier("TP_Key"), queryGenerator.GetDatabaseObjectIndentifier("SlotValue"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
                    // SlotID comes from the record's new CurrentSlot, and SlotValue from the
                    // message found by this message's order. Both are written as literal columns
                    // alongside the instance ID and the workflow association ID.
                    stmt.Append(
                        String.Format("SELECT {0}, {5}, {1}, {2}, {3}, {4} ",
                            queryGenerator.GetDatabaseObjectIndentifier(outputResolutionColumn), queryGenerator.RenameSelectReturnValue(((DataflowInstance)ProcessInstance).InstanceID.ToString(), cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField), queryGenerator.RenameSelectReturnValue(String.Format("'{0}'", EscapeSqlValue(cascadeRuleBlock.Definition.Key)), "TP_Key"), queryGenerator.RenameSelectReturnValue(String.Format("'{0}'", EscapeSqlValue(cascadeRuleBlock.SlotMessages.GetItemOnOrder(message.Order).Value)), "SlotValue"), queryGenerator.RenameSelectReturnValue(((DataflowInstance)ProcessInstance).WorkflowAssociationInstanceID.ToString(), cascadeRuleBlock.CampaignProcess.OutputDefinition.WorkflowIDField), queryGenerator.GetDatabaseObjectIndentifier("CurrentSlot")));
                    stmt.Append(
                        String.Format("FROM {3}.{0} WHERE {2} = {1}",
                            queryGenerator.GetDatabaseObjectIndentifier(OutputTableName), message.Order.ToString(), queryGenerator.GetDatabaseObjectIndentifier("RuleID"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
                    database.Execute(stmt.ToString());

                    // Stops early once no record differs from the slot count, that is, every
                    // record has filled all slots; later messages would find nothing left to
                    // update.
                    if (database.GetCount(String.Format("SELECT {4}(*) FROM {3}.{0} WHERE {2} <> {1}",
                        queryGenerator.GetDatabaseObjectIndentifier(OutputTableName), cascadeRuleBlock.Definition.Slots.Count.ToString(), queryGenerator.GetDatabaseObjectIndentifier("CurrentSlot"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema), queryGenerator.StandardCountSyntax), conn) == 0)
                    {
                        LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.AllSlotsAllocatedAfterRulewithFormat, message.Value));
                        break;
                    }
                }

                // The lookup table is filled only when it has no rows for this instance and key,
                // so repeating AddToSlots does not duplicate slot names.
                if (database.GetCount(String.Format("SELECT {6}(*) FROM {5}.{0} WHERE {1} = {2} AND {4} = '{3}'",
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.SlotLookupTableName), queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField), ((DataflowInstance)ProcessInstance).InstanceID.ToString(), EscapeSqlValue(cascadeRuleBlock.Definition.Key), queryGenerator.GetDatabaseObjectIndentifier("TP_Key"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema), queryGenerator.StandardCountSyntax), conn) == 0)
                {
                    foreach (CascadeRuleSlot slot in cascadeRuleBlock.Definition.Slots)
                    {
                        // Each slot's Order is stored as its SlotID, the column the report query
                        // joins against the SlotID written from CurrentSlot.
                        database.Execute(
                            String.Format(
                                "INSERT INTO {9}.{0} ({1}, {6}, {7}, {8}) VALUES ({2}, {3}, '{4}', '{5}') ",
                                queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.SlotLookupTableName),
                                queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField),
                                ((DataflowInstance)ProcessInstance).InstanceID.ToString(), slot.Order.ToString(), EscapeSqlValue(slot.Name),
                                EscapeSqlValue(cascadeRuleBlock.Definition.Key), queryGenerator.GetDatabaseObjectIndentifier("SlotID"), queryGenerator.GetDatabaseObjectIndentifier("SlotName"), queryGenerator.GetDatabaseObjectIndentifier("TP_Key")
                                , queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)),
                            conn);
                    }
                }

                // PopulateAdditionalReportingTables looks up this result set by the same name, so
                // the two strings must stay equal.
                Base.ProcessInstance.ResultSet resultset = this.Results.AddResultSet("TransPromo Counts", "Slot Name", "Count");
                // Counts history rows per slot name and slot value for this instance and key,
                // joining to the lookup table on process ID, slot ID and key. History rows whose
                // SlotID has no lookup row are left out of the counts.
                foreach (DataRow row in database.GetDatatable(String.Format("SELECT {4}, {5}, {7} FROM {8}.{0} tp,{8}.{1} lk WHERE tp.{2} = lk.{2} AND tp.{3} = lk.{3} AND tp.{6} = lk.{6} AND tp.{2} = {9} AND tp.{6} = '{10}' GROUP BY {4}, {5} ORDER BY {4}, {5}",
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.HistoryTableName),
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.SlotLookupTableName),
                    queryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField),
                    queryGenerator.GetDatabaseObjectIndentifier("SlotID"),
                    queryGenerator.GetDatabaseObjectIndentifier("SlotName"),
                    queryGenerator.GetDatabaseObjectIndentifier("SlotValue"), queryGenerator.GetDatabaseObjectIndentifier("TP_Key"), queryGenerator.RenameSelectReturnValue(ProcessInstance.QueryGenerator.StandardCountSyntax + "(*)", "TotalCount"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                    ((DataflowInstance)ProcessInstance).InstanceID.ToString(), EscapeSqlValue(cascadeRuleBlock.Definition.Key)), conn).Rows)
                {
                    // SlotValue is kept as the first additional row value, the position
                    // PopulateAdditionalReportingTables reads back.
                    resultset.AddRow(row["SlotName"].ToString(), Convert.ToInt64(row["TotalCount"]), new List<String> { row["SlotValue"].ToString() });
                }

                conn.Close();
            }
            catch (Exception e)
            {
                // The failure path closes the connection here. Errors raised by Close are
                // ignored so the original exception is the one rethrown.
                if (conn != null)
                {
                    try
                    {
                        conn.Close();
                    }
                    catch (Exception)
                    {
                    }
                }

                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the base stop first, then deletes this instance's history and lookup rows for the
        /// block key. Unlike Execute, failures here are logged and not rethrown.
        /// </summary>
        public override void Stop(Boolean stopCurrentInstanceOnly)
        {
            base.Stop(stopCurrentInstanceOnly);

            try
            {
                LogCurrentActivity("Deleting cascade rule history");

              BlockCascadeRule cascadeRuleBlock = (BlockCascadeRule)ProcessBlock;

              IDatabaseAccess database = ProcessInstance.MainDatabase;

              database.Execute(
                String.Format(
                    "DELETE FROM {4}.{0} WHERE {5} = '{1}' AND {2} = {3}",
                    ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.HistoryTableName),
                    EscapeSqlValue(cascadeRuleBlock.Definition.Key),
                    ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField),
                    ((DataflowInstance)ProcessInstance).InstanceID.ToString(), ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(ProcessInstance.QueryGenerator.WriteSchema), ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("TP_Key")));

              database.Execute(
                String.Format(
                    "DELETE FROM {4}.{0} WHERE {5} = '{1}' AND {2} = {3}",
                    ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.Definition.SlotLookupTableName),
                    EscapeSqlValue(cascadeRuleBlock.Definition.Key),
                    ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleBlock.CampaignProcess.OutputDefinition.ProcessIDField),
                    ((DataflowInstance)ProcessInstance).InstanceID.ToString(), ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(ProcessInstance.QueryGenerator.WriteSchema), ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("TP_Key")));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Adds one rule-optimization reporting row per counted slot name and value. When
        /// AddToSlots never stored the result set, only the base tables are populated.
        /// </summary>
        protected override void PopulateAdditionalReportingTables(rep_WorkflowActivity repActivity, rep_DataflowBlock repBlock)
        {
            base.PopulateAdditionalReportingTables(repActivity, repBlock);

            Base.ProcessInstance.ResultSet resultset = Results.GetResultSet("TransPromo Counts");
            if (resultset != null)
            {
                foreach (Base.ProcessInstance.ResultRow row in resultset.Rows)
                {
                    var dataflowBlockRuleOptimization = new rep_DataflowBlockRuleOptimization();
                    dataflowBlockRuleOptimization.BlockInstanceID = this.ID;
                    dataflowBlockRuleOptimization.SlotCount = row.Value;
                    dataflowBlockRuleOptimization.SlotName = row.Label;
                    // Index 0 holds the SlotValue that AddToSlots stored with each row.
                    dataflowBlockRuleOptimization.SlotValue = row.AdditionalRowValues[0];
                    repBlock.DataflowBlockRuleOptimizations.Add(dataflowBlockRuleOptimization);
                }
            }
        }
    }
}

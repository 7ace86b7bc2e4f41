/*
 * Runs a dataflow block that applies a list of suppression rules to the sampled records, in one of
 * two modes chosen by ProvideDropOffCounts. With drop-off counts, GetDataSampler adds one Y/N flag
 * column per suppression to the sampled table. Execute then counts each suppression's drop-off in
 * block order, writes the block's output sample name onto the rows that no suppression flagged,
 * and counts those rows. Without drop-off counts, GetDataSamplerWithoutDropOff folds all
 * suppressions into one exclusion filter on the sampler. Both builders first call
 * ImportAuxiliaryKeys, which fetches keys in parallel for rules held in other databases and
 * returns cleanup statements that Execute runs afterwards; the SelectTransactions,
 * GenerateSampleCounts and reporting overrides switch on the same flag so the base sequence
 * matches the mode.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Decisions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Block instance for BlockSuppressions. Several base hooks are overridden so that indexing,
    /// transaction selection and sample counting line up with what Execute has already done in the
    /// chosen mode.
    /// </summary>
    public class BlockInstanceSuppressions : BlockInstanceDataflowBase
    {
        /// <summary>
        /// Number of rows carrying the block's sample name after the drop-off path finishes. It is
        /// assigned only by Execute's drop-off branch or through the CountAfterSuppressions
        /// property, and GenerateSampleCounts reports it.
        /// </summary>
        private long _CountAfterSuppressions;

        /// <summary>
        /// Both constructors start with an empty flag list. The FlagNames setter can still assign
        /// null, which is why GetDataSampler and GetOutputAttributeGroup both check for it.
        /// </summary>
        public BlockInstanceSuppressions()
        {
            _FlagNames = new List<string>();
        }
        public BlockInstanceSuppressions(BlockSuppressions block, DataflowInstance processInstance)
            : base(block, processInstance)
        {
            _FlagNames = new List<string>();
        }

        /// <summary>
        /// Reported as false. In the drop-off path, Execute instead calls AddDataflowTableIndex
        /// explicitly, after the sample-name column has been written.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex => false;

        protected override void Execute()
        {
            var processInstance = (DataflowInstance)ProcessInstance;
            var process = (DataflowTemplate)processInstance.Process;
            var block = (BlockSuppressions)ProcessBlock;

            LogCurrentActivity("Applying suppression flags", true);

            Resonance.DataSampler.DataSamplerTable dataTable;
            // Receives cleanup statements from the auxiliary key imports in ImportAuxiliaryKeys.
            // The finally block below runs them whether or not sampling succeeded.
            List<string> tidyUpQueries = new List<string>();
            // Set only by GetDataSamplerWithoutDropOff. It stays null in the drop-off path, and
            // the combined waterfall at the end of Execute is built only when it is set.
            SelectionRule masterRule = null;
            try
            {
                // The drop-off builder adds a flag column per suppression and keeps every row. The
                // other builder attaches a single exclusion filter, so suppressed rows are
                // filtered out of the sampler's output.
                if (block.ProvideDropOffCounts)
                {
                    dataTable = this.GetDataSampler(tidyUpQueries);
                }
                else
                {
                    dataTable = this.GetDataSamplerWithoutDropOff(tidyUpQueries, out masterRule);
                }

                // Runs the sampler that the chosen builder stored in DataSampler, so it has to
                // follow the builder call.
                ExecuteDataSampler();
            }
            finally
            {
                // Any error from the cleanup statements is discarded. This keeps it from replacing
                // an exception already thrown by sampling, and from stopping the block after a
                // successful run.
                try
                {
                    if (tidyUpQueries.Any())
                    {
                        ProcessInstance.MainDatabase.Execute(tidyUpQueries);
                    }
                }
                catch (Exception)
                {
                }
            }

            // Drop-off path. Suppressions are counted one at a time against their flag columns, so
            // each row is charged only to the first suppression, in block order, that flags it.
            if (block.ProvideDropOffCounts)
            {
                // The flag attributes are read back from the sampled output table at its
                // resolution level, so every count runs against what ExecuteDataSampler wrote.
                var dataTableRef = DataSampler.GetDatabaseTable(processInstance.QueryGenerator);
                var attributeGroup = dataTableRef.GetAsAttributeGroup(ResolutionKey);
                var level = attributeGroup.ResolutionLevel;

                // This rule has no criteria yet, so the first count covers every row at this
                // level.
                SelectionRule rule = new SelectionRule("Suppression Flag Count", level);

                var results = this.Results.AddResultSet(
                    "Suppression Counts",
                    "Suppression Name",
                    "Count");
                results.HasTotalColumn = true;
                results.TotalTitle = "Total";

                LogCurrentActivity("Producing suppression report");

                // The first report row shows the starting total in both columns, for example 1,000
                // and 1,000. The second column then falls by each suppression's count in the loop
                // below.
                long currentCount = processInstance.MainDatabase.GetCount(
                    processInstance.QueryGenerator.GetCountQueryString(rule));
                long currentRecordsCount = currentCount;
                results.AddRow("Total before suppressions", currentCount, currentRecordsCount);

                // Accumulates, after each suppression has been counted, the condition that its
                // flag equals "N". It starts empty, so the first suppression is counted on its own
                // flag alone.
                SelectionRule previousRule = new SelectionRule("Records survived previous suppressions", level);
                CriteriaList previousListNegate = null;
                foreach (var suppression in block.Suppressions)
                {
                    rule = new SelectionRule(suppression.DisplayName, level);

                    // Finds the flag column by the column name of an AttributeFlag built from this
                    // suppression's display name and the block's rule. That name has to match the
                    // column GetDataSampler added to the sampler.
                    IAttribute flag = attributeGroup.Item(new AttributeFlag(
                        suppression.DisplayName,
                        suppression.SuppressionRule).DatabaseColumnName);

                    CriterionAttributeComparison notSuppressed = new CriterionAttributeComparison(
                        flag,
                        new AttributeConstant("Not Suppressed", "N"),
                        CriterionOperator.EqualTo);
                    CriterionAttributeComparison suppressed = new CriterionAttributeComparison(
                        flag,
                        new AttributeConstant("Suppressed", "Y"),
                        CriterionOperator.EqualTo);

                    // This suppression's count is the rows flagged "Y" that also satisfy
                    // previousRule, meaning they carry "N" for every earlier suppression.
                    CriteriaList criteriaList = new CriteriaList(suppression.DisplayName, rule.ResolutionLevel);
                    rule.AddCriteria(criteriaList);
                    criteriaList.Add(suppressed);

                    if (previousRule.Any())
                    {
                        criteriaList.Add(previousRule);
                    }

                    currentCount = processInstance.MainDatabase.GetCount(
                        processInstance.QueryGenerator.GetCountQueryString(rule));
                    // Worked example: with 1,000 rows, a first suppression flagging 100 gives the
                    // row (100, 900). A second suppression that flags 80, 30 of them already
                    // flagged by the first, counts 50 and gives (50, 850).
                    currentRecordsCount -= currentCount;
                    results.AddRow(suppression.DisplayName, currentCount, currentRecordsCount);

                    // Waterfall entries are built only for SQL rules whose database is the block's
                    // audience database. Every other suppression still gets its row in the count
                    // report above.
                    if (processInstance.AreSelectionWaterfallsRequired)
                    {
                        if (suppression.SuppressionRule?.IsSQLRule == true)
                        {
                            if (suppression.SuppressionRule.DatabaseID.HasValue)
                            {
                                if (suppression.SuppressionRule.DatabaseID.Value == block.AudienceDatabaseID)
                                {
                                    try
                                    {
                                        // The waterfall step is the base selection, plus
                                        // previousRule, minus this suppression as an exclusion. It
                                        // therefore follows the same ordering as the drop-off
                                        // count.
                                        var waterfallRule = this.GetWaterfallBaseSelection($"{suppression.DisplayName} waterfall");

                                        if (previousRule.Any())
                                        {
                                            // previousRule keeps growing as the loop continues, so
                                            // a Copy of its current state is attached here rather
                                            // than the rule itself.
                                            waterfallRule.AddCriteria((ICriteria)previousRule.Copy(maintainIDs: true));
                                        }

                                        // The suppression's selection is wrapped in a rule at the
                                        // output definition's resolution level. The key handling
                                        // that follows compares against the sampled table's
                                        // default table, as GetDataSampler does.
                                        var suppressionRule = new SelectionRule($"Suppression '{suppression.DisplayName}'", processInstance.DataflowTemplate.OutputDefinition.ResolutionLevel);
                                        var suppressionSelection = suppression.SuppressionRule.GetSelectionRule();
                                        var suppressionAdd = suppressionRule.AddCriteria(suppressionSelection);
                                        if (suppression.SuppressionKey != null)
                                        {
                                            // Same table as the sampled level. When the
                                            // suppression key is not that table's primary key, the
                                            // subquery is keyed on the key column, which is added
                                            // as an integer column if the table object lacks it.
                                            if (suppressionSelection.DatabaseTable.TableName == dataTable.Attributes.ResolutionLevel.DefaultTable.TableName)
                                            {
                                                if (suppressionSelection.ResolutionLevel.DefaultTable.PrimaryKey != suppression.SuppressionKey.DatabaseColumnName)
                                                {
                                                    suppressionAdd.TreatAsSubQueryKey = suppressionSelection.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                                                    if (suppressionAdd.TreatAsSubQueryKey == null)
                                                    {
                                                        suppressionAdd.TreatAsSubQueryKey = suppressionSelection.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Different table. An explicit join on the
                                                // suppression key is built from the output level's
                                                // default table to the rule's table, and either
                                                // side's key column is added as an integer column if
                                                // missing.
                                                var tableJoin = new Resonance.DatabaseObjects.TableJoin.TableJoinSimple(
                                                    suppressionRule.ResolutionLevel.DefaultTable,
                                                    suppressionSelection.DatabaseTable);
                                                var joinLeft = suppressionRule.ResolutionLevel.DefaultTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                                                if (joinLeft == null)
                                                {
                                                    joinLeft = suppressionRule.ResolutionLevel.DefaultTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                                                }
                                                var joinRight = suppressionSelection.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                                                if (joinRight == null)
                                                {
                                                    joinRight = suppressionSelection.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                                                }
                                                tableJoin.AddJoinKeyPair(joinLeft, joinRight);
                                                suppressionAdd.TableJoinOverride = tableJoin;
                                            }
                                        }

                                        // Attached with InclusionRule.Exclude, so records matching
                                        // this suppression are taken out of the waterfall step.
                                        waterfallRule.AddCriteria(suppressionRule)
                                            .InclusionRule = InclusionRule.Exclude;

                                        // Passes the suppression name, the block name, 2 and an
                                        // empty string. The combined waterfall in the non-drop-off
                                        // branch passes 1 in the same position.
                                        this.AddWaterfallSelection(
                                            waterfallRule,
                                            suppression.DisplayName,
                                            block.Name,
                                            2,
                                            "");
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure here is logged and the suppression's waterfall
                                        // is skipped. The count report and the remaining
                                        // suppressions carry on.
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                }
                            }
                        }
                    }

                    // Created only after the first suppression has been counted, so
                    // previousRule.Any() is false during that first count.
                    if (previousListNegate == null)
                    {
                        previousListNegate = new CriteriaList("Previous suppressions", rule.ResolutionLevel);
                        previousRule.AddCriteria(previousListNegate);
                    }

                    // Added after this suppression's count and waterfall, so its "N" condition
                    // constrains only the suppressions that follow.
                    previousListNegate.Add(notSuppressed);
                }

                LogCurrentActivity("Deleting suppressed rows");
                // previousRule now requires every flag to be "N", so this rule selects the rows
                // that survived all suppressions.
                var deleteRule = new SelectionRule("delete", previousRule.ResolutionLevel);
                deleteRule.AddCriteria(previousRule);

                List<string> queries = new List<string>();
                // The value written to survivors is the sample name of the block's first output.
                var blockTag = ((IAudienceBlock)this.ProcessBlock).BlockOutputs.First().SampleName;
                // Adds the sample-name column, a string of length 100, to the output table in the
                // write schema. It then sets that column to the sample name on rows matching
                // deleteRule; rows flagged by any suppression are not updated by this statement.
                this.ProcessInstance.QueryGenerator.GetQueryStrings_AddColumn(queries, this.ProcessInstance.QueryGenerator.WriteSchema, OutputTableName, process.OutputDefinition.SampleNameField, this.ProcessInstance.QueryGenerator.GetDatabaseType(Resonance.DatabaseObjects.ColumnDataType.String, 100));
                this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumn(queries, level.DefaultTable, process.OutputDefinition.SampleNameField, new AttributeConstant("", blockTag), deleteRule, null);

                processInstance.MainDatabase.Execute(queries);

                // Indexing and base transaction selection run only after the sample name exists.
                // The SelectTransactions override skips its work in drop-off mode, so the base
                // method is called here directly.
                AddDataflowTableIndex();
                base.SelectTransactions();

                rule = new SelectionRule("Suppression Flag Count", level);
                // The column is added to the table object when absent so the comparison below can
                // reference it; the queries above created it in the database.
                var sampleNameColumn = dataTableRef.GetColumn(process.OutputDefinition.SampleNameField);
                if (sampleNameColumn == null)
                {
                    sampleNameColumn = dataTableRef.AddColumn(process.OutputDefinition.SampleNameField, Resonance.DatabaseObjects.ColumnDataType.String);
                }
                // The final count is the rows whose sample name equals the block's value, i.e. the
                // survivors. It is stored in _CountAfterSuppressions and reported in both columns.
                CriterionAttributeComparison notDeleted = new CriterionAttributeComparison(
                    new AttributeColumn(sampleNameColumn),
                    new AttributeConstant("", blockTag),
                    CriterionOperator.EqualTo);
                rule.Add(notDeleted);

                _CountAfterSuppressions = processInstance.MainDatabase.GetCount(
                    processInstance.QueryGenerator.GetCountQueryString(rule));

                results.AddRow("Total after suppressions", _CountAfterSuppressions, _CountAfterSuppressions);
            }
            else
            {
                // Without drop-off counts, a single waterfall step covers all suppressions
                // together, using the combined exclusion rule from GetDataSamplerWithoutDropOff.
                if (masterRule != null && processInstance.AreSelectionWaterfallsRequired)
                {
                    try
                    {
                        var waterfallRule = this.GetWaterfallBaseSelection(block.Name);

                        waterfallRule.AddCriteria(masterRule);

                        this.AddWaterfallSelection(
                            waterfallRule,
                            "Combined suppression waterfall",
                            block.Name,
                            1,
                            "");
                    }
                    catch (Exception ex)
                    {
                        // Unlike the per-suppression waterfalls, a failure here is logged and
                        // rethrown, which fails the block.
                        LoggerHelper.HandleException(ex, "Business Error");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Serialized under the key shown. The setter ignores an unchanged value and otherwise
        /// raises a property-change notification.
        /// </summary>
        [SerializorProperty("ctAS")]
        public long CountAfterSuppressions
        {
            get
            {
                return _CountAfterSuppressions;
            }
            set
            {
                if (_CountAfterSuppressions == value)
                {
                    return;
                }
                _CountAfterSuppressions = value;
                RaisePropertyChanged("CountAfterSuppressions");
            }
        }

        /// <summary>
        /// In drop-off mode the only output count is the survivor count computed in Execute, and
        /// _totalCount is set to the same value. Otherwise the base class produces the counts.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        protected override void GenerateSampleCounts()
        {
            try
            {
                if (((BlockSuppressions)ProcessBlock).ProvideDropOffCounts)
                {
                    Results.AddResultSet(
                        "Output counts",
                        "Output",
                        "Count")
                        .AddRow(
                            ((IBlockDataflow)ProcessBlock).BlockOutputs.First().SampleName,
                            _CountAfterSuppressions);

                    _totalCount = _CountAfterSuppressions;
                }
                else
                {
                    base.GenerateSampleCounts();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// True exactly in drop-off mode, where Execute adds the sample-name column itself and
        /// fills it in.
        /// </summary>
        protected override bool IsCustomSampleNameFieldAdded => ((BlockSuppressions)ProcessBlock).ProvideDropOffCounts;

        /// <summary>
        /// A no-op in drop-off mode, because Execute calls base.SelectTransactions itself once
        /// survivors carry the sample name. In the other mode the base behaviour runs unchanged.
        /// </summary>
        protected override void SelectTransactions()
        {
            if (!((BlockSuppressions)ProcessBlock).ProvideDropOffCounts)
            {
                base.SelectTransactions();
            }
        }

        /// <summary>
        /// After the base tables are filled, copies every row of the "Suppression Counts" set into
        /// suppression reporting records on the block, including the before and after totals. The
        /// label becomes the name, the first value the count and the second the running total. The
        /// set name must match the one created in Execute.
        /// </summary>
        protected override void PopulateAdditionalReportingTables(global::PelneRex.Shared.DataModels.Reporting.rep_WorkflowActivity repActivity, global::PelneRex.Shared.DataModels.Reporting.rep_DataflowBlock repBlock)
        {
            base.PopulateAdditionalReportingTables(repActivity, repBlock);

            if (((BlockSuppressions)this.ProcessBlock).ProvideDropOffCounts)
            {
                var dropOffCounts = this.Results.GetResultSet("Suppression Counts");
                if (dropOffCounts != null)
                {
                    foreach (var row in dropOffCounts.Rows)
                    {
                        var record = new global::PelneRex.Shared.DataModels.Reporting.rep_DataflowBlockSuppression
                        {
                            BlockInstanceID = this.ID,
                            SuppressionName = row.Label,
                            SuppressionCount = row.Value,
                            SuppressionTotal = row.Total,
                        };
                        repBlock.DataflowBlockSuppressions.Add(record);
                    }
                }
            }
        }

        /// <summary>
        /// Database column names of the flag attributes that GetDataSampler added to the sampler.
        /// They are serialized with the instance so that GetOutputAttributeGroup can remove those
        /// columns from the output.
        /// </summary>
        [SerializorProperty("fN")]
        public List<string> FlagNames
        {
            get
            {
                return _FlagNames;
            }
            set
            {
                if (_FlagNames == value)
                {
                    return;
                }
                _FlagNames = value;
                RaisePropertyChanged("FlagNames");
            }
        }

        private List<string> _FlagNames;

        /// <summary>
        /// Builds the sampler for the non-drop-off path. All suppressions go into one rule,
        /// masterRule, whose criteria lists are each marked Exclude, and that rule is added to the
        /// sampler's filters so a row matching any suppression is dropped. masterRule is handed
        /// back through the out parameter for the combined waterfall. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public Resonance.DataSampler.DataSamplerTable GetDataSamplerWithoutDropOff(List<string> tidyUpQueries, out SelectionRule masterRule)
        {
            try
            {
                var block = (BlockSuppressions)ProcessBlock;
                var process = (DataflowTemplate)block.Process;

                var queryOutput = this.GetDataSamplerBase();
                var resolutionLevel = queryOutput.Attributes.ResolutionLevel;

                masterRule = new SelectionRule("Suppressions", resolutionLevel);
                // Maps a table name to its exclusion list, so unkeyed rules against the same table
                // share one list.
                var tableToFilter = new Dictionary<string, CriteriaList>();

                // Suppressions whose rules live in another database come back with those rules
                // replaced by the imported key filters.
                var processedSuppressions = ImportAuxiliaryKeys(tidyUpQueries);
                foreach (var suppression in processedSuppressions)
                {
                    // Only SQL rules can produce a selection rule here, so any other non-null rule
                    // type is rejected.
                    if ((suppression.SuppressionRule != null) && !suppression.SuppressionRule.IsSQLRule)
                    {
                        throw DataflowException.SuppressionRuleIsAnUnexpectedType();
                    }
                    var selectionRule = suppression.SuppressionRule.GetSelectionRule();

                    // Each keyed suppression gets its own exclusion list and never goes through
                    // tableToFilter, because the join override is set on that list's entry in
                    // masterRule.
                    if (suppression.SuppressionKey != null)
                    {
                        var tableRules = new CriteriaList(selectionRule.DatabaseTable.TableName, selectionRule.DatabaseTable);
                        var masterRuleAdd = masterRule.Add(tableRules);
                        masterRuleAdd.InclusionRule = InclusionRule.Exclude;

                        var criterionAdd = tableRules.Add(selectionRule);

                        // Same table as the output level. When the key is not that table's primary
                        // key, the selection becomes a subquery on the key column, which is added
                        // as an integer column if missing.
                        if (selectionRule.DatabaseTable.TableName == resolutionLevel.DefaultTable.TableName)
                        {
                            if (selectionRule.ResolutionLevel.DefaultTable.PrimaryKey != suppression.SuppressionKey.DatabaseColumnName)
                            {
                                criterionAdd.TreatAsSubQueryKey = selectionRule.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                                if (criterionAdd.TreatAsSubQueryKey == null)
                                {
                                    criterionAdd.TreatAsSubQueryKey = selectionRule.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                                }
                            }
                        }
                        else
                        {
                            // Different table. An explicit join on the suppression key is built
                            // from the output level's default table to the rule's table, and the
                            // key column is added as an integer column on either side where
                            // missing.
                            var tableJoin = new Resonance.DatabaseObjects.TableJoin.TableJoinSimple(
                                resolutionLevel.DefaultTable,
                                selectionRule.DatabaseTable);
                            var joinLeft = resolutionLevel.DefaultTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                            if (joinLeft == null)
                            {
                                joinLeft = resolutionLevel.DefaultTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                            }
                            var joinRight = selectionRule.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                            if (joinRight == null)
                            {
                                joinRight = selectionRule.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                            }
                            tableJoin.AddJoinKeyPair(joinLeft, joinRight);
                            masterRuleAdd.TableJoinOverride = tableJoin;
                        }
                    }
                    else
                    {
                        if (selectionRule.DatabaseTable.TableName != queryOutput.Attributes.ResolutionLevel.DefaultTable.TableName)
                        {
                            // Join key for an unkeyed rule: the process default level's primary
                            // key. If that key is empty or absent from the output table, the
                            // default level's resolution key column is used instead.
                            string resolutionKeyName = process.DefaultResolutionLevel.DefaultTable.PrimaryKey;
                            if (string.IsNullOrEmpty(resolutionKeyName) || queryOutput.Attributes.ResolutionLevel.DefaultTable.GetColumn(resolutionKeyName) == null)
                            {
                                resolutionKeyName = process.DefaultResolutionLevel.ResolutionKey.ColumnName;
                            }

                            // A temporary join is registered only when the query generator's join
                            // list has no join between the output table and the rule's table.
                            if (!ProcessInstance.QueryGenerator.JoinList.JoinExists(queryOutput.Attributes.ResolutionLevel.DefaultTable.TableName, selectionRule.DatabaseTable.TableName))
                            {
                                var joinOld = queryOutput.Attributes.ResolutionLevel.DefaultTable.GetColumn(resolutionKeyName);
                                if (joinOld == null)
                                {
                                    // The key column is added to the output table object as a
                                    // string of size 0 when it is missing.
                                    joinOld = queryOutput.Attributes.ResolutionLevel.DefaultTable.AddColumn(resolutionKeyName, Resonance.DatabaseObjects.ColumnDataType.String, 0);
                                }
                                // When the rule's table has the key column, the output table is
                                // joined to it directly.
                                if (selectionRule.DatabaseTable.GetColumn(resolutionKeyName) != null)
                                {
                                    ProcessInstance.QueryGenerator.AddTemporaryJoin(
                                        queryOutput.Attributes.ResolutionLevel.DefaultTable,
                                        joinOld,
                                        selectionRule.DatabaseTable,
                                        selectionRule.DatabaseTable.GetColumn(resolutionKeyName));
                                }
                                else
                                {
                                    // Otherwise the rule is routed through the process default
                                    // table: that table is joined to the output table if no join
                                    // exists yet, and the rule is wrapped at the default level.
                                    // When the output table already is the default table, the rule
                                    // is used unchanged.
                                    if (process.DefaultResolutionLevel.DefaultTable.TableName != queryOutput.Attributes.ResolutionLevel.DefaultTable.TableName)
                                    {
                                        if (!ProcessInstance.QueryGenerator.JoinList.JoinExists(queryOutput.Attributes.ResolutionLevel.DefaultTable.TableName, process.DefaultResolutionLevel.DefaultTable.TableName))
                                        {
                                            if (process.DefaultResolutionLevel.DefaultTable.GetColumn(resolutionKeyName) != null)
                                            {
                                                ProcessInstance.QueryGenerator.AddTemporaryJoin(
                                                    queryOutput.Attributes.ResolutionLevel.DefaultTable,
                                                    joinOld,
                                                    process.DefaultResolutionLevel.DefaultTable,
                                                    process.DefaultResolutionLevel.DefaultTable.GetColumn(resolutionKeyName));
                                            }
                                            else
                                            {
                                                // Thrown when the process default table also lacks
                                                // the key column, so the rule cannot be related to
                                                // the output.
                                                throw DataflowUserException.JoinNotFoundBetween(selectionRule.DatabaseTable.TableName, queryOutput.Attributes.ResolutionLevel.DefaultTable.TableName);
                                            }
                                        }
                                        var resRuleFilterByOriginalOutput = new SelectionRule(selectionRule.Name, process.DefaultResolutionLevel);
                                        resRuleFilterByOriginalOutput.Add(selectionRule);
                                        selectionRule = resRuleFilterByOriginalOutput;
                                    }
                                }
                            }
                        }

                        // Example: two unkeyed rules on table A and one on table B give masterRule
                        // two Exclude lists. A's list holds both rules joined by Or, so a row
                        // matching either A rule is excluded.
                        CriteriaList list = null;
                        if (tableToFilter.ContainsKey(selectionRule.DatabaseTable.TableName))
                        {
                            list = tableToFilter[selectionRule.DatabaseTable.TableName];
                        }
                        else
                        {
                            list = new CriteriaList(selectionRule.DatabaseTable.TableName, selectionRule.DatabaseTable);
                            masterRule.Add(list).InclusionRule = InclusionRule.Exclude;
                            tableToFilter.Add(selectionRule.DatabaseTable.TableName, list);
                        }
                        list.Add(selectionRule).AndOr = AndOr.Or;
                    }
                }
                // The combined exclusion becomes a filter of the sampler, so the rows are removed
                // while sampling rather than flagged.
                queryOutput.Filters.Add(masterRule);

                // Stored so that ExecuteDataSampler, called next in Execute, runs this sampler.
                this.DataSampler = queryOutput;
                return queryOutput;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Delegates to the base class. ImportAuxiliaryKeys calls this method on the parent block
        /// instance to gather the collection filters for an auxiliary rule.
        /// </summary>
        public override void AddAllCollectionAuxilliaryOutputFilters(
            List<IDatabaseRule> rules,
            Guid databaseCollectionID,
            IBlockOutput blockOutput)
        {
            base.AddAllCollectionAuxilliaryOutputFilters(rules, databaseCollectionID, blockOutput);
        }

        /// <summary>
        /// Returns the block's suppressions in their original order. Each one whose rule must be
        /// imported from another database is replaced by a copy whose rule later becomes the
        /// imported key filter; the others are returned unchanged. Imports run in parallel, and
        /// their cleanup statements are appended to tidyUpQueries. Exceptions are logged and
        /// rethrown.
        /// </summary>
        private List<Suppression> ImportAuxiliaryKeys(
            List<string> tidyUpQueries)
        {
            CommandInvokerContext context = null;
            try
            {
                var result = new List<Suppression>();

                var block = (BlockSuppressions)ProcessBlock;

                // One set of database adapter objects per auxiliary database ID, reused when
                // several suppressions read the same database.
                var cachedDatabaseObjects = new Dictionary<Guid, DatabaseAdapterObjects>();
                var filterContexts = new List<AuxFilterImportContext>();
                var blockDataflow = ParentInstanceBlock as IBlockInstanceDataflow;
                // A single command invoker context is shared by every import context. The finally
                // block releases it, also when an exception occurs.
                context = ProcessInstance.GetCommandInvokerContext();
                foreach (var f in block.Suppressions)
                {
                    if (f.SuppressionRule != null)
                    {
                        if (f.SuppressionRule.DatabaseCollectionID.HasValue)
                        {
                            // A rule is imported when it is not a SQL rule, or when its database
                            // ID differs from the block's database collection ID.
                            if (!f.SuppressionRule.IsSQLRule || (f.SuppressionRule.DatabaseID.HasValue && f.SuppressionRule.DatabaseID.Value != block.BlockDatabaseCollectionID))
                            {
                                DatabaseAdapterObjects databaseObjects = null;
                                if (cachedDatabaseObjects.ContainsKey(f.SuppressionRule.DatabaseID.Value))
                                {
                                    databaseObjects = cachedDatabaseObjects[f.SuppressionRule.DatabaseID.Value];
                                }
                                else
                                {
                                    databaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(
                                        ProcessInstance.ConnectionStrings,
                                        0,
                                        f.SuppressionRule.DatabaseID.Value,
                                        false, ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(f.SuppressionRule.DatabaseID));
                                    cachedDatabaseObjects.Add(f.SuppressionRule.DatabaseID.Value, databaseObjects);
                                }
                                // A new Suppression is made so the imported filter replaces
                                // SuppressionRule on this copy while the block's own definition
                                // keeps its original rule.
                                Suppression nf = new Suppression
                                {
                                    DisplayName = f.DisplayName,
                                    SuppressionBlock = f.SuppressionBlock,
                                    SuppressionKey = f.SuppressionKey,
                                    SuppressionRule = f.SuppressionRule,
                                };
                                // Filters for this collection are gathered from the parent block
                                // instance, but only when that parent is a dataflow block
                                // instance; otherwise the list stays empty.
                                List<IDatabaseRule> collectionRules = new List<IDatabaseRule>();
                                if (blockDataflow != null)
                                {
                                    blockDataflow.AddAllCollectionAuxilliaryOutputFilters(
                                        collectionRules,
                                        f.SuppressionRule.DatabaseCollectionID.Value,
                                        block.BlockInput);
                                }

                                if (f.SuppressionRule.IsSQLRule)
                                {
                                    // SQL rule: the import is built from its selection rule, with
                                    // the collection's SelectionRule filters as extra filters,
                                    // keyed on PrimaryOrResolutionKey. It is tagged with the copy
                                    // so the result can be matched back to it.
                                    filterContexts.Add(AuxFilterImportContext.GetContextForSelectionRules(
                                        ProcessInstance.ConnectionStrings,
                                        ProcessInstance.DatabaseObjects,
                                        databaseObjects,
                                        f.SuppressionRule.GetSelectionRule(),
                                        PrimaryOrResolutionKey,
                                        additionalFilters: collectionRules.Where(x => x as SelectionRule != null).Select(x => x as SelectionRule).ToList(),
                                        invoker: context,
                                        tag: nf));
                                }
                                else if (f.SuppressionRule as DocumentDatabaseDecision != null)
                                {
                                    // Document-database decision: it is put first in the
                                    // collection rules, and then every decision in that list is
                                    // imported together in one combined context.
                                    collectionRules.Insert(0, f.SuppressionRule as DocumentDatabaseDecision);

                                    filterContexts.Add(AuxFilterImportContext.CombinedNoSqlRules(
                                        ProcessInstance.ConnectionStrings,
                                        ProcessInstance.DatabaseObjects,
                                        databaseObjects,
                                        collectionRules.Where(x => x as DocumentDatabaseDecision != null).Select(x => x as DocumentDatabaseDecision).ToList(),
                                        PrimaryOrResolutionKey,
                                        invoker: context,
                                        nf));
                                }
                                // The copy is added to the result whether or not an import context
                                // was created, and the original suppression is skipped.
                                result.Add(nf);
                                continue;
                            }
                        }
                    }
                    result.Add(f);
                }

                if (filterContexts.Any())
                {
                    var tasks = new List<Task<AuxFilterImportContext>>();

                    foreach (var filterContext in filterContexts)
                    {
                        // Every context is initialized with 1000, one after another on this
                        // thread, before any fetch starts.
                        filterContext.Initialize(1000);
                    }

                    foreach (var filterContext in filterContexts)
                    {
                        // Each fetch runs on the thread pool. The foreach variable is fresh on
                        // each iteration, so every task captures its own context.
                        tasks.Add(Task.Run(() =>
                        {
                            return this.ExecuteRuleKeyFetch(filterContext);
                        }));
                    }
                    var tasksArray = tasks.ToArray();
                    // Blocks until all fetches have finished.
                    Task.WaitAll(tasksArray);

                    bool exceptionOccurred = false;
                    foreach (var task in tasks)
                    {
                        if (task.IsFaulted)
                        {
                            if (task.Exception != null && task.Exception.InnerExceptions != null)
                            {
                                foreach (var ex in task.Exception.InnerExceptions)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    exceptionOccurred = true;
                                }
                            }
                        }
                        else if (task.Status == TaskStatus.RanToCompletion && task.Result != null)
                        {
                            // When an import succeeds, the suppression copy tagged on the context
                            // takes the imported filter as its rule. The filter is renamed to the
                            // old rule's name so reports and flags keep that name.
                            if (task.Result.ResultFilter != null)
                            {
                                if (task.Result.Tag is Suppression)
                                {
                                    foreach (var s in result.Where(s => s == task.Result.Tag).ToList())
                                    {
                                        task.Result.ResultFilter.Name = s.SuppressionRule.Name;
                                        s.SuppressionRule = task.Result.ResultFilter;
                                    }
                                }
                            }
                            // Cleanup statements from every completed import are collected for
                            // Execute's finally block, even when no filter was produced.
                            task.Result.AddTidyUpQueries(tidyUpQueries);
                        }
                    }

                    if (exceptionOccurred)
                    {
                        throw DataflowException.FailedToImportKeysForAuxiliaryFilters();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                if (context != null)
                {
                    ProcessInstance.ReleaseCommandInvokerContext(context);
                }
            }
        }

        /// <summary>
        /// Runs one import, normally on a worker thread, forwarding its log messages to the block's
        /// activity log. The handler is removed in the finally block so the context stops calling
        /// back into this instance once the fetch ends. The context's Execute is called with 300
        /// and 10000, and exceptions are logged and rethrown, which faults the task.
        /// </summary>
        private AuxFilterImportContext ExecuteRuleKeyFetch(AuxFilterImportContext filterContext)
        {
            try
            {
                filterContext.OnLoggingMessage += FilterContext_OnLoggingMessage;
                filterContext.Execute(300, 10000);
                return filterContext;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                filterContext.OnLoggingMessage -= FilterContext_OnLoggingMessage;
            }
        }

        private void FilterContext_OnLoggingMessage(object sender, AuxFilterLogMessageArgs e)
        {
            this.LogCurrentActivity(e.Message);
        }

        /// <summary>
        /// Builds the sampler for the drop-off path. Instead of filtering, each suppression becomes
        /// an AttributeFlag added to the sampler's attributes, and Execute later counts rows by
        /// flag value "Y" or "N". Exceptions are logged and rethrown.
        /// </summary>
        public Resonance.DataSampler.DataSamplerTable GetDataSampler(List<string> tidyUpQueries)
        {
            try
            {
                var block = (BlockSuppressions)ProcessBlock;

                var sampler = this.GetDataSamplerBase();

                var processedSuppressions = ImportAuxiliaryKeys(tidyUpQueries);
                foreach (var
                    suppression in processedSuppressions)
                {
                    if (suppression.SuppressionRule != null && !suppression.SuppressionRule.IsSQLRule)
                    {
                        throw DataflowException.SuppressionRuleIsAnUnexpectedType();
                    }

                    var selfilter = suppression.SuppressionRule.GetSelectionRule();
                    var filter = new AttributeFlag(suppression.DisplayName, selfilter);
                    // Keyed suppressions are handled as in GetDataSamplerWithoutDropOff, but the
                    // subquery key or join override goes on the flag attribute.
                    if (suppression.SuppressionKey != null)
                    {
                        if (selfilter.DatabaseTable.TableName == sampler.Attributes.ResolutionLevel.DefaultTable.TableName)
                        {
                            if (selfilter.ResolutionLevel.DefaultTable.PrimaryKey != suppression.SuppressionKey.DatabaseColumnName)
                            {
                                filter.TreatAsSubQueryKey = selfilter.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                                if (filter.TreatAsSubQueryKey == null)
                                {
                                    filter.TreatAsSubQueryKey = selfilter.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                                }
                            }
                        }
                        else
                        {
                            var tableJoin = new Resonance.DatabaseObjects.TableJoin.TableJoinSimple(
                                sampler.Attributes.ResolutionLevel.DefaultTable,
                                selfilter.DatabaseTable);
                            var joinLeft = sampler.Attributes.ResolutionLevel.DefaultTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                            if (joinLeft == null)
                            {
                                joinLeft = sampler.Attributes.ResolutionLevel.DefaultTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                            }
                            var joinRight = selfilter.DatabaseTable.GetColumn(suppression.SuppressionKey.DatabaseColumnName);
                            if (joinRight == null)
                            {
                                joinRight = selfilter.DatabaseTable.AddColumn(suppression.SuppressionKey.DatabaseColumnName, Resonance.DatabaseObjects.ColumnDataType.Integer);
                            }
                            tableJoin.AddJoinKeyPair(joinLeft, joinRight);
                            filter.TableJoinOverride = tableJoin;
                        }
                    }
                    else
                    {
                        // Unkeyed rule on another table with no known join: when the rule's table
                        // has the sampled level's resolution key column, a temporary join on that
                        // column is added.
                        if (selfilter.DatabaseTable.TableName != sampler.Attributes.ResolutionLevel.DefaultTable.TableName)
                        {
                            if (!ProcessInstance.QueryGenerator.JoinList.JoinExists(sampler.Attributes.ResolutionLevel.DefaultTable.TableName, selfilter.DatabaseTable.TableName))
                            {
                                if (selfilter.DatabaseTable.GetColumn(sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName) != null)
                                {
                                    ProcessInstance.QueryGenerator.AddTemporaryJoin(
                                        sampler.Attributes.ResolutionLevel.DefaultTable,
                                        sampler.Attributes.ResolutionLevel.ResolutionKey,
                                        selfilter.DatabaseTable,
                                        selfilter.DatabaseTable.GetColumn(sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName));
                                }
                                else
                                {
                                    // Otherwise the rule is wrapped at the process default level
                                    // and the flag is rebuilt on the wrapper. If the wrapper's
                                    // table still differs and is not joined, a join on the
                                    // resolution key is added, or JoinNotFoundBetween is thrown
                                    // when that table lacks the column.
                                    var process = (DataflowTemplate)block.Process;
                                    var resRuleFilterByOriginalOutput = new SelectionRule(selfilter.Name, process.DefaultResolutionLevel);
                                    resRuleFilterByOriginalOutput.Add(selfilter);
                                    var resRuleFilterByOriginalOutputFilter = resRuleFilterByOriginalOutput;
                                    filter = new AttributeFlag(suppression.DisplayName, resRuleFilterByOriginalOutputFilter);
                                    if (resRuleFilterByOriginalOutputFilter.DatabaseTable.TableName != sampler.Attributes.ResolutionLevel.DefaultTable.TableName)
                                    {
                                        if (!ProcessInstance.QueryGenerator.JoinList.JoinExists(sampler.Attributes.ResolutionLevel.DefaultTable.TableName, resRuleFilterByOriginalOutputFilter.DatabaseTable.TableName))
                                        {
                                            if (resRuleFilterByOriginalOutputFilter.DatabaseTable.GetColumn(sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName) != null)
                                            {
                                                ProcessInstance.QueryGenerator.AddTemporaryJoin(
                                                    sampler.Attributes.ResolutionLevel.DefaultTable,
                                                    sampler.Attributes.ResolutionLevel.ResolutionKey,
                                                    resRuleFilterByOriginalOutputFilter.DatabaseTable,
                                                    resRuleFilterByOriginalOutputFilter.DatabaseTable.GetColumn(sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName));
                                            }
                                            else
                                            {
                                                throw DataflowUserException.JoinNotFoundBetween(selfilter.DatabaseTable.TableName, sampler.Attributes.ResolutionLevel.DefaultTable.TableName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The FlagNames setter may have assigned null, so the list is recreated before
                    // names are appended.
                    if (_FlagNames == null)
                    {
                        _FlagNames = new List<string>();
                    }
                    // A flag whose column name already exists among the sampler's attributes is
                    // not added again. Only the names actually added are recorded in _FlagNames.
                    if (!sampler.Attributes.Where(attr => attr != null && attr.DatabaseColumnName == filter.DatabaseColumnName).Any())
                    {
                        _FlagNames.Add(filter.DatabaseColumnName);
                        sampler.Attributes.Add(filter);
                    }
                }

                // Stored so that ExecuteDataSampler in Execute runs this sampler, and Execute
                // later reads the flag columns from its table.
                this.DataSampler = sampler;
                return sampler;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the base output attribute group with every attribute whose column is listed in
        /// _FlagNames removed, so the flag columns added for drop-off counting do not appear among
        /// the outputs.
        /// </summary>
        public override Resonance.Attribute.AttributeGroup GetOutputAttributeGroup()
        {
            var attrGroup = base.GetOutputAttributeGroup();
            if (_FlagNames != null)
            {
                foreach (var name in _FlagNames)
                {
                    var attr = attrGroup.GetAttributeonDatabaseColumnName(name);
                    if (attr != null)
                    {
                        attrGroup.Remove(attr.Name);
                    }
                }
            }
            return attrGroup;
        }
    }
}

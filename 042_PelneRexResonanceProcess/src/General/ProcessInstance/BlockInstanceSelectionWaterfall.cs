using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.General.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.ExcelReporting;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;

namespace PelneRex.Resonance.Process.General.ProcessInstance;

/// <summary>
/// CriterionResults and the step-table counter are never cleared by this class, so calling Execute
/// again on the same instance appends to them.
/// </summary>
public class BlockInstanceSelectionWaterfall : BlockInstanceBase
{
    /// <summary>
    /// Null until CreateExcelReport finds more than one level; it then holds the layout depth plus
    /// any default indent, minus one, and is passed to the worksheet as its nesting depth.
    /// </summary>
    private int? _numberOfNestedLevels_ = null;

    /// <summary>
    /// Counter behind GetNextTableName; it is incremented before use, so the first step table name
    /// ends in _1.
    /// </summary>
    private int _index;
    /// <summary>
    /// One entry per child association visited by BuildQueries, in visit order; Execute moves each
    /// from Pending to Running to Completed and fills in count and drop-off as its count query
    /// returns.
    /// </summary>
    private List<WaterfallCriterionResult> _lstCriterionResults_ = null;

    /// <summary>
    /// Total counts keyed by criterion ID from the resolution-count queries; BuildExcelWorksheet
    /// uses an entry as a list's "Total available" row when no count is passed in.
    /// </summary>
    private Dictionary<Guid, long> _resolutionCounts_ = null;

    /// <summary>
    /// Taken from the block, or created by CreateExcelReport when null; the same builder writes the
    /// sheet and later serialises it in GetWorksheetResult.
    /// </summary>
    private ExcelStylesheetBuilder _stylesheetBuilder = null;

    /// <summary>
    /// The sheet from the most recent CreateExcelReport; GetWorksheetResult serialises it.
    /// </summary>
    private ExcelWorkSheet _xclSheet_;

    /// <summary>
    /// Full path of the saved workbook; only LocalFile export mode sets it.
    /// </summary>
    private string _outputFile_ = null;

    /// <summary>
    /// One queued SQL statement. Execute checks IsCount first, then IsResolutionCount, and runs
    /// anything else as a plain statement whose result is ignored, which is how step-table inserts
    /// are queued.
    /// </summary>
    private class WaterfallQuery
    {
        public string Query;
        /// <summary>
        /// Criterion IDs that share this statement's result; null for step-table inserts. More than
        /// one ID appears when BuildQueries finds that two criteria would run the same SQL.
        /// </summary>
        public List<Guid> IDs;
        /// <summary>
        /// When true, the single count is stored under every ID in IDs and drives the matching
        /// CriterionResults entries.
        /// </summary>
        public bool IsCount;

        /// <summary>
        ///     The query being run counts the resource's subjects who are over a resolution
        /// </summary>
        public bool IsResolutionCount { get; set; }

        /// <summary>
        ///     the resolution we are running a query for
        /// </summary>
        public string ResolutionName { get; set; }
    }

    /// <summary>
    /// Leaves StylesheetBuilder null; CreateExcelReport creates a builder on demand.
    /// </summary>
    public BlockInstanceSelectionWaterfall()
    {
        CriterionResults = new List<WaterfallCriterionResult>();
        ResolutionCounts = new Dictionary<Guid, long>();
    }

    /// <summary>
    /// Copies the block's stylesheet builder so the written and serialised sheet use it.
    /// </summary>
    public BlockInstanceSelectionWaterfall(BlockSelectionWaterfall block, ProcessGeneralInstance processInstance) :
        base(block, processInstance)
    {
        CriterionResults = new List<WaterfallCriterionResult>();
        ResolutionCounts = new Dictionary<Guid, long>();
        StylesheetBuilder = block.StylesheetBuilder;
    }

    public string OutputFile
    {
        get { return _outputFile_; }
        private set { _outputFile_ = value; }
    }

    public ExcelWorkSheet ExcelWorksheet
    {
        get { return _xclSheet_; }
        private set { _xclSheet_ = value; }
    }

    public ExcelStylesheetBuilder StylesheetBuilder
    {
        get { return _stylesheetBuilder; }
        set { _stylesheetBuilder = value; }
    }

    public List<WaterfallCriterionResult> CriterionResults
    {
        get { return _lstCriterionResults_; }
        set { _lstCriterionResults_ = value; }
    }

    public int? NumberOfNestedLevels
    {
        get { return _numberOfNestedLevels_; }
        set { _numberOfNestedLevels_ = value; }
    }

    public Dictionary<Guid, long> ResolutionCounts
    {
        get { return _resolutionCounts_; }
        private set { _resolutionCounts_ = value; }
    }

    /// <summary>
    /// Typed view of ProcessBlock: null without a block, and a block of another type fails the cast
    /// with an InvalidCastException.
    /// </summary>
    private BlockSelectionWaterfall BlockWaterfall
    {
        get
        {
            if (ProcessBlock == null)
            {
                return null;
            }
            return (BlockSelectionWaterfall)ProcessBlock;
        }
    }

    /// <summary>
    /// Serialises the sheet from the last CreateExcelReport into a new workbook in memory and
    /// returns its bytes; Stream export mode relies on this, since it writes no file. Errors are
    /// logged and rethrown.
    /// </summary>
    public byte[] GetWorksheetResult()
    {
        try
        {
            //save the selection to the requested output stream:
            using (var stmDst = new MemoryStream())
            {
                var package = new ExcelPackage();
                package.CreateExcelReportStream(stmDst, new List<ExcelWorkSheet> { _xclSheet_ }, StylesheetBuilder);
                // ToArray copies the buffer out before the using block disposes the stream.
                return stmDst.ToArray();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Works in two phases with separate error handling. Building the query queue only logs and
    /// rethrows. Running the queue, on failure, also closes the connection and tries to drop step
    /// tables before rethrowing.
    /// </summary>
    protected override void Execute()
    {
        var lstQueries = new List<WaterfallQuery>();
        var queryByTableRules = new List<DataSamplerTable>();
        try
        {
            // GetCountForID reads this set back by criterion ID when the report is built, so the
            // name must match there.
            Results.AddResultSet("Waterfall Counts", "ID", "Count");
            // Wrapping the root in an association gives BuildQueries the same input shape it gets
            // for nested lists; the null selection and parent make the first call set up the
            // resolution-counts-only state.
            BuildQueries(ref lstQueries, new CriterionAssociation(BlockWaterfall.SelectionRule), queryByTableRules,
                null, null);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }

        // Called after building, before each count query and after the last statement.
        ProcessInstance.ProcessStageComplete(false);

        // Declared outside the try so the catch can close it; if GetConnection throws it is still
        // null, and the exception from Close is swallowed there.
        IDbConnection dbConn = null;
        // Keeps the catch from dropping the tables a second time, and also means a failure inside
        // CreateExcelReport triggers no drop.
        var stepTablesDropped = false;
        try
        {
            dbConn = ProcessInstance.MainDatabase.GetConnection();
            // A fresh dictionary, so totals from an earlier run on this instance don't carry over.
            _resolutionCounts_ = new Dictionary<Guid, long>();
            // Statements run strictly in queue order. BuildQueries queues each step table's
            // inserts before the count that reads that table, so reordering would count a table
            // before it is filled.
            foreach (var query in lstQueries)
            {
                if (query.IsCount)
                {
                    // Every result for these IDs is marked Running before the statement and
                    // Completed once the count returns below.
                    foreach (var id in query.IDs)
                    {
                        foreach (var res in CriterionResults.Where(res => res.CriterionID == id).ToList())
                        {
                            res.Status = WaterfallCriterionStatus.Running;
                        }
                    }

                    ProcessInstance.ProcessStageComplete(false);

                    // One count serves every ID on the query, since merged IDs run the same SQL.
                    var count = ProcessInstance.MainDatabase.GetCount(query.Query, dbConn);
                    foreach (var id in query.IDs)
                    {
                        Results.GetResultSet("Waterfall Counts").AddRow(id.ToString(), count);
                        foreach (var res in CriterionResults.Where(res => res.CriterionID == id).ToList())
                        {
                            res.Count = count;
                            res.Status = WaterfallCriterionStatus.Completed;
                            // Drop-off is worked out only for an And-joined criterion that isn't
                            // first in its list and whose predecessor already has a count;
                            // Or-joined rows keep DropOffCount unset. Example: predecessor 1,000
                            // and this count 800 give a drop-off of 200; a count of 1,200 fails
                            // the guard and leaves it unset.
                            if (res.PreviousCriterionID != null && !res.IsFirstInGroup &&
                                res.AndOrLabel == AndOrLabel.And)
                            {
                                // Takes the first result for the previous ID that already has a
                                // count; BuildQueries chains the previous ID within the same list.
                                var pres = CriterionResults.FirstOrDefault(pres =>
                                    pres.CriterionID == res.PreviousCriterionID.Value && pres.Count.HasValue);
                                if (pres != null)
                                {
                                    if (count <= pres.Count.Value)
                                    {
                                        res.DropOffCount = pres.Count.Value - count;
                                    }
                                }
                            }
                        }
                    }

                    continue;
                }

                if (query.IsResolutionCount)
                {
                    // If a later query names the same ID, its count overwrites the earlier entry.
                    var resCount = ProcessInstance.MainDatabase.GetCount(query.Query, dbConn);
                    foreach (var id in query.IDs)
                    {
                        _resolutionCounts_[id] = resCount;
                    }

                    continue;
                }

                // Non-count statements, such as the inserts that fill step tables, run for effect
                // only.
                ProcessInstance.MainDatabase.Execute(query.Query, dbConn);
            }

            ProcessInstance.ProcessStageComplete(false);

            // With temporary tables no drop is sent; otherwise the step tables are real tables and
            // are dropped here, on the same connection, before the report is built.
            if (!ProcessInstance.QueryGenerator.AreTempTablesSupported)
            {
                foreach (var query in GetStepTableDropQueries(ProcessInstance.QueryGenerator, queryByTableRules))
                {
                    ProcessInstance.MainDatabase.Execute(query, dbConn);
                }
            }

            // Set even when nothing was dropped, so from here on the catch skips table cleanup.
            stepTablesDropped = true;
            try
            {
                dbConn.Close();
            }
            catch
            {
                // Ignore close errors after the waterfall has completed.
            }

            // Built only after every count is in, since the report reads them back.
            CreateExcelReport();
        }
        catch (Exception ex)
        {
            try
            {
                dbConn.Close();
            }
            catch
            {
                // Ignore close errors from a failed dbConn (possibly null).
            }

            // If the waterfall fails mid-way through, still attempt to drop the step tables that
            // were created.
            if (!stepTablesDropped)
            {
                DropStepTablesAfterFailure(queryByTableRules);
            }

            // Logged and rethrown after cleanup so the original exception reaches the caller.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    ///     Returns the SQL statements that drop the step tables. If the database doesn't support
    ///     temporary tables, the waterfall creates real tables, so they have to be dropped
    ///     explicitly once the waterfall is complete.
    /// </summary>
    internal static List<string> GetStepTableDropQueries(
        PelneRex.Resonance.QueryGenerator.IQueryGenerator queryGenerator,
        IEnumerable<DataSamplerTable> samplers)
    {
        var queries = new List<string>();
        foreach (var sampler in samplers)
        {
            // Each sampler's drop statements are appended to the shared list in sampler order,
            // using the generator's write schema.
            queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, sampler.TableName);
        }

        return queries;
    }

    /// <summary>
    ///     Attempts to drop the waterfall's step tables using a fresh database connection after
    ///     the waterfall has failed. Failures to drop individual tables are logged rather than
    ///     thrown, so the original exception is not masked.
    /// </summary>
    private void DropStepTablesAfterFailure(List<DataSamplerTable> samplers)
    {
        // Nothing to drop when temporary tables are used or no step table was queued.
        if (ProcessInstance.QueryGenerator.AreTempTablesSupported || !samplers.Any())
        {
            return;
        }

        IDbConnection recoveryConnection = null;
        try
        {
            recoveryConnection = ProcessInstance.MainDatabase.GetConnection();
            // Each table gets its own try, so one failed drop doesn't stop the rest.
            foreach (var sampler in samplers)
            {
                try
                {
                    foreach (var query in GetStepTableDropQueries(ProcessInstance.QueryGenerator, new[] { sampler }))
                    {
                        ProcessInstance.MainDatabase.Execute(query, recoveryConnection);
                    }
                }
                catch (Exception tableEx)
                {
                    LoggerHelper.Log("Unable to drop waterfall step table " + sampler.TableName +
                                     " in schema " + ProcessInstance.QueryGenerator.WriteSchema +
                                     " after the waterfall failed: " + tableEx.Message,
                        TraceEventType.Warning, "Business Error");
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Log("Unable to drop waterfall step tables (" +
                             string.Join(", ", samplers.Select(s => s.TableName)) + ") in schema " +
                             ProcessInstance.QueryGenerator.WriteSchema + " after the waterfall failed: " +
                             ex.Message, TraceEventType.Warning, "Business Error");
        }
        finally
        {
            try
            {
                if (recoveryConnection != null)
                {
                    recoveryConnection.Close();
                }
            }
            catch
            {
                // Ignore close errors; the connection may already be in a broken state.
            }
        }
    }

    /// <summary>
    /// Builds the single "Waterfall" sheet from the counts gathered by Execute and, in LocalFile
    /// mode, also writes it to a Temp folder beside the executing assembly. Each call builds a new
    /// sheet and replaces ExcelWorksheet.
    /// </summary>
    public void CreateExcelReport()
    {
        try
        {
            // Without a rule there is nothing to lay out, and ExcelWorksheet keeps its previous
            // value.
            if (BlockWaterfall.SelectionRule == null)
            {
                return;
            }

            var ruleRoot = BlockWaterfall.SelectionRule;
            SelectionRule.ApplyFullDisplayNameToCriterionAttributeInList(ruleRoot);
            List<ExcelWorkSheet> lst = new List<ExcelWorkSheet>();
            if (_stylesheetBuilder == null)
            {
                _stylesheetBuilder = new ExcelStylesheetBuilder();
            }

            // Layout depth from GetNumberOfLevels, shifted by the default indent. Example: depth 3
            // with DefaultIndent 1 gives 4, so NumberOfNestedLevels becomes 3.
            var firstLevelNum = GetNumberOfLevels(ruleRoot, 0);
            var defaultIndent = 0;
            if (BlockWaterfall.DefaultIndent != null)
            {
                firstLevelNum += BlockWaterfall.DefaultIndent.Value;
                defaultIndent = BlockWaterfall.DefaultIndent.Value;
            }

            // A single level leaves NumberOfNestedLevels as it was, which is null on a first call.
            if (firstLevelNum > 1)
            {
                NumberOfNestedLevels = firstLevelNum - 1;
            }

            // The depth computed above is passed as the sheet's nesting depth.
            var worksheet = new ExcelWorkSheet("Waterfall", 1, NumberOfNestedLevels, _stylesheetBuilder);
            // Header rows are written at level defaultIndent+1, the level IsTopLevel treats as the
            // top.
            AddHeaderRows(worksheet, BlockWaterfall.HeaderRows, defaultIndent + 1);
            // Starts one below that level because BuildExcelWorksheet increments currentLevel on
            // entry, so the root list also lands on defaultIndent+1.
            BuildExcelWorksheet(worksheet, ruleRoot, null, defaultIndent, 0);
            // Finalise runs once every row has been written.
            worksheet.Finalise();
            lst.Add(worksheet);
            ExcelWorksheet = worksheet;

            switch (BlockWaterfall.ExportMode)
            {
                case BlockSelectionWaterfall.eExportMode.LocalFile:
                    // The output folder is the assembly's directory, then a Temp subfolder, then a
                    // name made of year, month, day, hour, minute and millisecond run together
                    // without padding, followed by the first five characters of this instance's
                    // ID.
                    var outPath = Path.GetDirectoryName(
                        Assembly.GetExecutingAssembly().Location);
                    // Strips a "file:\" prefix if the location string carries one.
                    outPath = outPath.Replace("file:\\", "");
                    outPath =
                        outPath + "\\Temp\\" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day +
                        DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Millisecond +
                        ID.ToString().Substring(0, 5);
                    _outputFile_ = outPath + "\\waterfall.xlsx";
                    //create the excel report
                    var excelPackage = new ExcelPackage();
                    excelPackage.CreateExcelReport(outPath, "waterfall.xlsx", lst, _stylesheetBuilder);
                    break;
                // Stream mode writes nothing here; callers fetch the bytes from
                // GetWorksheetResult.
                case BlockSelectionWaterfall.eExportMode.Stream:
                    break;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Left empty because the report is built inside Execute by CreateExcelReport.
    /// </summary>
    protected override void GenerateReports()
    {
    }

    /// <summary>
    /// Needs BlockWaterfall.SelectionRule to be set. The counter is never reset, so each call on
    /// this instance yields a new name.
    /// </summary>
    public string GetNextTableName()
    {
        _index++;
        // Names combine the first seven characters of the rule ID with the counter, for example
        // "NORTALIA_SRW_xxxxxxx_3". Two runs of the same rule produce the same names.
        return "NORTALIA_SRW_" + BlockWaterfall.SelectionRule.ID.ToString().Substring(0, 7) + "_" + _index.ToString();
    }

    /// <summary>
    ///     Create a sampler for the resolution keys of subject from one criterion
    /// </summary>
    internal static DataSamplerTable CreateRollupSampler(ICriteria group, CriterionAssociation assocChild,
        ResolutionLevel resolutionLevel, string tableName)
    {
        // Builds a step table whose only column is the resolution key, filled from a deep copy of
        // the group wrapped in a list over the resolution level's default table. The join override
        // comes from assocChild and is null when assocChild is null. BuildQueries uses it in
        // resolution-counts-only mode to replace a nested list with an exists check.
        var subjectSampler = new DataSamplerTable(
            new AttributeGroup("", resolutionLevel)
            {
                new AttributeColumn(resolutionLevel.ResolutionKey.ColumnName, resolutionLevel.ResolutionKey)
            }, tableName, true);
        var tempCriteria = new CriteriaList("", resolutionLevel.DefaultTable);
        tempCriteria.Add(new CriterionAssociation(group.Copy(true))
            { TableJoinOverride = assocChild?.TableJoinOverride });
        subjectSampler.Filters.Add(tempCriteria);
        return subjectSampler;
    }

    /// <summary>
    /// Walks one list of the rule, recursing into nested lists, and queues the statements Execute
    /// will run. In normal mode it keeps lastCriteria, a copy of the list holding the criteria seen
    /// so far, so each count is cumulative: the third criterion's count applies the first three. In
    /// resolution-counts-only mode it instead grows a mirror of the whole rule under
    /// resolutionSelection as it goes and counts that, so counts accumulate across levels in visit
    /// order. It returns the cumulative filter built for this list, which the caller counts in
    /// place of the nested list.
    /// </summary>
    private ICriteria BuildQueries(ref List<WaterfallQuery> queries,
        CriterionAssociation criteriaAssociation,
        List<DataSamplerTable> samplers,
        SelectionRule resolutionSelection,
        ICriteria parentCriteria)
    {
        try
        {
            var criteria = (ICriteria)criteriaAssociation.Criterion;
            // A deep copy emptied of its children keeps the list's type and table as the container
            // for the running filter.
            var lastCriteria = (ICriteria)criteria.Copy(true);
            lastCriteria.Clear();
            var rollUp = true;
            ResolutionLevel resolutionLevel = null;
            DatabaseTable dataBaseTable = null;
            if (BlockWaterfall.ResolutionCountsOnly)
            {
                //create a new selection rule with the resolution level and
                //all parent criteria only:
                if (resolutionSelection == null || parentCriteria == null)
                {
                    // First call only: a new empty rule with the root's name and resolution level
                    // becomes the mirror root, and the rule's total resolution count is queued
                    // under the root ID.
                    resolutionSelection =
                        new SelectionRule(BlockWaterfall.SelectionRule.Name, BlockWaterfall.SelectionRule.ResolutionLevel);
                    parentCriteria = resolutionSelection;

                    //resolve the resolution count for the ruleset
                    var qry = new WaterfallQuery
                    {
                        IDs = new List<Guid> { criteria.ID },
                        IsCount = false,
                        IsResolutionCount = true,
                        Query = ProcessInstance.QueryGenerator.GetCountQueryString(
                            new SelectionRule("", BlockWaterfall.SelectionRule.ResolutionLevel), true),
                        ResolutionName = BlockWaterfall.SelectionRule.ResolutionLevel.DefaultTable.TableName + "_" +
                                         BlockWaterfall.SelectionRule.ResolutionLevel.ResolutionKey.ColumnName
                    };

                    queries.Add(qry);
                }
                else
                {
                    // Nested call: a copy of this association is attached to the mirror and
                    // emptied, so children are added to the mirror as they are visited.
                    var newCriteria = criteriaAssociation.Copy();
                    parentCriteria.Add(newCriteria);
                    parentCriteria = (ICriteria)newCriteria.Criterion;
                    parentCriteria.Clear();
                }

                // In this mode the running filter is the mirror node itself.
                lastCriteria = parentCriteria;
            }

            // Picks the counting unit: a rule's resolution level; else the table's primary key
            // used as a resolution level; else, with no key, rows of the table are counted and
            // rollUp is off.
            var rule = criteria as SelectionRule;
            if (rule != null)
            {
                resolutionLevel = rule.ResolutionLevel;
                dataBaseTable = rule.ResolutionLevel.DefaultTable;
            }
            else if (criteria.DatabaseTable.PrimaryKeyColumn != null)
            {
                resolutionLevel = new ResolutionLevel(criteria.DatabaseTable, criteria.DatabaseTable.PrimaryKeyColumn);
                dataBaseTable = criteria.DatabaseTable;
            }
            else
            {
                rollUp = false;
                dataBaseTable = criteria.DatabaseTable;
            }

            var firstCriterion = true;
            var numInList = 0;
            CriteriaList previousCriteriaGroup = null;

            string queryString = string.Empty;
            string resName = string.Empty;

            // Total for the unit, used as the starting count for the list.
            if (rollUp)
            {
                queryString = ProcessInstance.QueryGenerator.GetCountQueryString(
                    new SelectionRule("",
                        resolutionLevel), true);
                resName = resolutionLevel.DefaultTable.TableName + "_" + resolutionLevel.ResolutionKey.ColumnName;
            }
            else
            {
                queryString = ProcessInstance.QueryGenerator.GetCountQueryString(
                    new CriteriaList("", dataBaseTable), false, true);
                resName = dataBaseTable.TableName;
            }

            if (!BlockWaterfall.ResolutionCountsOnly)
            {
                // Totals are shared by resolution name, so when a unit is already queued this
                // list's ID is added to it instead of queuing a second identical query.
                WaterfallQuery ruleQry = queries.Where(qry => qry.ResolutionName == resName).FirstOrDefault();
                if (ruleQry == null)
                {
                    var qry = new WaterfallQuery
                    {
                        IDs = new List<Guid> { criteria.ID },
                        IsCount = false,
                        IsResolutionCount = true,
                        Query = queryString,
                        ResolutionName = resName
                    };

                    queries.Add(qry);
                }
                else
                {
                    ruleQry.IDs.Add(criteria.ID);
                }
            }

            // Chains siblings within this list so Execute can find each And-joined row's
            // predecessor for the drop-off.
            Guid? previousCriterionID = null;

            foreach (var groupcriteria in criteria)
            {
                // One result per child: the first child is marked first with a blank label, and
                // later ones get And or Or.
                CriterionResults.Add(new WaterfallCriterionResult
                {
                    CriterionID = groupcriteria.Criterion.ID,
                    Status = WaterfallCriterionStatus.Pending,
                    IsFirstInGroup = groupcriteria == criteria.First(),
                    AndOrLabel = (groupcriteria == criteria.First())
                        ? AndOrLabel.Blank
                        : (groupcriteria.AndOr == AndOr.And)
                            ? AndOrLabel.And
                            : AndOrLabel.Or,
                    IncludeExclude = groupcriteria.InclusionRule,
                    PreviousCriterionID = previousCriterionID
                });

                previousCriterionID = groupcriteria.Criterion.ID;
                var newCriteria = groupcriteria.Criterion;
                if (newCriteria is ICriteria)
                {
                    // Kept for the merge tests below, which only read it when the current child is
                    // a list.
                    numInList = ((ICriteria)newCriteria).Count(); //number of criteria in the sub list
                    // The nested call returns its own cumulative filter, which takes the nested
                    // list's place from here on; the original ID is copied onto it so its counts
                    // are keyed to the original list.
                    newCriteria = BuildQueries(ref queries, groupcriteria, samplers, resolutionSelection,
                        parentCriteria);
                    newCriteria.ID = ((ICriteria)groupcriteria.Criterion).ID;
                }
                else if (BlockWaterfall.ResolutionCountsOnly)
                {
                    // Leaves join the mirror as copies, so the next count of the mirror includes
                    // them.
                    parentCriteria.Add(groupcriteria.Copy());
                }

                if (!BlockWaterfall.ResolutionCountsOnly)
                {
                    // An And-joined or first child is appended to the open Or group if one exists,
                    // otherwise to the running filter. Example A, or B, and C: A goes to the
                    // filter, B opens a group and C joins B's group, giving A or (B and C).
                    if (groupcriteria.AndOr == AndOr.And || !lastCriteria.Any())
                    {
                        if (previousCriteriaGroup != null)
                        {
                            //we are already building an or group, so put this criterion in that group:
                            previousCriteriaGroup.Add(groupcriteria.Copy());
                        }
                        else
                        {
                            lastCriteria.Add(groupcriteria.Copy());
                        }
                    }
                    else if (groupcriteria.AndOr == AndOr.Or)
                    {
                        //we are making an or group:
                        if (previousCriteriaGroup != null)
                        {
                            var i = lastCriteria.Add(previousCriteriaGroup);
                            i.AndOr = AndOr.Or;
                        }

                        previousCriteriaGroup = new CriteriaList("", lastCriteria.DatabaseTable);
                        previousCriteriaGroup.Clear();
                        previousCriteriaGroup.Add(groupcriteria.Copy());
                    }

                    //executable:
                    ICriteria query;
                    // With a group open, the executable filter is a new list holding the running
                    // filter or'ed with the open group, and lastCriteria itself is left untouched.
                    if (previousCriteriaGroup == null)
                    {
                        query = lastCriteria;
                    }
                    else
                    {
                        query = new CriteriaList("", lastCriteria.DatabaseTable);
                        query.Add(lastCriteria);
                        var i = query.Add(previousCriteriaGroup);
                        i.AndOr = AndOr.Or;
                    }

                    // Child on a different table from its list, with a counting unit and waterfall
                    // step tables enabled: the cumulative filter is written to a step table of
                    // resolution keys, and once the running filter collapses below, later criteria
                    // filter on that table.
                    if (newCriteria.DatabaseTable.Name != criteria.DatabaseTable.Name && rollUp &&
                        ProcessInstance.QueryGenerator.IsTempTableForWaterfallEnabled)
                    {
                        //create temp table on resolution level:
                        var subjectSampler = new DataSamplerTable(
                            new AttributeGroup("", resolutionLevel)
                            {
                                new AttributeColumn(resolutionLevel.ResolutionKey.ColumnName,
                                    resolutionLevel.ResolutionKey)
                            }, GetNextTableName(), true);
                        // The step table is filled by the cumulative filter, so it holds the keys
                        // left after this child.
                        subjectSampler.Filters.Add(query);

                        samplers.Add(subjectSampler);
                        // Insert statements are queued with no IDs, ahead of the count that reads
                        // the table.
                        var queryList = ProcessInstance.QueryGenerator.GetDataSampleQueries(subjectSampler);
                        foreach (var insertIntoQueryString in queryList)
                        {
                            queries.Add(new WaterfallQuery
                            {
                                IDs = null,
                                IsCount = false,
                                Query = insertIntoQueryString,
                                IsResolutionCount = false
                            });
                        }

                        var tableOfResolutionKeys = subjectSampler.GetDatabaseTable(ProcessInstance.QueryGenerator);

                        var resolutionColumn =
                            tableOfResolutionKeys.GetColumn(resolutionLevel.ResolutionKey.ColumnName);

                        var criterionColumn =
                            criteria.DatabaseTable.GetColumn(resolutionLevel.ResolutionKey.ColumnName);

                        new AttributeGroup("", resolutionLevel);

                        var attributeExists =
                            new CriterionExists(new AttributeExists(criteria.DatabaseTable, "",
                                tableOfResolutionKeys));
                        // Registers a join from the list's table to the step table on the
                        // resolution key column, which the exists check depends on.
                        ProcessInstance.QueryGenerator.AddTemporaryJoin(criteria.DatabaseTable, criterionColumn,
                            tableOfResolutionKeys, resolutionColumn);
                        CriterionAssociation nextCriterionAssociation = null;
                        // The next sibling is only looked up when the list has more entries than
                        // this child's Order value.
                        if (criteria.Count() > groupcriteria.Order)
                        {
                            nextCriterionAssociation = criteria.NextSibling(groupcriteria);
                        }

                        // The running filter collapses to the single exists check, and any Or
                        // group closes, when no group is open or the next sibling starts an Or;
                        // otherwise the group stays open and the filter is left as built.
                        if (previousCriteriaGroup == null ||
                            nextCriterionAssociation != null &&
                            nextCriterionAssociation.AndOr == AndOr.Or
                        )
                        {
                            lastCriteria.Clear();
                            var lastRule = lastCriteria as SelectionRule;
                            if (lastRule != null)
                            {
                                lastRule.AddCriterion(attributeExists);
                            }
                            else
                            {
                                ((CriteriaList)lastCriteria).Add(attributeExists);
                            }

                            previousCriteriaGroup = null;
                        }
                        //create & add new count query with resolution rule:
                        var dataSelection = tableOfResolutionKeys.GetAsEmptySelection("");
                        // The count is taken over the step table itself, with its key column set
                        // as the resolution key.
                        dataSelection.ResolutionLevel.ResolutionKey = resolutionColumn;
                        queries.Add(new WaterfallQuery
                        {
                            IDs = new List<Guid> { newCriteria.ID },
                            IsCount = true,
                            IsResolutionCount = false,
                            Query = ProcessInstance.QueryGenerator.GetCountQueryString(dataSelection, true)
                        });
                    }
                    else if (newCriteria.DatabaseTable.Name != criteria.DatabaseTable.Name && rollUp &&
                             !ProcessInstance.QueryGenerator.IsTempTableForWaterfallEnabled)
                    {
                        //create query as is, since results will not be stored and will not be re-used
                        queries.Add(new WaterfallQuery
                        {
                            IDs = new List<Guid> { newCriteria.ID },
                            IsCount = true,
                            IsResolutionCount = false,
                            Query = ProcessInstance.QueryGenerator.GetCountQueryString(query, true)
                        });
                    }
                    else if (newCriteria.DatabaseTable.Name != criteria.DatabaseTable.Name && !rollUp)
                    {
                        //this is an attribute count that is performed at the criteria level, use criteria level count
                        queries.Add(new WaterfallQuery
                        {
                            IDs = new List<Guid> { newCriteria.ID },
                            IsCount = true,
                            IsResolutionCount = false,
                            Query = ProcessInstance.QueryGenerator.GetCountQueryString(query, false, true)
                        });
                    }
                    else if (newCriteria is ICriteria && firstCriterion && numInList > 0 &&
                             groupcriteria.InclusionRule == InclusionRule.Include)
                    {
                        //last criteria in list is a criteria
                        //combine ids since running the same query, and we're trying to see what to remove from the current selection
                        queries.Last().IDs.Add(newCriteria.ID);
                    }
                    else
                    {
                        //query the number of resolution keys for the calculated resolution
                        queries.Add(new WaterfallQuery
                        {
                            IDs = new List<Guid> { newCriteria.ID },
                            IsCount = true,
                            IsResolutionCount = false,
                            Query = ProcessInstance.QueryGenerator.GetCountQueryString(query, true)
                        });
                    }

                    // Only the first child qualifies for that merge.
                    firstCriterion = false;
                }
                else
                {
                    // A reversed copy lets the search find the latest count query.
                    var reversedQueries = new List<WaterfallQuery>(queries);
                    reversedQueries.Reverse();
                    var lastCountQuery = reversedQueries.Where(qry => qry.IsCount).FirstOrDefault();
                    // A non-empty nested list shares the latest count query, which the nested call
                    // queued while counting the mirror after adding its last child.
                    if (lastCountQuery != null && newCriteria is ICriteria && numInList > 0)
                    {
                        //the sub list is counted by the same query as the last count
                        lastCountQuery.IDs.Add(newCriteria.ID);
                        // With a counting unit and step tables enabled, a cross-table nested list
                        // is then rolled up into a step table and replaced in the mirror by an
                        // exists check, so later counts read the step table instead of the list.
                        if (newCriteria.DatabaseTable.TableName != criteria.DatabaseTable.TableName && rollUp &&
                            ProcessInstance.QueryGenerator.IsTempTableForWaterfallEnabled)
                        {
                            // Looks up the mirror's copy of this association by its ID; if it
                            // isn't found, nothing is rolled up.
                            var parentAssociation = parentCriteria.Item(groupcriteria.ID);
                            if (parentAssociation != null)
                            {
                                //roll the sub list up into a temp table of resolution keys:
                                var rollupSampler = CreateRollupSampler((ICriteria)newCriteria, parentAssociation,
                                    resolutionLevel, GetNextTableName());
                                samplers.Add(rollupSampler);
                                foreach (var insertIntoQueryString in
                                         ProcessInstance.QueryGenerator.GetDataSampleQueries(rollupSampler))
                                {
                                    queries.Add(new WaterfallQuery
                                    {
                                        IDs = null,
                                        IsCount = false,
                                        Query = insertIntoQueryString,
                                        IsResolutionCount = false
                                    });
                                }

                                var tableOfResolutionKeys =
                                    rollupSampler.GetDatabaseTable(ProcessInstance.QueryGenerator);

                                var resolutionColumn =
                                    tableOfResolutionKeys.GetColumn(resolutionLevel.ResolutionKey.ColumnName);

                                var criterionColumn =
                                    criteria.DatabaseTable.GetColumn(resolutionLevel.ResolutionKey.ColumnName);

                                new AttributeGroup("", resolutionLevel);

                                var attributeExists =
                                    new CriterionExists(new AttributeExists(criteria.DatabaseTable, "",
                                        tableOfResolutionKeys));
                                ProcessInstance.QueryGenerator.AddTemporaryJoin(criteria.DatabaseTable,
                                    criterionColumn, tableOfResolutionKeys, resolutionColumn);
                                parentAssociation.Criterion = attributeExists;
                            }
                        }
                    }
                    else
                    {
                        //query the number of resolution keys for the calculated resolution
                        queries.Add(new WaterfallQuery
                        {
                            IDs = new List<Guid> { newCriteria.ID },
                            IsCount = true,
                            IsResolutionCount = false,
                            Query =
                                ProcessInstance.QueryGenerator.GetCountQueryString(resolutionSelection, true)
                        });
                    }
                }
            }

            return lastCriteria;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Writes each configured header string as its own row: the text in the first data column,
    /// three blank dark cells and blank trailing columns. It then moves CurrentRow on by two. A
    /// null or empty list writes nothing and skips no rows.
    /// </summary>
    private void AddHeaderRows(ExcelWorkSheet xclSheet, List<string> headerRows, int currentLevel)
    {
        try
        {
            if (headerRows == null || !headerRows.Any())
            {
                return;
            }

            foreach (var row in headerRows)
            {
                var wsxonewoseprop = AddRow(xclSheet, currentLevel, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsxonewoseprop, BlockWaterfall.NumberOfFillerColumns,
                    row, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsxonewoseprop, BlockWaterfall.NumberOfFillerColumns + 1, "",
                    ExcelHelper.StyleHeaderDarkBackground, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsxonewoseprop, BlockWaterfall.NumberOfFillerColumns + 2,
                    "", ExcelHelper.StyleHeaderDarkBackground, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsxonewoseprop, BlockWaterfall.NumberOfFillerColumns + 3,
                    "", ExcelHelper.StyleHeaderDarkBackground, false);
                AddTrailingColumns(xclSheet, wsxonewoseprop);
            }

            xclSheet.CurrentRow += 2;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Nesting level for a row, passed to the sheet. With NestSubCounts and a level above 1 it is
    /// the level minus one, plus one for Or-group rows, capped at 8: level 3 in an Or group gives
    /// 3. Otherwise Or-group rows get 1 and other rows null.
    /// </summary>
    private int? GetNestedLevel(int currentLevel, bool isOrgroup)
    {
        if (BlockWaterfall.NestSubCounts == true && currentLevel > 1)
        {
            var nestedLevel = currentLevel - 1;
            if (isOrgroup)
            {
                nestedLevel++;
            }

            if (nestedLevel > 8)
            {
                nestedLevel = 8;
            }

            return nestedLevel;
        }

        if (isOrgroup)
        {
            return 1;
        }

        return null;
    }

    /// <summary>
    /// The top level is defaultIndent+1, or 1 without an indent: with an indent of 2, only level 3
    /// is top.
    /// </summary>
    private bool IsTopLevel(int currentLevel)
    {
        if (BlockWaterfall.DefaultIndent != null)
        {
            return (currentLevel - BlockWaterfall.DefaultIndent.Value) == 1;
        }

        return currentLevel == 1;
    }

    /// <summary>
    /// One "&gt;" per tab level followed by a space, and empty at level 0: level 2 gives "&gt;&gt;
    /// ".
    /// </summary>
    private string CurrentTabString(int tabLevel)
    {
        var tempstring = string.Empty;
        for (var i = 0; i < tabLevel; i++)
        {
            tempstring += ">";
        }

        if (tempstring.Length > 0)
        {
            tempstring += " ";
        }

        return tempstring;
    }

    /// <summary>
    /// Requests a row of 4 plus filler plus trailing columns and fills the filler cells with blank
    /// off-white cells. Example: 2 filler and 1 trailing column put filler at 0-1, the four data
    /// columns at 2-5 and trailing at 6.
    /// </summary>
    private Row AddRow(ExcelWorkSheet xclSheet, int currentLevel, bool isOrGroup)
    {
        try
        {
            var row = xclSheet.BuildExcelWorksheet_AddRow(
                4 + BlockWaterfall.NumberOfFillerColumns + BlockWaterfall.NumberOfTrailingColumns,
                GetNestedLevel(currentLevel, isOrGroup));
            if (BlockWaterfall.NumberOfFillerColumns > 0)
            {
                for (var i = 0; i < BlockWaterfall.NumberOfFillerColumns; i++)
                {
                    xclSheet.BuildExcelWorksheet_AddInlineStr(row, i,
                        string.Empty, ExcelHelper.StyleOffWhiteBackgroundRight, false);
                }
            }

            return row;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Fills the columns after the four data columns with blank off-white cells and returns the
    /// same row.
    /// </summary>
    private Row AddTrailingColumns(ExcelWorkSheet xclSheet, Row rNode)
    {
        try
        {
            if (BlockWaterfall.NumberOfTrailingColumns > 0)
            {
                for (var i = 4 + BlockWaterfall.NumberOfFillerColumns;
                     i < 4 + BlockWaterfall.NumberOfFillerColumns + BlockWaterfall.NumberOfTrailingColumns;
                     i++)
                {
                    xclSheet.BuildExcelWorksheet_AddInlineStr(rNode, i,
                        string.Empty, ExcelHelper.StyleOffWhiteBackgroundRight, false);
                }
            }

            return rNode;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Maps a data column index to a sheet column by skipping the filler: index 1 with 2 filler
    /// columns is 3.
    /// </summary>
    public int CurrentColumn(int index)
    {
        return index + BlockWaterfall.NumberOfFillerColumns;
    }

    /// <summary>
    /// Off-white italic unless nesting is on and the row is below level 1. In that case the style
    /// is pale when the default header is hidden and grey otherwise, with a top border when the row
    /// follows a nested list's block.
    /// </summary>
    private ExcelCellStyle GetCellStyleLabel(int currentLevel, bool isUnderOr, bool isPrecededByCriteria)
    {
        var retVal = ExcelHelper.StyleOffWhiteBackgroundItalicCharcoal;
        if (BlockWaterfall.NestSubCounts && currentLevel > 1)
        {
            if (BlockWaterfall.HideDefaultHeader && !isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBackgroundItalicCharcoal;
            }
            else if (BlockWaterfall.HideDefaultHeader && isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBackgroundItalicCharcoalBorderTop;
            }
            else if (isPrecededByCriteria)
            {
                retVal = ExcelHelper.StyleGrayBackgroundItalicCharocalBorderTop;
            }
            else
            {
                retVal = ExcelHelper.StyleGrayBackgroundItalicCharocal;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Same choice as the label style, for right-aligned operator cells.
    /// </summary>
    private ExcelCellStyle GetCellStyleOperator(int currentLevel, bool isUnderOr, bool isPrecededByCriteria)
    {
        var retVal = ExcelHelper.StyleOffWhiteBackgroundRight;
        if (BlockWaterfall.NestSubCounts && currentLevel > 1)
        {
            if (BlockWaterfall.HideDefaultHeader && !isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBackgroundRight;
            }
            else if (BlockWaterfall.HideDefaultHeader && isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBackgroundRightBorderTop;
            }
            else if (isPrecededByCriteria)
            {
                retVal = ExcelHelper.StyleGrayBackgroundRightBorderTop;
            }
            else
            {
                retVal = ExcelHelper.StyleGrayBackgroundRight;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Same choice again for count cells, where the hidden-header variants are pale blue.
    /// </summary>
    private ExcelCellStyle GetCellStyleNumber(int currentLevel, bool isUnderOr, bool isPrecededByCriteria)
    {
        var retVal = ExcelHelper.StyleOffWhiteBackground;
        if (BlockWaterfall.NestSubCounts && currentLevel > 1)
        {
            if (BlockWaterfall.HideDefaultHeader && !isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBlueBackground;
            }
            else if (BlockWaterfall.HideDefaultHeader && isPrecededByCriteria)
            {
                retVal = ExcelHelper.StylePaleBlueBackgroundBorderTop;
            }
            else if (isPrecededByCriteria)
            {
                retVal = ExcelHelper.StyleGrayBackgroundBorderTop;
            }
            else
            {
                retVal = ExcelHelper.StyleGrayBackground;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Writes one list and, through recursion, its nested lists. It increments currentLevel on
    /// entry, then writes header rows, an optional "Total available" row and one row per child with
    /// its count and drop-off, where drop-off is the previous known count minus this one. With
    /// NestSubCounts a nested list is written right under its own row; without it, nested lists
    /// follow the whole list as separate blocks. resolutionCount is non-null only in
    /// resolution-counts-only mode, and null or -1 means no total.
    /// </summary>
    private void BuildExcelWorksheet(ExcelWorkSheet xclSheet, ICriteria Criteria, long? resolutionCount,
        int currentLevel, int tabLevel)
    {
        try
        {
            Row wsr = null;
            currentLevel++;
            // Full header block: the Name and spacer rows appear only at the top or when not
            // nesting; the Resolution or Table row, and Notes when there is a description, are
            // always written.
            if (!BlockWaterfall.HideDefaultHeader)
            {
                //Name:
                if (IsTopLevel(currentLevel) || !(BlockWaterfall.NestSubCounts))
                {
                    wsr = AddRow(xclSheet, currentLevel, false);

                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        "Name:", ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        Criteria.Name, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);

                    AddTrailingColumns(xclSheet, wsr);
                }

                //Resolution or Table:
                var rule = Criteria as SelectionRule;
                if (rule != null)
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        Criteria.Name, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        "Resolution: " + rule.ResolutionLevel.Name, ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);

                    AddTrailingColumns(xclSheet, wsr);
                }
                else
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        Criteria.Name, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        "Table: " + Criteria.DatabaseTable.TableName, ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);

                    AddTrailingColumns(xclSheet, wsr);
                }

                //Description:
                if (!string.IsNullOrEmpty(Criteria.Description))
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns, "Notes:",
                        ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        Criteria.Description, ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);

                    AddTrailingColumns(xclSheet, wsr);
                }

                //spacer:
                if (IsTopLevel(currentLevel) || !(BlockWaterfall.NestSubCounts))
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", ExcelHelper.StyleHeaderDarkBackground, false);

                    AddTrailingColumns(xclSheet, wsr);
                }
            }
            else if (!IsTopLevel(currentLevel))
            {
                wsr = AddRow(xclSheet, currentLevel, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                    CurrentTabString(tabLevel) + Criteria.Name, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite,
                    true);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                    "Table: " + Criteria.DatabaseTable.TableName, ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                    "", ExcelHelper.StyleHeaderDarkBackground, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                    "", ExcelHelper.StyleHeaderDarkBackground, false);

                AddTrailingColumns(xclSheet, wsr);
            }

            // Top border:
            if (IsTopLevel(currentLevel) || !BlockWaterfall.NestSubCounts)
            {
                wsr = AddRow(xclSheet, currentLevel, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                    "", ExcelHelper.StyleMidBackgroundWhiteBorderTop, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                    "Criterion", ExcelHelper.StyleMidBackgroundWhiteBorderTop, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                    "Count", ExcelHelper.StyleMidBackgroundWhiteBorderTopRight, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                    "Drop Off", ExcelHelper.StyleMidBackgroundWhiteBorderTopRight, false);

                AddTrailingColumns(xclSheet, wsr);
            }

            // -1 marks an unknown running total; drop-off cells stay blank while it holds.
            var resolutionTotal = -1L;

            // A passed-in count takes priority over the dictionary entry for this list's ID.
            if (resolutionCount != null && resolutionCount > -1)
            {
                //Total:
                if (!BlockWaterfall.HideResolutionCounts)
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        string.Empty, GetCellStyleOperator(currentLevel, false, false), false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        "Total available", GetCellStyleLabel(currentLevel, false, false), true);
                    xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        resolutionCount.Value.ToString(), GetCellStyleNumber(currentLevel, false, false));
                    xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", GetCellStyleNumber(currentLevel, false, false));

                    AddTrailingColumns(xclSheet, wsr);
                }

                // Set even when the row is hidden, so drop-offs still start from it.
                resolutionTotal = resolutionCount.Value;
            }
            else if (_resolutionCounts_ != null && _resolutionCounts_.ContainsKey(Criteria.ID))
            {
                //Total:
                if (!BlockWaterfall.HideResolutionCounts)
                {
                    wsr = AddRow(xclSheet, currentLevel, false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                        string.Empty, GetCellStyleOperator(currentLevel, false, false), false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        "Total available", GetCellStyleLabel(currentLevel, false, false), true);
                    xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        _resolutionCounts_[Criteria.ID].ToString(), GetCellStyleNumber(currentLevel, false, false));
                    xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "", GetCellStyleNumber(currentLevel, false, false));

                    AddTrailingColumns(xclSheet, wsr);
                }

                resolutionTotal = _resolutionCounts_[Criteria.ID];
            }

            long? resolutionCountForCriterion = default(long?);

            // Seeds the count passed to the first nested list with this list's total; after each
            // child it is replaced, as the existing note further down explains.
            if (BlockWaterfall.ResolutionCountsOnly && resolutionTotal > -1)
            {
                resolutionCountForCriterion = resolutionTotal;
            }

            //Criterion:
            var countremaining = resolutionTotal;
            // Any Or-joined child switches the list to group layout, where a "Group N" row heads
            // each run of children that share a GroupID.
            var anytoexclude =
                Criteria.Where(crit => crit.AndOr == AndOr.Or).Any();

            var isFirstCriteria = true;
            var count = 0;
            var lastGroupID = 0;
            var isPrecededByCriteria = false;
            var precededByGroup = false;
            foreach (var groupCriteria in Criteria)
            {
                string inclusionRuleString = string.Empty;
                // The first child has no joining word; later ones show "or" or "and".
                if (isFirstCriteria)
                {
                    lastGroupID = groupCriteria.GroupID;
                }
                else if (groupCriteria.AndOr == AndOr.Or)
                {
                    inclusionRuleString = "or";
                }
                else
                {
                    inclusionRuleString = "and";
                }

                var criterion = groupCriteria.Criterion;

                long criteriaCount;
                if (anytoexclude)
                {
                    // A group header is written for the first child and whenever the GroupID
                    // changes.
                    if (isFirstCriteria || groupCriteria.GroupID != lastGroupID)
                    {
                        isPrecededByCriteria = false;
                        count++;
                        // Between groups, a blank Or-group spacer row separates them.
                        if (groupCriteria.GroupID != lastGroupID)
                        {
                            lastGroupID = groupCriteria.GroupID;
                            wsr = AddRow(xclSheet, currentLevel, true);
                            xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                                "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                            xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                                "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                            xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2, "",
                                GetCellStyleNumber(currentLevel, precededByGroup, false));
                            xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3, "",
                                GetCellStyleNumber(currentLevel, precededByGroup, false));

                            AddTrailingColumns(xclSheet, wsr);
                        }

                        wsr = AddRow(xclSheet, currentLevel, false);

                        xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                            inclusionRuleString, ExcelHelper.StylePastelBlueBackgroundRight, false);
                        xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                            $"Group {count.ToString()}", ExcelHelper.StylePastelBlueBackgroundItalicCharcoal, true);

                        //grab count of all the items in the group:
                        var alreadyFound = false;
                        var groupid = 0;
                        var associd = Guid.Empty;
                        // Finds the last child of the current group. Scanning stops at the first
                        // GroupID change after the current child, and associd holds the criterion
                        // ID of the last association seen, so the header shows the group's final
                        // cumulative count.
                        foreach (var grpCriteria in Criteria)
                        {
                            if (alreadyFound && grpCriteria.GroupID != groupid)
                            {
                                break;
                            }

                            if (!alreadyFound && grpCriteria.ID == groupCriteria.ID)
                            {
                                alreadyFound = true;
                                groupid = grpCriteria.GroupID;
                            }

                            if (grpCriteria.Criterion != null)
                            {
                                associd = grpCriteria.Criterion.ID;
                            }
                        }

                        var grpCountTotal = GetCountForID(associd);
                        if (grpCountTotal >= 0)
                        {
                            xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                                grpCountTotal.ToString(), ExcelHelper.StylePastelBlueBackground);
                            if (countremaining == -1)
                            {
                                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                                    string.Empty, ExcelHelper.StylePastelBlueBackground);
                            }
                            else
                            {
                                // Group drop-off is measured against the previous group's count,
                                // or against the list total for the first group. Example: total
                                // 1,000, group 1 ends at 600 (drop 400), group 2 at 400 (drop
                                // 200).
                                var matchCountDifference = countremaining - grpCountTotal;
                                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                                    matchCountDifference.ToString(), ExcelHelper.StylePastelBlueBackground);
                            }
                        }
                        else
                        {
                            xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                                string.Empty, ExcelHelper.StylePastelBlueBackground);
                            xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                                string.Empty, ExcelHelper.StylePastelBlueBackground);
                        }

                        AddTrailingColumns(xclSheet, wsr);

                        // A missing group count (-1) leaves later group drop-offs blank.
                        countremaining = grpCountTotal;
                        precededByGroup = true;

                        // Cleared so the child row under the header shows only include or exclude.
                        inclusionRuleString = string.Empty;
                    }
                }

                // In group layout every child row is marked as an Or-group row for nesting.
                wsr = AddRow(xclSheet, currentLevel, precededByGroup);
                // The word is appended with a leading space: "and" becomes "and include", and the
                // first child reads " include".
                if (groupCriteria.InclusionRule == InclusionRule.Exclude)
                {
                    inclusionRuleString += " exclude";
                }
                else
                {
                    inclusionRuleString += " include";
                }

                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                    inclusionRuleString, GetCellStyleOperator(currentLevel, precededByGroup, isPrecededByCriteria),
                    false);
                // Nested lists use the label style, and plain criteria the number style.
                if (criterion is ICriteria)
                {
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        criterion.Name, GetCellStyleLabel(currentLevel, precededByGroup, isPrecededByCriteria), true);
                }
                else
                {
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                        criterion.Name, GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria), true);
                }

                criteriaCount = GetCountForID(criterion.ID);

                //hold on to resolution count for key creation/removal, 
                if (criteriaCount >= 0)
                {
                    //loop through results and get count value for those ids
                    xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        criteriaCount.ToString(), GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria));
                    if (resolutionTotal == -1)
                    {
                        xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                            string.Empty, GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria));
                    }
                    else
                    {
                        // Row drop-off is measured against the last known count in this list, not
                        // the group total: total 1,000, then 800 gives 200, then 650 gives 150.
                        var matchCountDifference2 = resolutionTotal - criteriaCount;
                        xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                            matchCountDifference2.ToString(),
                            GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria));
                    }

                    // Only a found count moves the running total; a "?" row leaves it unchanged.
                    resolutionTotal = criteriaCount;
                }
                else
                {
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 2,
                        "?", GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria), false);
                    xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 3,
                        "?", GetCellStyleNumber(currentLevel, precededByGroup, isPrecededByCriteria), false);
                }

                AddTrailingColumns(xclSheet, wsr);

                //Nested criteria
                if (BlockWaterfall.NestSubCounts)
                {
                    if (criterion is ICriteria)
                    {
                        var crit = criterion as ICriteria;
                        // Or-group rows push the nested list one level deeper, and the callee adds
                        // one more on entry.
                        BuildExcelWorksheet(xclSheet, crit, resolutionCountForCriterion,
                            precededByGroup ? currentLevel + 1 : currentLevel, tabLevel + 1);
                        // The next row gets the top-border style, marking the end of the nested
                        // block.
                        isPrecededByCriteria = true;
                    }
                    else
                    {
                        isPrecededByCriteria = false;
                    }

                    // In resolution-counts-only mode this is set after the recursive call, so each
                    // nested list receives the count of the sibling before it, not its own.
                    if (BlockWaterfall.ResolutionCountsOnly)
                    {
                        resolutionCountForCriterion = criteriaCount;
                    }
                }

                isFirstCriteria = false;
            }

            //spacer:
            if (precededByGroup)
            {
                // Closing Or-group spacer after the last group.
                wsr = AddRow(xclSheet, currentLevel, true);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                    "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                    "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2, "",
                    GetCellStyleNumber(currentLevel, precededByGroup, false));
                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3, "",
                    GetCellStyleNumber(currentLevel, precededByGroup, false));

                AddTrailingColumns(xclSheet, wsr);
            }

            //spacer:
            if (BlockWaterfall.NestSubCounts && Criteria.Any())
            {
                // Closing spacer for a nested block.
                wsr = AddRow(xclSheet, currentLevel, false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns,
                    "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                xclSheet.BuildExcelWorksheet_AddInlineStr(wsr, BlockWaterfall.NumberOfFillerColumns + 1,
                    "", GetCellStyleOperator(currentLevel, precededByGroup, false), false);
                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 2, "",
                    GetCellStyleNumber(currentLevel, precededByGroup, false));
                xclSheet.BuildExcelWorksheet_AddCellValue(wsr, BlockWaterfall.NumberOfFillerColumns + 3, "",
                    GetCellStyleNumber(currentLevel, precededByGroup, false));

                AddTrailingColumns(xclSheet, wsr);
            }

            // Without nesting, each nested list follows as its own block after a two-row gap, one
            // level deeper and with no ">" prefix.
            if (!BlockWaterfall.NestSubCounts)
            {
                foreach (var groupCriteria in Criteria)
                {
                    if (groupCriteria.Criterion is ICriteria crit)
                    {
                        xclSheet.CurrentRow += 2;
                        BuildExcelWorksheet(xclSheet, crit, resolutionCountForCriterion, currentLevel, 0);
                    }

                    // In resolution-counts-only mode, each later list here also receives the
                    // previous sibling's count, while the first gets this list's total.
                    if (BlockWaterfall.ResolutionCountsOnly)
                    {
                        resolutionCountForCriterion =
                            GetCountForID(groupCriteria.Criterion
                                .ID); //hold on to resolution count for key creation/removal, 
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
    /// Computes the layout depth for CreateExcelReport. With nesting, each list adds one and a list
    /// with any Or adds one more; once 8 is reached it is returned at once, and otherwise the
    /// deepest branch wins. Without nesting the answer is 1, or 2 as soon as a visited list has an
    /// Or. Example with nesting: the root is 1, an Or list inside it 3, and a list inside that 4.
    /// </summary>
    private int GetNumberOfLevels(ICriteria Criteria, int currentLevel)
    {
        try
        {
            var anytoexclude =
                Criteria.Where(crit => crit.AndOr == AndOr.Or).Any();

            if (BlockWaterfall.NestSubCounts)
            {
                currentLevel++;
                if (anytoexclude)
                {
                    currentLevel++;
                }

                if (currentLevel >= 8)
                {
                    return 8;
                }
            }
            else
            {
                if (anytoexclude)
                {
                    return 2;
                }

                // Without nesting, nested lists don't deepen the layout, so each list restarts at
                // 1.
                currentLevel = 1;
            }

            //be sure that the current level is the largest bc of nested criteria
            var largestLevel = currentLevel;
            foreach (var groupCriteria in Criteria)
            {
                if (groupCriteria.Criterion is ICriteria)
                {
                    var crit = groupCriteria.Criterion as ICriteria;
                    var level = GetNumberOfLevels(crit, currentLevel);
                    if (level > largestLevel)
                    {
                        largestLevel = level;
                    }
                }
            }

            return largestLevel;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    //For each criteria ID resolve the count
    private long GetCountForID(Guid ID)
    {
        try
        {
            // Rows exist only for IDs named on count queries that ran; -1 stands for no count, and
            // BuildExcelWorksheet shows "?" or blank cells for it.
            var res = Results.GetResultSet("Waterfall Counts").GetRow(ID.ToString());
            if (res == null)
            {
                return -1;
            }

            return res.Value;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}

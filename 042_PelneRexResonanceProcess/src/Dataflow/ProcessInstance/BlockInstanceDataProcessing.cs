/*
 * Runs a block's configured data project over the records picked by its input filter, then feeds
 * the result into a data sampler that writes the block's output. If the project has dataflow
 * output and the block has bands, the project's table (the output table name plus "_DM") is
 * outer-joined on the resolution key, and its result column drives band sampling. Otherwise every
 * sampled record gets the first block output's sample name as a constant. After sampling, the
 * "_DM" table is dropped or the sample-name column is widened, and one waterfall selection per
 * band is recorded if waterfalls are required. Stop runs an optional rollback project against the
 * same "_DM" table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;

using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Dataflow block whose Execute and Stop both go through DataManagementHelper.RunCommand,
    /// passing false for the forward run and true for the rollback.
    /// </summary>
    public class BlockInstanceDataProcessing : BlockInstanceDataflowBase
    {
        #region Constructors

        public BlockInstanceDataProcessing()
        {

        }

        public BlockInstanceDataProcessing(BlockDataProcessing block, DataflowInstance ProcessInst)
            : base(block, ProcessInst)
        {
        }

        #endregion

        /// <summary>
        /// Fixed at true for every instance of this block; no condition varies it.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Runs the configured data project on the input records and samples its output
        /// </summary>
        protected override void Execute()
        {
            try
            {
                DataflowInstance ProcInst = (DataflowInstance)ProcessInstance;
                BlockDataProcessing PBlock = (BlockDataProcessing)ProcessBlock;
                DataflowTemplate PTemplate = (DataflowTemplate)ProcessBlock.Process;

                // Without a project the block logs and returns before any table is named or
                // sampled, so it produces no output of its own.
                if (PBlock.DMProject == null)
                {
                    this.LogCurrentActivity("No data project configured");
                    return;
                }
                var selectionRule = GetInputFilter(null, true);
                var fromsql = string.Empty;
                var wheresql = this.ProcessInstance.DatabaseObjects.QueryGenerator.GetWhereQuery(selectionRule, "r");
                // The alias "r" is only emitted when a WHERE clause uses it, e.g. "FROM
                // schema.table r WHERE ..." versus plain "FROM schema.table".
                if (string.IsNullOrWhiteSpace(wheresql))
                {
                    fromsql = string.Format("FROM {0}", selectionRule.DatabaseTable.FullDBName(this.ProcessInstance.QueryGenerator));
                }
                else
                {
                    fromsql = string.Format("FROM {0} r WHERE {1}", selectionRule.DatabaseTable.FullDBName(this.ProcessInstance.QueryGenerator), wheresql);
                }

                // The name is assigned once and reused, so the drop and alter statements after
                // sampling target the same table the sampler writes.
                if (string.IsNullOrEmpty(this.OutputTableName))
                {
                    this.OutputTableName = ProcInst.GetNextTableName();
                }
                // Stop builds the same "_DM" name, so the suffix must stay identical in both
                // places for the rollback to find this table.
                var outputtable = this.OutputTableName + "_DM";
                // execute the data project
                this.LogCurrentActivity("Running data project " + PBlock.DMProject.RepositoryPath);
                DataManagementHelper.RunCommand(ProcInst, this, fromsql, outputtable, false);
                this.LogCurrentActivity("Data project finished");

                this.LogCurrentActivity("Creating temporary table");
                this.DataSampler = this.GetDataSamplerBase();

                DatabaseTable outputsql = null;
                // The same three-part test is repeated after sampling, so the "_DM" table is
                // dropped only in the case where it was joined in here.
                if (PBlock.DMProject != null &&
                    PBlock.DMProject.IsDataflowOutputEnabled &&
                    PBlock.Bands.Any())
                {
                    // add project output field to sampling
                    var tbl = new DatabaseTable();
                    outputsql = tbl;
                    tbl.Schema = ProcInst.QueryGenerator.WriteSchema;
                    tbl.TableName = outputtable;
                    // The key column takes the resolution key's data type so the join below
                    // compares matching types.
                    var col1 = tbl.AddColumn(PBlock.DMProject.OutputTableKeyName, PTemplate.DefaultResolutionLevel.ResolutionKey.DataType, 0);
                    var col2 = tbl.AddColumn(PBlock.DMProject.OutputTableResultFieldName, PBlock.DMProject.OutputTableResultFieldType, 0);

                    // join table
                    var parenttable = DataSampler.Attributes.ResolutionLevel.DefaultTable;
                    // Any attribute already mapped to the result column name is removed first, so
                    // the sampler sees only the joined column under that name.
                    var existingattribute = this.DataSampler.Attributes.GetAttributeonDatabaseColumnName(col2.ColumnName);
                    if (existingattribute != null)
                    {
                        this.DataSampler.Attributes.Remove(existingattribute);
                    }
                    this.DataSampler.Attributes.Add(new AttributeColumn(col2));
                    this.DataSampler.Attributes.OuterJoinTables.Add(tbl);
                    // Each row of the resolution level's default table is matched by resolution
                    // key to at most one project output row (many-to-one), and the outer join
                    // keeps records the project did not return.
                    ProcInst.QueryGenerator.AddTemporaryJoin(parenttable, parenttable.GetColumn(PTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName), tbl, col1, JoinCardinality.ManyToOne);

                    var bandAttr = new AttributeColumn(col2);
                    var ab = new AttributeBands()
                    {
                        Attribute = bandAttr,
                    };
                    // Output bands from all bands are merged into one list, deduplicated by ID
                    // with the first occurrence kept, e.g. bands with IDs {1,2} and {2,3} give
                    // 1,2,3.
                    foreach (var band in PBlock.Bands)
                    {
                        if (band.OutputBands != null)
                        {
                            foreach (var bnd in band.OutputBands)
                            {
                                if (!ab.Bands.Where(x => x.ID == bnd.ID).Any())
                                {
                                    ab.Bands.Add(bnd);
                                }
                            }
                        }
                    }
                    // NoSampling is replaced by Random on the block object itself, so the change
                    // persists on PBlock beyond this run.
                    if (PBlock.SamplingRule == eSamplingRule.NoSampling)
                    {
                        PBlock.SamplingRule = eSamplingRule.Random;
                    }
                    this.DataSampler.SamplingRule = PBlock.SamplingRule;
                    this.DataSampler.SampleDefinitions = PBlock.GetSampleDefinitions(ab);
                    // Without MaxVolumeCap the cumulative cap is null; otherwise the cap is
                    // converted to Int64.
                    this.DataSampler.CumulativeSamplingCappingLimit = PBlock.MaxVolumeCap.HasValue
                        ? Convert.ToInt64(PBlock.MaxVolumeCap)
                        : null;
                    this.DataSampler.ApplyDedupePostSampling = false;
                    this.DataSampler.SampleLabelField = PTemplate.OutputDefinition.SampleNameField;
                    // Only the order-dependent rules get an ordering, by the project's result
                    // column in the block's chosen direction.
                    if (PBlock.SamplingRule == eSamplingRule.CapOnAttributeOrder
                        || PBlock.SamplingRule == eSamplingRule.Top)
                    {
                        this.DataSampler.SamplingOrderAttributes.Add(new OrderByAttribute()
                        {
                            Attribute = bandAttr,
                            OrderDirection = PBlock.OrderByDirection,
                        });
                    }
                }
                else
                {
                    // add normal output field to sampling
                    var sampleName = ((IAudienceBlock)this.ProcessBlock).BlockOutputs.First().SampleName;
                    // Every sampled record gets the first block output's sample name as a
                    // constant; an attribute already on the sample-name column is removed so the
                    // constant replaces it. First() throws if there are no outputs, and the outer
                    // catch rethrows that.
                    var existingattribute = this.DataSampler.Attributes.GetAttributeonDatabaseColumnName(PTemplate.OutputDefinition.SampleNameField);
                    if (existingattribute != null)
                    {
                        this.DataSampler.Attributes.Remove(existingattribute);
                    }
                    this.DataSampler.Attributes.Add(new AttributeConstant(PTemplate.OutputDefinition.SampleNameField, sampleName));
                }
                // Runs with whichever attribute and sampling setup the branch above chose.
                this.ExecuteDataSampler();

                if (PBlock.DMProject != null &&
                    PBlock.DMProject.IsDataflowOutputEnabled &&
                    PBlock.Bands.Any())
                {
                    try
                    {
                        // Drop failures are only logged, so a leftover "_DM" table does not fail a
                        // block whose sampling already succeeded.
                        if (outputsql != null)
                        {
                            var lst = new List<string>();
                            this.ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(lst, this.ProcessInstance.QueryGenerator.WriteSchema, outputsql.TableName);
                            this.ProcessInstance.MainDatabase.Execute(lst);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                else
                {
                    // adjust columns size for the volume assignment output to be longer than 10
                    try
                    {
                        // The sample-name column is widened to a 100-character string type; a
                        // failure here is logged and the block carries on.
                        var sql = this.ProcessInstance.QueryGenerator.GetQueryString_AlterColumn(this.ProcessInstance.QueryGenerator.WriteSchema, OutputTableName, ((DataflowTemplate)ProcInst.Process).OutputDefinition.SampleNameField, this.ProcessInstance.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                        this.ProcessInstance.MainDatabase.Execute(sql);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                if (ProcInst.AreSelectionWaterfallsRequired == true)
                {
                    try
                    {
                        // record the selection rule so we can calculate the numbers in the waterfall report
                        var tempAttr = GetOutputAttributeGroup();
                        AttributeColumn tempAttribute = null;
                        // The sample-name attribute is used only if the output attributes contain
                        // that field and an output table name is set; otherwise the waterfall
                        // criteria below get no exclusion or capping rules.
                        if (tempAttr != null && tempAttr.Exists(ProcInst.DataflowTemplate.OutputDefinition.SampleNameField) && string.IsNullOrEmpty(this.OutputTableName) == false)
                        {
                            tempAttribute = (AttributeColumn)tempAttr.GetAttributeonDatabaseColumnName(ProcInst.DataflowTemplate.OutputDefinition.SampleNameField);
                        }

                        var previousSampleValues = new List<string>();
                        // Bands are processed in order, each excluding records already assigned to
                        // earlier band names. For bands X, Y, Z, the waterfall for Z excludes
                        // sample values X and Y, then requires value Z.
                        foreach (var sample in PBlock.Bands)
                        {
                            var waterfallBaseCriteria = GetWaterfallBaseSelection(sample.SampleName);
                            if (previousSampleValues.Any() && tempAttribute != null)
                            {
                                var temp = new SelectionRule("Exclude records already selected", waterfallBaseCriteria.ResolutionLevel);
                                var inner = new SelectionRule("Select previously assigned outputs", tempAttr.ResolutionLevel);
                                var criterion = new CriterionAttributeInList(tempAttribute);
                                foreach (var previousSampleValue in previousSampleValues)
                                {
                                    criterion.AddConstant(new AttributeConstant(previousSampleValue), false);
                                }
                                inner.Add(criterion);
                                temp.AddCriteria(inner).InclusionRule = InclusionRule.Exclude;
                                waterfallBaseCriteria.AddCriteria(temp);
                            }
                            if (tempAttribute != null)
                            {
                                var temp = new SelectionRule("Apply capping", tempAttr.ResolutionLevel);
                                var criterion = new CriterionAttributeComparison(tempAttribute, new AttributeConstant(sample.SampleName));
                                temp.Add(criterion);
                                waterfallBaseCriteria.AddCriteria(temp);
                            }
                            string valueString = string.Empty;
                            // The suffix shows the band's size: Percent 12.5 gives " (12.5%)",
                            // Percent 10 gives " (10%)", Volume 5000 gives " (5000)". It stays
                            // empty when Value is null.
                            if (sample.SamplePercentVolume == ePercentVolume.Percent)
                            {
                                if (sample.Value != null)
                                    valueString = String.Format(" ({0}%)", sample.Value.Value.ToString("0.##"));
                            }
                            else if (sample.SamplePercentVolume == ePercentVolume.Volume)
                            {
                                if (sample.Value != null)
                                    valueString = String.Format(" ({0})", sample.Value);
                            }
                            AddWaterfallSelection(waterfallBaseCriteria, string.Format("Waterfall for '{0}'", sample.SampleName), sample.SampleName, 1, valueString);
                            previousSampleValues.Add(sample.SampleName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Waterfall failures are logged but not rethrown, so reporting problems do
                        // not fail a completed block.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the inner catches, this one rethrows so the failure reaches the caller
                // after logging.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Stop current block
        /// </summary>
        /// <param name="stopCurrentInstanceOnly"></param>
        public override void Stop(bool stopCurrentInstanceOnly)
        {
            // A base Stop failure is only logged, so the rollback project below is still
            // attempted.
            try
            {
                base.Stop(stopCurrentInstanceOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            try
            {
                DataflowInstance ProcInst = (DataflowInstance)ProcessInstance;
                BlockDataProcessing PBlock = (BlockDataProcessing)ProcessBlock;
                DataflowTemplate PTemplate = (DataflowTemplate)ProcessBlock.Process;

                // The null-conditional covers both a missing project and a blank rollback path.
                if (string.IsNullOrWhiteSpace(PBlock.DMProject?.RollbackRepositoryPath))
                {
                    this.LogCurrentActivity("No rollback data project configured");
                    return;
                }

                // The name stays empty when Execute never assigned OutputTableName.
                var outputtable = string.Empty;
                if (string.IsNullOrWhiteSpace(this.OutputTableName) == false)
                {
                    outputtable = this.OutputTableName + "_DM";
                }

                // execute the data project
                this.LogCurrentActivity("Running rollback data project " + PBlock.DMProject.RollbackRepositoryPath);
                // Passes no FROM clause and true as the last argument, unlike the forward run in
                // Execute.
                DataManagementHelper.RunCommand(ProcInst, this, string.Empty, outputtable, true);
                this.LogCurrentActivity("Data project finished");
            }
            catch (Exception ex)
            {
                // Every rollback failure is logged and swallowed, so Stop itself never throws from
                // this part.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}

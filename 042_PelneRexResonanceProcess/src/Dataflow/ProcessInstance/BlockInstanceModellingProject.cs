/*
 * Scores a dataflow block's input records with a configured model and then samples them by score
 * band. The input records and the model's mapped attributes are sampled and handed to the model
 * connector. The connector writes predictions into a temporary "_MP" table keyed on the output
 * resolution key. That table is joined back onto the block's own sampler so the score column can
 * drive band definitions, ordering and volume caps. The temporary table is then dropped, and, when
 * the dataflow needs waterfalls, one waterfall selection is recorded per band. Failures in the
 * drop and waterfall steps are only logged, while any other failure is logged and rethrown.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Dataflow block instance that turns a BlockModellingProject definition into a scored and
    /// sampled output table.
    /// </summary>
    public class BlockInstanceModellingProject : BlockInstanceDataflowBase
    {
        public BlockInstanceModellingProject()
        {
        }
        /// <summary>
        /// Passes the block definition and owning dataflow instance to the base class; Execute
        /// later casts them back to these concrete types.
        /// </summary>
        public BlockInstanceModellingProject(BlockModellingProject block, DataflowInstance ProcessInst) : base(block, ProcessInst)
        {
        }

        /// <summary>
        /// Returns true unconditionally, so this block never opts out of the base class's automatic
        /// dataflow table index.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex
        {
            get
            {
                return true;
            }
        }
        protected override void Execute()
        {
            try
            {
                // These casts throw if the instance or block is of another type; the outer catch
                // logs that and rethrows.
                var dataflowInstance = (DataflowInstance)ProcessInstance;
                var processBlock = (BlockModellingProject)ProcessBlock;
                var processTemplate = (DataflowTemplate)ProcessBlock.Process;

                // A missing project or connector ends the block quietly after a log line, with no
                // output table, no sampling and no error.
                if (processBlock.ModelProjectDetails == null)
                {
                    LogCurrentActivity("No model project configured");
                    return;
                }

                if (processBlock.ModelProjectDetails.ModelConnector == null)
                {
                    LogCurrentActivity("No model connector configured");
                    return;
                }

                var input = GetInputFilter(null, true);
                var outputLevel = processTemplate.OutputDefinition.ResolutionLevel;
                var outputKey = outputLevel.ResolutionKey;

                // Tables are compared by name only, so an input at a different resolution level
                // whose default table has the same name gets no extra join.
                if (outputLevel.DefaultTable.TableName != input.ResolutionLevel.DefaultTable.TableName)
                {
                    // Because the input filter will not be performing the join back to the output table, we need to add it here,
                    // to ensure we get the correct unique key values on joining back.
                    ProcessInstance.QueryGenerator.AddTemporaryJoin(
                        outputLevel.DefaultTable,
                        outputLevel.ResolutionKey,
                        input.ResolutionLevel.DefaultTable,
                        input.ResolutionLevel.DefaultTable.GetColumn(outputLevel.ResolutionKey.ColumnName));
                }

                // The output key is always the first model attribute so every prediction row can
                // be matched back to its record; maps whose Attribute is null are skipped.
                var modelAttributes = new AttributeGroup(outputLevel)
                {
                    new AttributeColumn(outputKey)
                };
                foreach (var map in processBlock.ModelProjectDetails.AttributeMaps)
                {
                    if (map.Attribute != null)
                    {
                        modelAttributes.Add(map.Attribute);
                    }
                }

                // The result table name is built from OutputTableName, so it must be set first;
                // for example, if GetNextTableName returns "T12", the prediction table becomes
                // "T12_MP".
                if (string.IsNullOrEmpty(OutputTableName))
                {
                    OutputTableName = dataflowInstance.GetNextTableName();
                }

                // create the result table
                var outputTableName = OutputTableName + "_MP";
                var resultTable = new DatabaseTable()
                {
                    Schema = ProcessInstance.QueryGenerator.WriteSchema,
                    TableName = outputTableName,
                };
                // This key column is also passed as the key to the create-table queries, and later
                // serves as the join column back to the sampler.
                var uniqueKeyField = resultTable.AddColumn(outputKey.ColumnName, outputKey.DataType, outputKey.DatabaseDataType);
                DatabaseColumn? modelScoreField = null;
                List<RecommenderAssetFieldWithRank> recommenderAssetFields = new List<RecommenderAssetFieldWithRank>();
                // For item-to-item recommenders the score is a text column of up to 500 characters
                // described by a rank field. The rank is clamped to at least 1, so 0 or -3 become
                // 1 while 5 stays 5.
                if (processBlock.ModelProjectDetails.ModelType == ModelProjectType.ItemToItemRecommender)
                {
                    var scoreField = new RecommenderAssetFieldWithRank
                    {
                        IsScoreField = true,
                        Rank = processBlock.RecommendationRank <= 1 ? 1 : processBlock.RecommendationRank
                    };
                    recommenderAssetFields.Add(scoreField);
                    modelScoreField = resultTable.AddColumn(scoreField.ColumnName, ColumnDataType.String, ProcessInstance.QueryGenerator.GetDatabaseType(ColumnDataType.String, 500));
                }
                else
                {
                    // Other model types get a decimal score column named by the connector's
                    // ModelScoreFieldName.
                    modelScoreField = resultTable.AddColumn(processBlock.ModelProjectDetails.ModelConnector.ModelScoreFieldName, ColumnDataType.Decimal, ProcessInstance.QueryGenerator.GetDatabaseType(ColumnDataType.Decimal));
                }
                var createTableQueries = new List<string>();
                ProcessInstance.QueryGenerator.GetQueryStrings_CreateTable(createTableQueries, resultTable, outputKey.ColumnName);
                // The table must exist before PredictToTable runs, because the connector writes
                // into it by schema and name.
                ProcessInstance.MainDatabase.Execute(createTableQueries);

                var sampler = new DataSamplerSelect(modelAttributes);
                sampler.Filters.Add(input);
                // With Random, duplicate keys in the model input are resolved by sampling, so the
                // model should receive each key at most once.
                sampler.DeduplicationRule = eDeduplicationRule.Random;
                var invokerContext = ProcessInstance.GetCommandInvokerContext();
                try
                {
                    // Invoke the model with a pipeline of our outputs to a data table.
                    LogCurrentActivity("Running model prediction " + processBlock.ModelProjectDetails.Name);
                    // The handler is removed in the finally block, so repeated runs against the
                    // same connector do not stack duplicate logging handlers.
                    processBlock.ModelProjectDetails.ModelConnector.OnLoggingMessage += Context_OnLoggingMessage;
                    // The prediction reads its input through the sampler built above and writes
                    // its rows into the table just created.
                    processBlock.ModelProjectDetails.ModelConnector.PredictToTable(new PredictModelArgs
                    {
                        Connections = ProcessInstance.ConnectionStrings,
                        DatabaseObjects = ProcessInstance.DatabaseObjects,
                        DBSampler = sampler,
                        DocLoader = new DocumentAudienceDefinitionLoader(ProcessInstance.ConnectionStrings.OperationDatabase),
                        Invoker = invokerContext,
                        Project = processBlock.ModelProjectDetails,
                        Schema = resultTable.Schema,
                        TableName = outputTableName,
                        UniqueKey = outputKey,
                        RecommenderAssetFields = recommenderAssetFields
                    });

                    LogCurrentActivity("Model prediction finished");
                }
                finally
                {
                    processBlock.ModelProjectDetails.ModelConnector.OnLoggingMessage -= Context_OnLoggingMessage;
                    // Release the resources used for the invoker.
                    if (invokerContext != null)
                    {
                        // The invoker context is only released when one was actually obtained.
                        ProcessInstance.ReleaseCommandInvokerContext(invokerContext);
                    }
                }

                LogCurrentActivity("Creating temporary table");
                // A fresh sampler for the block's own output replaces any earlier one; the score
                // attribute and join are layered onto it below.
                DataSampler = GetDataSamplerBase();

                // The property is read only for the effect of its getter, and the value is
                // discarded.
                _ = DataSamplerSourceTable;

                // Perform outer join using the above created table...
                // We string the name for the prediction result column on the output to ensure subsequent blocks
                // use this table for the join instead of their own initial selection table.
                var modelScoreAttr = DataSampler.Attributes.GetAttributeonDatabaseColumnName(modelScoreField.ColumnName);
                // Any existing attribute on the same column name is removed first, so the sampler
                // carries exactly one score attribute, the one bound to the result table.
                if (modelScoreAttr != null)
                {
                    DataSampler.Attributes.Remove(modelScoreAttr);
                }
                DataSampler.Attributes.Add(new AttributeColumn(modelScoreField));
                DataSampler.Attributes.OuterJoinTables.Add(resultTable);
                // Each input record matches at most one prediction row through the unique key, so
                // the join cannot multiply records.
                AddTemporaryJoinToSampler(DataSampler.Attributes, resultTable, uniqueKeyField, PelneRex.Resonance.DatabaseObjects.TableJoin.JoinCardinality.ManyToOne);
                var scoreAttribute = new AttributeColumn(modelScoreField);
                var scoreBands = new AttributeBands { Attribute = scoreAttribute };
                // Output bands from every block band are merged into one list keyed on ID. When
                // two bands share an ID, the first one seen is kept.
                foreach (var band in processBlock.Bands)
                {
                    if (band.OutputBands != null)
                    {
                        foreach (var existing in band.OutputBands)
                        {
                            if (!scoreBands.Bands.Where(bnd => bnd.ID == existing.ID).Any())
                            {
                                scoreBands.Bands.Add(existing);
                            }
                        }
                    }
                }

                // This changes the block definition itself, so anything reading SamplingRule
                // afterwards sees Random rather than NoSampling.
                if(processBlock.SamplingRule == eSamplingRule.NoSampling)
                {
                    //this feetaure is introduced on 7.5, until now sample was the default, for back compatibility need to assign it as default
                    processBlock.SamplingRule = eSamplingRule.Random;
                }
                DataSampler.SamplingRule = processBlock.SamplingRule;
                DataSampler.SampleDefinitions = processBlock.GetSampleDefinitions(scoreBands);
                // An unset MaxVolumeCap leaves the cumulative cap null, and a set value is
                // converted to a whole number of records.
                DataSampler.CumulativeSamplingCappingLimit = processBlock.MaxVolumeCap.HasValue ? Convert.ToInt64(processBlock.MaxVolumeCap.Value) : null;
                // The score-banded selection itself is what gets sampled, with no further
                // deduplication afterwards.
                DataSampler.ApplyDedupePostSampling = false;
                DataSampler.SampleLabelField = processTemplate.OutputDefinition.SampleNameField;

                // For these two rules the score, in the block's configured direction, decides
                // which records are kept first.
                if (processBlock.SamplingRule == eSamplingRule.Top || processBlock.SamplingRule == eSamplingRule.CapOnAttributeOrder)
                {
                    // When SOS or SWR rule is applied, Score order should consider by default
                    DataSampler.SamplingOrderAttributes.Add(new OrderByAttribute { Attribute = scoreAttribute, OrderDirection = processBlock.OrderByDirection });
                }
                // Runs only after the score join, bands, cap and ordering are all set, since the
                // sampler reads them all when it executes.
                ExecuteDataSampler();
               
                // A failed drop is logged but not rethrown, so a leftover "_MP" table does not
                // fail an otherwise finished block.
                try
                {
                    if (resultTable != null)
                    {
                        var dropQueries = new List<String>();
                        ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(dropQueries, ProcessInstance.QueryGenerator.WriteSchema, resultTable.TableName);
                        ProcessInstance.MainDatabase.Execute(dropQueries);
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                // Waterfall failures are also only logged, so the sampled output stands even if
                // reporting selections cannot be built.
                if (dataflowInstance.AreSelectionWaterfallsRequired)
                {
                    try
                    {
                        var previousOutputAttributeGroup = GetOutputAttributeGroup();
                        AttributeColumn? sampleNameColumn = null;
                        // The sample-name column is only resolved when the previous output group
                        // contains the template's sample name field; without it, neither the
                        // exclusion nor the per-band filter below is added.
                        if (previousOutputAttributeGroup != null && previousOutputAttributeGroup.Exists(dataflowInstance.DataflowTemplate.OutputDefinition.SampleNameField))
                        {
                            if (!string.IsNullOrEmpty(OutputTableName))
                            {
                                sampleNameColumn = (AttributeColumn?)previousOutputAttributeGroup.GetAttributeonDatabaseColumnName(dataflowInstance.DataflowTemplate.OutputDefinition.SampleNameField);
                            }

                        }
                        var lstSampleNames = new List<String>();
                        // Bands are handled in order, and each one excludes the earlier ones. With
                        // bands A, B and C, B excludes records named A, and C excludes records
                        // named A or B.
                        foreach (var band in processBlock.Bands)
                        {
                            // Each band represents a new selection.
                            var baseSelection = GetWaterfallBaseSelection(band.SampleName);

                            if (lstSampleNames.Any() && sampleNameColumn != null)
                            {
                                // Exclude records added to previous selections
                                var excludePreviousSelectionRule = new SelectionRule("Exclude records already selected", baseSelection.ResolutionLevel);
                                var previousSelectionsCriteria = new SelectionRule("Select previously assigned outputs", previousOutputAttributeGroup.ResolutionLevel);
                                var previousSelectionCriteria = new CriterionAttributeInList(sampleNameColumn);
                                foreach (var previousOutput in lstSampleNames)
                                {
                                    previousSelectionCriteria.AddConstant(new AttributeConstant(previousOutput));
                                }
                                previousSelectionsCriteria.Add(previousSelectionCriteria);
                                excludePreviousSelectionRule.AddCriteria(previousSelectionsCriteria).InclusionRule = InclusionRule.Exclude;
                                baseSelection.AddCriteria(excludePreviousSelectionRule);
                            }

                            // Limits this band's waterfall to records whose sample name equals the
                            // band's own name.
                            if(sampleNameColumn != null)
                            {
                                var variableExlusionRule = new SelectionRule("Apply capping", previousOutputAttributeGroup.ResolutionLevel);
                                var captionSelectionCriteria = new CriterionAttributeComparison(sampleNameColumn, new AttributeConstant(band.SampleName));
                                variableExlusionRule.Add(captionSelectionCriteria);
                                baseSelection.AddCriteria(variableExlusionRule);
                            }

                            // The cap label is appended to the waterfall caption. A percent value
                            // of 12.5 gives " (12.5%)" and 10 gives " (10%)", a volume of 500
                            // gives " (500)", and a missing value leaves it empty.
                            var capLimit = string.Empty;
                            if (band.SamplePercentVolume == ePercentVolume.Percent)
                            {
                                if (band.Value.HasValue)
                                {
                                    capLimit = string.Format(" ({0}%)", band.Value.Value.ToString("0.##"));
                                }
                            }
                            else if (band.SamplePercentVolume == ePercentVolume.Volume)
                            {
                                if (band.Value.HasValue)
                                {
                                    capLimit = string.Format(" ({0})", band.Value.ToString());
                                }
                            }

                            AddWaterfallSelection(baseSelection, string.Format("Waterfall for '{0}'", band.SampleName), band.SampleName, 1, capLimit);
                            // The name is recorded only after this band's selection is added, so a
                            // band never excludes its own records.
                            lstSampleNames.Add(band.SampleName);
                        }
                    }
                    catch (Exception ex)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything not already handled above is logged and rethrown, so the block is
                // reported as failed.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

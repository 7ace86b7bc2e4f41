/*
 * Runs a split-rule dataflow block. It configures a data sampler from the block's sample
 * definitions, runs it, and can build one waterfall selection per sample, in definition order,
 * where each waterfall leaves out records already given an earlier sample name. Execute calls
 * GetDataSampler, which prepares each definition's filter, applies session values and parameter
 * overrides, and sets a join override when the sampler's attribute table is not the template's
 * source table. SelectTransactions first runs the base pass, then flags and deletes transactional
 * sampler rows that fail transaction-level filters, fetching keys from other databases in parallel
 * tasks. AddAllCollectionAuxilliaryOutputFilters adds this block's matching output filter for a
 * database or document collection, then defers to the base.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using PelneRex.Shared.Commands;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Dataflow block instance that splits its input into named samples, each defined by an
    /// optional filter and a percent or volume value.
    /// </summary>
    public class BlockInstanceSplitRule : BlockInstanceDataflowBase
    {
        public BlockInstanceSplitRule()
            : base()
        {
        }

        public BlockInstanceSplitRule(ProcessBlock.BlockSplitRule block, DataflowInstance processInst)
            : base(block, processInst)
        {
        }

        
        /// <summary>
        /// Returns true for every instance of this block type.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex
        {
            get { return true; }
        }

        /// <summary>
        /// GetDataSampler must run before ExecuteDataSampler, because it is what stores the
        /// configured sampler on this.DataSampler.
        /// </summary>
        protected override void Execute()
        {
            try
            {
				var process = (DataflowInstance)this.ProcessInstance;

                var dataSampler = this.GetDataSampler();
	
				this.LogCurrentActivity("Applying split rules");

				this.ExecuteDataSampler();

				var block = (BlockSplitRule)this.ProcessBlock;

				// With exactly one unfiltered definition, the sample-name column of the output
				// table is altered to a 100-character string type. A failure here is only logged,
				// and execution continues.
				if (block.SampleDefinitions.Count == 1 && block.SampleDefinitions[0].Filter == null)
				{
					try
                    {
                        var query = this.ProcessInstance.QueryGenerator.GetQueryString_AlterColumn(
                            this.ProcessInstance.QueryGenerator.WriteSchema,
                            this.OutputTableName,
                            ((DataflowTemplate)process.Process).OutputDefinition.SampleNameField,
                            this.ProcessInstance.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                        this.ProcessInstance.MainDatabase.Execute(query);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

				// Query the output, and do waterfall selection.
				if (process.AreSelectionWaterfallsRequired)
                {
                    // Errors while building waterfalls are logged and swallowed, so the block
                    // still completes without them.
                    try
                    {
                        var capAttrContext = this.GetOutputAttributeGroup();

                        DataflowTemplate template = process.DataflowTemplate;
                        AttributeColumn attribute = null;
                        // The capping attribute is resolved only when the output attribute group
                        // exists, contains the sample-name field, and an output table name is set.
                        // Otherwise attribute stays null, and both the exclusion and the capping
                        // groups below are skipped.
                        if (capAttrContext != null &&
                            capAttrContext.Exists(process.DataflowTemplate.OutputDefinition.SampleNameField) &&
                            !string.IsNullOrEmpty(this.OutputTableName))
                        {
                            attribute =
                                (AttributeColumn)capAttrContext.GetAttributeonDatabaseColumnName(process.DataflowTemplate
                                    .OutputDefinition
                                    .SampleNameField);
                        }

                        // Sample names already given a waterfall, in definition order. With
                        // definitions A, B and C, A excludes nothing, B excludes A, and C excludes
                        // A and B.
                        var precedingMatchingFilters = new List<string>();

                        foreach (var definition in block.SampleDefinitions)
                        
						{
							
							// Definitions with auxiliary filters get no waterfall and are not
							// added to the preceding names, so later samples do not exclude them.
							if ((definition.AuxilliaryFilters == null || !definition.AuxilliaryFilters.Any())) 
                            {
                                var selection = this.GetWaterfallBaseSelection(definition.SampleName);

                                if (precedingMatchingFilters.Any() && attribute != null)
                                {
                                    // Built only after at least one earlier sample exists and the
                                    // capping attribute is known. The in-list criterion collects
                                    // every earlier sample name as a constant.
                                    var inclusionGroup = new SelectionRule("Exclude records already selected", selection.ResolutionLevel);
                                    var exclusionGroup = new SelectionRule("Select previously assigned outputs", capAttrContext.ResolutionLevel);
                                    var exclusionAttributeCriterion = new CriterionAttributeInList(attribute);
                                    foreach (var pastFilter in precedingMatchingFilters)
                                    {
                                        exclusionAttributeCriterion.AddConstant(new AttributeConstant(pastFilter), false);
                                    }
                                    exclusionGroup.Add(exclusionAttributeCriterion);
                                    // Exclude turns the inner "in list" group into an
                                    // exclusion. A record passes only when its sample name is none
                                    // of the earlier names.
                                    inclusionGroup.AddCriteria(exclusionGroup).InclusionRule = InclusionRule.Exclude;
                                    selection.AddCriteria(inclusionGroup);
                                }

                                if (definition.Filter != null)
                                {
                                    // Full display names are applied to the stored filter before
                                    // it is copied. Overrides for this sample's output are then
                                    // applied to the copy, which is nested under a "Split Filter"
                                    // group at the template's default resolution level.
                                    SelectionRule.ApplyFullDisplayNameToCriterionAttributeInList(definition.Filter);
                                    var ruleClone = (SelectionRule)definition.Filter.CopySerializorObject();
                                    this.ApplyFilterParameterOverrides(ruleClone, block.BlockOutputs.GetCampaignSampleDefinition(definition.SampleName));
                                    var inclusionGroup = new SelectionRule("Split Filter", template.DefaultResolutionLevel);
                                    inclusionGroup.AddCriteria(ruleClone);
                                    selection.AddCriteria(inclusionGroup);
                                }

                                // Capping limits the waterfall to records whose sample-name
                                // attribute equals this definition's own name.
                                if (attribute != null)
                                {
                                    var inclusionGroup = new SelectionRule("Apply capping",
                                        capAttrContext.ResolutionLevel);
                                    var inclusionAttributeCriterion = new CriterionAttributeComparison(attribute,
                                        new AttributeConstant(definition.SampleName));
                                    inclusionGroup.Add(inclusionAttributeCriterion);
                                    selection.AddCriteria(inclusionGroup);
                                }

                                // Label suffix for the waterfall. For example, Percent with Value
                                // 12.5 gives " (12.5%)", and 33.333 gives " (33.33%)". Volume with
                                // 500 gives " (500)". A null Value, or any other mode, leaves it
                                // empty.
                                var samplingDescriptor = string.Empty;
                                if (definition.SamplePercentVolume == ePercentVolume.Percent)
                                {
                                    // Percentage
                                    if (definition.Value != null)
                                    {
                                        samplingDescriptor = string.Format(" ({0}%)",
                                            definition.Value.Value.ToString("0.##"));
                                    }
                                }
                                else if (definition.SamplePercentVolume == ePercentVolume.Volume)
                                {
                                    // Fixed volume.
                                    if (definition.Value != null)
                                    {
                                        samplingDescriptor = string.Format(" ({0})",
                                           definition.Value.ToString());
                                    }
                                }

                                this.AddWaterfallSelection(selection, "Waterfall for '" + definition.SampleName + "'", definition.SampleName, 1, samplingDescriptor);

                                // The name is added only after its own waterfall, so it affects
                                // only the definitions that follow.
                                precedingMatchingFilters.Add(definition.SampleName);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the waterfall section are logged and rethrown, unlike the two
                // inner handlers.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// After the base selection, this limits transactional sampler rows per sample name.
        /// Filters come from local definitions and from key imports against other databases. They
        /// are applied through a temporary Deselect column, and everything runs as one query batch
        /// on the main database.
        /// </summary>
        protected override void SelectTransactions()
        {
            CommandInvokerContext cleanContext = null;
            try
            {
                base.SelectTransactions();

                // Nothing to prune when the base pass produced no transactional sampler.
                if (this.TransactionalDataSampler == null)
                {
                    return;
                }

				var splitRule = this.ProcessBlock as BlockSplitRule;
                DataflowTemplateDefinition template = ((DataflowTemplate)splitRule.Process).OutputDefinition;
                cleanContext = this.ProcessInstance.GetCommandInvokerContext();

                // Maps sample name to filter. It only takes definitions without auxiliary filters
                // whose filter is at the template's transactional resolution level. A duplicate
                // sample name makes Add throw, which the outer catch logs and rethrows.
                var transactionFilters = new Dictionary<string, SelectionRule>();
                foreach (var definition in splitRule.SampleDefinitions)
                {
                    if (definition.AuxilliaryFilters == null || !definition.AuxilliaryFilters.Any())
                    {
                        if (definition.Filter != null && definition.Filter.ResolutionLevel.Name == template.TransactionalResolutionLevel.Name)
                        {
                            transactionFilters.Add(definition.SampleName, definition.Filter);
                        }
                    }
                }

                var samplerTable = this.TransactionalDataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);
                // A unique transactional key gives a one-to-one join, otherwise many-to-one. The
                // temporary join links the sampler table's key column to the transactional level's
                // default table, so rules at that level can be written against the sampler table.
                var cardinality = JoinCardinality.ManyToOne;
                if (template.TransactionalResolutionLevel.IsKeyUnique)
                {
                    cardinality = JoinCardinality.OneToOne;
                }
                this.ProcessInstance.QueryGenerator.AddTemporaryJoin(
                    samplerTable,
                    samplerTable.GetColumn(template.TransactionalResolutionLevel.ResolutionKey.ColumnName),
                    template.TransactionalResolutionLevel.DefaultTable,
                    template.TransactionalResolutionLevel.ResolutionKey,
                    cardinality);

                var deselectValue = new AttributeConstant(1, ColumnDataType.Integer);
                var sampleNameAttribute = new AttributeColumn(samplerTable.GetColumn(template.SampleNameField));
                var auxDatabases = new Dictionary<Guid, DatabaseAdapterObjects>();
                var auxContexts = new List<AuxFilterImportContext>();
                var parentBlock = this.ParentInstanceBlock as IBlockInstanceDataflow;
                var transactionKeyColumn = samplerTable.GetColumn(template.TransactionalResolutionLevel.ResolutionKey.ColumnName);

                // An output is used only if it is a split output with a SQL-rule filter, has a
                // database ID other than the audience database, and its rule is at the
                // transactional level. Every other output is skipped.
                foreach (var output in splitRule.BlockOutputs)
                {
                    var splitOutput = output as BlockOutputSplitRule;
                    if (splitOutput == null || !(splitOutput.Filter?.IsSQLRule ?? false))
                    {
                        continue;
                    }

                    var outputDatabaseId = splitOutput.Filter.DatabaseID;
                    if (!outputDatabaseId.HasValue || outputDatabaseId.Value == splitRule.AudienceDatabaseID)
                    {
                        continue;
                    }

                    var outputRule = splitOutput.Filter.GetSelectionRule();
                    if (outputRule.ResolutionLevel.Name != template.TransactionalResolutionLevel.Name)
                    {
                        continue;
                    }

                    // The adapter cache is keyed on the rule's own DatabaseID, read with .Value,
                    // so it must be set. Several outputs on the same database share one adapter.
                    var ruleDatabaseId = outputRule.DatabaseID;
                    DatabaseAdapterObjects auxDatabase = null;
                    if (auxDatabases.ContainsKey(ruleDatabaseId.Value))
                    {
                        auxDatabase = auxDatabases[ruleDatabaseId.Value];
                    }
                    else
                    {
                        auxDatabase = DatabaseAdapterFactory.CreateDatabaseObjects(
                            this.ProcessInstance.ConnectionStrings,
                            0,
                            ruleDatabaseId.Value,
                            false,
                            this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(ruleDatabaseId));
                        // Non-document adapters share the main query generator's join list, so
                        // joins known to the main database can be resolved there too.
                        if (!auxDatabase.IsDocumentDatabaseMode)
                        {
                            auxDatabase.QueryGenerator.JoinList = this.ProcessInstance.QueryGenerator.JoinList;
                        }
                        auxDatabases.Add(ruleDatabaseId.Value, auxDatabase);
                    }

                    // The parent block supplies filters on its outputs for this rule's database
                    // and for this block's input.
                    var collectionFilters = new List<IDatabaseRule>();
                    if (parentBlock != null)
                    {
                        parentBlock.AddAllCollectionAuxilliaryOutputFilters(collectionFilters, ruleDatabaseId.Value, splitRule.BlockInput);
                    }

                    // Collection filters at the transactional level are imported as they are.
                    // Filters at any other level are gathered into one wrapper rule at the
                    // transactional level, which is added last.
                    SelectionRule otherLevelFilters = null;
                    var importFilters = new List<IDatabaseRule>();
                    foreach (var collectionFilter in collectionFilters)
                    {
                        var collectionRule = collectionFilter as SelectionRule;
                        if (collectionRule == null)
                        {
                            continue;
                        }

                        if (collectionRule.ResolutionLevel.Name == template.TransactionalResolutionLevel.Name)
                        {
                            importFilters.Add(collectionRule);
                        }
                        else
                        {
                            if (otherLevelFilters == null)
                            {
                                otherLevelFilters = new SelectionRule(string.Empty, template.TransactionalResolutionLevel);
                            }
                            otherLevelFilters.AddCriteria(collectionRule);
                        }
                    }
                    if (otherLevelFilters != null)
                    {
                        importFilters.Add(otherLevelFilters);
                    }

                    // Checked inside the loop, so the exception can only arise when at least one
                    // output qualified.
                    if (transactionKeyColumn == null)
                    {
                        throw DataflowException.TransactionKeyColumnIsNull();
                    }

                    // The output's sample name is passed last. After the fetch it is read back
                    // from Tag and used as the key into transactionFilters.
                    auxContexts.Add(AuxFilterImportContext.GetContextForSelectionRules(
                        this.ProcessInstance.ConnectionStrings,
                        this.ProcessInstance.DatabaseObjects,
                        auxDatabase,
                        outputRule,
                        transactionKeyColumn,
                        importFilters.OfType<SelectionRule>().ToList(),
                        cleanContext,
                        output.SampleName));
                }

                var tidyUpQueries = new List<string>();
                if (auxContexts.Any())
                {
                    var tasks = new List<Task<AuxFilterImportContext>>();
                    foreach (var auxContext in auxContexts)
                    {
                        // Every context is initialized in turn before any fetch task starts.
                        auxContext.Initialize(1000);
                    }
                    foreach (var filterContext in auxContexts)
                    {
                        // Each loop pass has its own filterContext variable, so each task captures
                        // a different context.
                        tasks.Add(Task.Run(() => this.ExecuteRuleKeyFetch(filterContext)));
                    }

                    // Blocks until every key-fetch task has finished.
                    Task.WaitAll(tasks.ToArray());

                    var hasErrors = false;
                    // Faulted tasks have each inner exception logged. A completed task with a
                    // result filter adds or overwrites the entry for its sample name, replacing
                    // any local filter of that name. It also contributes its tidy-up queries.
                    foreach (var task in tasks)
                    {
                        if (task.IsFaulted)
                        {
                            if (task.Exception != null && task.Exception.InnerExceptions != null)
                            {
                                foreach (var innerException in task.Exception.InnerExceptions)
                                {
                                    LoggerHelper.HandleException(innerException, "Business Error");
                                    hasErrors = true;
                                }
                            }
                        }
                        else if (task.Status == TaskStatus.RanToCompletion && task.Result != null)
                        {
                            if (task.Result.ResultFilter != null && task.Result.Tag is string)
                            {
                                transactionFilters[task.Result.Tag as string] = task.Result.ResultFilter;
                            }
                            task.Result.AddTidyUpQueries(tidyUpQueries);
                        }
                    }
                    if (hasErrors)
                    {
                        throw DataflowException.FailedToImportKeysForAuxiliaryFilters();
                    }
                }

                // With no filter from either source, no Deselect column is added and no queries
                // are run.
                if (transactionFilters.Count == 0)
                {
                    return;
                }

                var queries = new List<string>();
                // Adds a temporary smallint Deselect column to the sampler table.
                this.ProcessInstance.QueryGenerator.GetQueryStrings_AddColumn(queries, this.ProcessInstance.QueryGenerator.WriteSchema, samplerTable.TableName, "Deselect", "smallint", false);
                foreach (var transactionFilter in transactionFilters)
                {
                    // One update per sample name, at the sampler table's level. Rows whose sample
                    // name equals the key and that the nested filter rejects get Deselect = 1, and
                    // the rest get NULL. For key "A" with filter amount > 100, an A row with 50 is
                    // flagged, an A row with 150 is not, and B rows do not match this rule.
                    var deselectRule = new SelectionRule("", new ResolutionLevel(samplerTable));
                    deselectRule.Add(new CriterionAttributeComparison(sampleNameAttribute, new AttributeConstant(transactionFilter.Key, ColumnDataType.String), CriterionOperator.EqualTo));
                    // Exclude makes the nested filter match rows the filter rejects.
                    deselectRule.Add(transactionFilter.Value).InclusionRule = InclusionRule.Exclude;
                    this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumn(queries, samplerTable, "Deselect", deselectValue, deselectRule, "NULL");
                }

                // The delete-rows queries use alias d, receive the unflagged (IS NULL) and flagged
                // (= 1) Deselect conditions, and get an empty index list.
                this.ProcessInstance.QueryGenerator.AddDeleteRowsQueries(
                    this.ProcessInstance.QueryGenerator.WriteSchema,
                    samplerTable.TableName,
                    string.Format("d.{0} IS NULL", this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("Deselect")),
                    string.Format("d.{0} = 1", this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("Deselect")),
                    "d",
                    queries,
                    new List<DataSamplerIndex>());
                // Deselect is dropped after the deletes, so the sampler table ends with its
                // earlier columns.
                queries.Add(this.ProcessInstance.QueryGenerator.GetQueryString_DropColumn(this.ProcessInstance.QueryGenerator.WriteSchema, samplerTable.TableName, "Deselect"));

                // Tidy-up queries from the auxiliary imports run after the Deselect work.
                queries.AddRange(tidyUpQueries);
                // Called through base because this class overrides the method with an empty body.
                // The base version's queries are appended here, after the tidy-up queries.
                base.DropContactsPostTransactionsFilters(queries);
                // The whole list is executed in one call on the main database, in list order.
                this.ProcessInstance.MainDatabase.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // The command context is released even when a step above threw.
                if (cleanContext != null)
                {
                    this.ProcessInstance.ReleaseCommandInvokerContext(cleanContext);
                }
            }
        }

        /// <summary>
        /// Task body for one auxiliary import. While Execute runs, the context's log messages are
        /// forwarded to this block's activity log. The context is returned so its result filter,
        /// tag and tidy-up queries can be read. Exceptions are logged and rethrown, which faults
        /// the task.
        /// </summary>
        private AuxFilterImportContext ExecuteRuleKeyFetch(AuxFilterImportContext filterContext)
        {
            try
            {
                filterContext.OnLoggingMessage += this.FilterContext_OnLoggingMessage;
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
                // The handler is always removed, so the context keeps no reference to this block
                // after the fetch.
                filterContext.OnLoggingMessage -= this.FilterContext_OnLoggingMessage;
            }
        }

        private void FilterContext_OnLoggingMessage(object sender, AuxFilterLogMessageArgs e)
        {
            // Forwards an auxiliary import message to the current-activity log.
            this.LogCurrentActivity(e.Message);
        }

        /// <summary>
        /// Empty on purpose, so calls through the virtual method on this instance do nothing.
        /// SelectTransactions reaches the base behaviour explicitly instead.
        /// </summary>
        protected override void DropContactsPostTransactionsFilters(List<string> queries)
        {
        }

        /// <summary>
        /// Builds the sampler from the base sampler and the block's settings: sampling rule,
        /// definitions, volume cap (converted to a long, or null when unset) and post-filter
        /// dedupe. It then prepares each definition's filter and auxiliary filters, and sets up
        /// order attributes for priority sampling.
        /// </summary>
        private DataSamplerTable GetDataSampler()
        {
            try
            {
                var template = (DataflowTemplate)this.ProcessBlock.Process;
                var process = (DataflowInstance)this.ProcessInstance;
                var block = (BlockSplitRule)this.ProcessBlock;

                var dataSampler = this.GetDataSamplerBase();
                var attributes = dataSampler.Attributes;
                dataSampler.SamplingRule = block.SamplingRule;
                dataSampler.SampleDefinitions = block.SampleDefinitions;
                dataSampler.CumulativeSamplingCappingLimit = block.MaxVolumeCap.HasValue
                    ? Convert.ToInt64(block.MaxVolumeCap.Value)
                    : null;
                dataSampler.ApplyDedupePostSampling = block.DeduplicateAfterFiltering;

                foreach (var definition in dataSampler.SampleDefinitions)
                {
                    if (definition.Filter != null)
                    {
                        // The filter is copied, updated from session objects when a session
                        // exists, and given the overrides for this sample's output. It then
                        // replaces definition.Filter.
                        var filter = (SelectionRule)definition.Filter.CopySerializorObject();
                        if (process.Session != null)
                        {
                            filter.UpdateFromSessionObjects(process.Session);
                        }
                        this.ApplyFilterParameterOverrides(filter, block.BlockOutputs.GetCampaignSampleDefinition(definition.SampleName));

                        // A join override is needed only when the sampler's attribute table is not
                        // the template's source table.
                        if (attributes.ResolutionLevel.DefaultTable.TableName != template.SourceTable.TableName)
                        {
                            ITableJoin join;
                            var cardinality = JoinCardinality.ManyToOne;
                            // When the filter is on the source table, a join through the filter
                            // table's primary key is preferred. That needs a primary key whose
                            // name differs from the default resolution key, plus a matching column
                            // attribute, and gives one-to-one. Otherwise the join falls back to
                            // the default resolution key.
                            if (filter.DatabaseTable.TableName == template.SourceTable.TableName)
                            {
                                DatabaseColumn fromColumn = null;
                                DatabaseColumn toColumn = null;
                                if (filter.DatabaseTable.PrimaryKeyColumn != null &&
                                    filter.DatabaseTable.PrimaryKey != template.DefaultResolutionLevel.ResolutionKey.ColumnName)
                                {
                                    var keyAttribute = attributes.GetAttributeonDatabaseColumnName(filter.DatabaseTable.PrimaryKey);
                                    if (keyAttribute != null && keyAttribute is AttributeColumn)
                                    {
                                        fromColumn = filter.DatabaseTable.PrimaryKeyColumn;
                                        toColumn = ((AttributeColumn)keyAttribute).Column;
                                        cardinality = JoinCardinality.OneToOne;
                                    }
                                }

                                if (fromColumn == null)
                                {
                                    // Fallback: join the default resolution key to a copy of that
                                    // key re-pointed at the attribute table, one-to-many.
                                    fromColumn = template.DefaultResolutionLevel.ResolutionKey;
                                    toColumn = (DatabaseColumn)template.DefaultResolutionLevel.ResolutionKey.CopySerializorObject();
                                    toColumn.DatabaseTable = attributes.ResolutionLevel.DefaultTable;
                                    cardinality = JoinCardinality.OneToMany;
                                }

                                var simpleJoin = new TableJoinSimple(filter.DatabaseTable, attributes.ResolutionLevel.DefaultTable);
                                simpleJoin.Cardinality = cardinality;
                                simpleJoin.AddJoinKeyPair(fromColumn, toColumn);
                                join = simpleJoin;
                            }
                            else
                            {
                                // For other filter tables, the registered join between the filter
                                // table and the source table is used, with the source table
                                // swapped for the attribute table.
                                join = this.ProcessInstance.QueryGenerator.JoinList.GetJoin(filter.DatabaseTable.TableName, template.SourceTable.TableName);
                                join = join.SwapTables(((DataflowTemplate)this.ProcessInstance.Process).SourceTable, attributes.ResolutionLevel.DefaultTable);
                            }
                            definition.TableJoinOverride = join;
                        }
                        definition.Filter = filter;
                    }

                    // Definitions with auxiliary filters have the parent block's collection
                    // filters appended to their own list. The list is keyed by the first filter's
                    // database ID for a selection rule, or by the document definition ID for a
                    // document decision.
                    if (definition.AuxilliaryFilters != null && definition.AuxilliaryFilters.Any())
                    {
                        var parentBlock = this.ParentInstanceBlock as IBlockInstanceDataflow;
                        if (parentBlock != null)
                        {
                            var firstFilter = definition.AuxilliaryFilters.First();
                            if (firstFilter is SelectionRule && firstFilter.DatabaseID.HasValue)
                            {
                                parentBlock.AddAllCollectionAuxilliaryOutputFilters(definition.AuxilliaryFilters, firstFilter.DatabaseID.Value, block.BlockInput);
                                // Skips the document-decision check once the selection-rule case
                                // has been handled.
                                continue;
                            }

                            if (firstFilter is DocumentDatabaseDecision && ((DocumentDatabaseDecision)firstFilter).DocumentDefinition != null)
                            {
                                parentBlock.AddAllCollectionAuxilliaryOutputFilters(definition.AuxilliaryFilters, ((DocumentDatabaseDecision)firstFilter).DocumentDefinition.ID, block.BlockInput);
                            }
                        }
                    }
                }

                dataSampler.SampleLabelField = template.OutputDefinition.SampleNameField;

                // Order attributes apply only to the two priority-field rules. Each is mapped to
                // the sampler's attribute by database column name, and entries with no attribute
                // are skipped.
                if (block.SamplingRule == eSamplingRule.PriorityFieldAscending || block.SamplingRule == eSamplingRule.PriorityFieldDescending)
                {
                    if (block.OrderAttributes != null)
                    {
                        foreach (var orderAttribute in block.OrderAttributes)
                        {
                            if (orderAttribute.Attribute != null)
                            {
                                dataSampler.SamplingOrderAttributes.Add(new OrderByAttribute
                                {
                                    Attribute = attributes.GetAttributeonDatabaseColumnName(orderAttribute.Attribute.DatabaseColumnName),
                                    OrderDirection = orderAttribute.OrderDirection
                                });
                            }
                        }
                    }
                }

                // The sampler is kept on the instance as well as returned.
                this.DataSampler = dataSampler;
                return dataSampler;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Finds this block's output whose sample name matches blockOutput. A non-SQL document
        /// decision is added when its document definition ID equals databaseCollectionID. Any other
        /// filter is added when its DatabaseID equals that ID. The base is called in every case,
        /// including when blockOutput is null.
        /// </summary>
        public override void AddAllCollectionAuxilliaryOutputFilters(List<IDatabaseRule> rules, Guid databaseCollectionID, IBlockOutput blockOutput)
        {
            var block = this.ProcessBlock as BlockSplitRule;
            if (blockOutput != null && block.BlockOutputs != null)
            {
                var splitOutput = block.BlockOutputs.FirstOrDefault(o => o.SampleName == blockOutput.SampleName) as BlockOutputSplitRule;
                if (splitOutput != null && splitOutput.Filter != null)
                {
                    var documentDecision = splitOutput.Filter as DocumentDatabaseDecision;
                    if (documentDecision != null && !splitOutput.Filter.IsSQLRule)
                    {
                        if (documentDecision.DocumentDefinition != null && documentDecision.DocumentDefinition.ID == databaseCollectionID)
                        {
                            rules.Add(documentDecision);
                        }
                    }
                    else if (splitOutput.Filter.DatabaseID.HasValue)
                    {
                        if (splitOutput.Filter.DatabaseID.Value == databaseCollectionID)
                        {
                            rules.Add(splitOutput.Filter);
                        }
                    }
                }
            }

            base.AddAllCollectionAuxilliaryOutputFilters(rules, databaseCollectionID, blockOutput);
        }
    }
}

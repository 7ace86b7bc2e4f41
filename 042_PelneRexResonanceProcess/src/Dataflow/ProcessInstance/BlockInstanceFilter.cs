/*
 * Runs a filter block in a dataflow. It builds a data sampler from the parent's input plus the
 * block's resolved rule, executes it, and can record a waterfall selection for the filter. The
 * resolved rule goes into the sampler as a SQL selection when it is a SQL rule and the block is
 * not auxiliary. Otherwise it is added as an auxiliary decision rule over an unfiltered input.
 * Once DataSampler is set by a run, output filter and columns come from the block's own table.
 * Before that they are derived from the parent and the rule. For the global filter block,
 * reporting adds a contact-universe count.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class BlockInstanceFilter : BlockInstanceDataflowBase
    {
        public BlockInstanceFilter()
        {
        }

        public BlockInstanceFilter(BlockFilter block, DataflowInstance procInst)
          : base(block, procInst)
        {
        }

        protected override void Execute()
        {
            try
            {
                // Without a temp table nothing is materialised, and DataSampler stays null, so
                // GetOutputFilter and GetOutputAttributeGroup fall back to pass-through behaviour.
                if (!((BlockFilter)this.ProcessBlock).IsTempTableCreated)
                    return;
                this.CreateAsTable();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override bool AutoAddDataflowTableIndex => true;

        private void CreateAsTable()
        {
            try
            {
                LogCurrentActivity("Applying filter " + this.ProcessBlock.Name);
                // The return value is not used here. The call matters because it assigns
                // DataSampler, which ExecuteDataSampler then runs.
                GetDataSampler();
                BlockFilter filterBlock = this.ProcessBlock as BlockFilter;
                ExecuteDataSampler();
                DataflowInstance processInstance = (DataflowInstance)this.ProcessInstance;
                // Waterfalls are skipped for auxiliary blocks and whenever the instance does not
                // require them.
                if (!processInstance.AreSelectionWaterfallsRequired || filterBlock.IsAuxBlock)
                    return;
                try
                {
                    DataflowTemplate processTemplate = processInstance.DataflowTemplate;
                    SelectionRule waterfallBaseSelection = this.GetWaterfallBaseSelection(filterBlock.Name);
                    IDatabaseRule resolvedFilter = filterBlock.GetResolvedFilter();
                    if (resolvedFilter != null && resolvedFilter.IsSQLRule)
                    {
                        // The rule is copied so that parameter overrides for the block's first
                        // output change only the waterfall criteria, not the block's stored
                        // filter.
                        SelectionRule copySerializorObject = (SelectionRule)resolvedFilter.GetSelectionRule().CopySerializorObject();
                        this.ApplyFilterParameterOverrides(copySerializorObject, filterBlock.BlockOutputs.First<IBlockOutput>());
                        SelectionRule root = null;
                        // A rule on the default table of the default resolution level is added
                        // directly. A rule on any other table is wrapped in a new "Filter" rule at
                        // that level first.
                        if (copySerializorObject.DatabaseTable.TableName == processTemplate.DefaultResolutionLevel.DefaultTable.TableName)
                            root = copySerializorObject;
                        else
                            (root = new SelectionRule("Filter", processTemplate.DefaultResolutionLevel)).AddCriteria(copySerializorObject);
                        waterfallBaseSelection.AddCriteria(root);
                        this.AddWaterfallSelection(waterfallBaseSelection, string.Format("Waterfall for {0}", filterBlock.Name), this.ProcessBlock.Name, 1, "");
                    }
                    else
                        this.AddWaterfallSelection(waterfallBaseSelection, string.Format("Waterfall for {0}", filterBlock.Name), this.ProcessBlock.Name, 1, "");
                }
                catch (Exception ex)
                {
                    // Waterfall failures are logged and not rethrown, so a filter that has already
                    // executed still completes.
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private DataSamplerTable GetDataSampler()
        {
            try
            {
                DataflowTemplate processBlock = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowInstance processInstance = (DataflowInstance)this.ProcessInstance;
                BlockFilter filterBlock = this.ProcessBlock as BlockFilter;
                DataSamplerTable dataSamplerBase = base.GetDataSamplerBase();
                this.DataSampler = dataSamplerBase;
                IDatabaseRule resolvedFilter = filterBlock.GetResolvedFilter();
                // Non-SQL rules and auxiliary blocks take the unfiltered input, and the rule is
                // applied through AuxDecisionRules. SQL rules on non-auxiliary blocks are merged
                // into the input filter itself.
                if (!resolvedFilter.IsSQLRule || filterBlock.IsAuxBlock)
                {
                    dataSamplerBase.Filters.Add(this.GetInputFilter(null, false));
                    dataSamplerBase.AuxDecisionRules.Add(resolvedFilter);
                }
                else
                    dataSamplerBase.Filters.Add(this.GetInputFilter(resolvedFilter.GetSelectionRule(), false));
                this.DataSampler = dataSamplerBase;
                return dataSamplerBase;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override AttributeGroup GetOutputAttributeGroup()
        {
            try
            {
                IBlockInstanceDataflow parentBlockInstance = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                // After a temp table is created the block exposes its own columns. Otherwise it
                // forwards the parent's columns, or the campaign field list at the top.
                if (((BlockFilter)this.ProcessBlock).IsTempTableCreated)
                    return base.GetOutputAttributeGroup();
                return parentBlockInstance == null ? ((DataflowInstance)this.ProcessInstance).GetCampaignFieldList() : parentBlockInstance.GetOutputAttributeGroup();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void AddTransactionFilters(List<SelectionRule> filters)
        {
            try
            {
                BlockFilter processBlock = (BlockFilter)this.ProcessBlock;
                DataflowTemplate process = (DataflowTemplate)processBlock.Process;
                // Only a single-rule block with a SQL filter can contribute, and only when the
                // dataflow is transactional and the rule sits at the transactional resolution
                // level. Base handling runs in every case.
                if (!processBlock.IsMultiRuleBlock && processBlock.Filter.IsSQLRule)
                {
                    SelectionRule selectionRule = processBlock.Filter.GetSelectionRule();
                    if (process.OutputDefinition.IsTransactionalDataflow && selectionRule.ResolutionLevel.Name == process.OutputDefinition.TransactionalResolutionLevel.Name)
                        filters.Add(selectionRule);
                }
                base.AddTransactionFilters(filters);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override PelneRex.Resonance.SelectionRules.SelectionRule GetOutputFilter()
        {
            try
            {
                // A non-null DataSampler means the block has built its sampler, so the base output
                // filter over that result is used. Otherwise the filter is rebuilt from the input
                // with the block's rule.
                if (this.DataSampler != null)
                    return base.GetOutputFilter();
                BlockFilter processBlock = this.ProcessBlock as BlockFilter;
                IDatabaseRule resolvedFilter = processBlock.GetResolvedFilter();
                if (!resolvedFilter.IsSQLRule || processBlock.IsAuxBlock)
                    return this.GetInputFilter(null, true);
                return this.GetInputFilter(resolvedFilter.GetSelectionRule(), true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void AddAuxilliaryOutputFilter(DataSamplerTable dst)
        {
            try
            {
                BlockFilter processBlock = this.ProcessBlock as BlockFilter;
                // An auxiliary block that has not built a sampler contributes its rule by asking
                // the parent to gather auxiliary rules for this block's database collection.
                if (processBlock.IsAuxBlock && processBlock.GetResolvedFilter() != null && this.DataSampler == null)
                {
                    IBlockInstanceDataflow parentBlockInstance = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                    parentBlockInstance?.AddAllCollectionAuxilliaryOutputFilters(dst.AuxDecisionRules, processBlock.BlockDatabaseCollectionID, processBlock.BlockInput);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void AddAllCollectionAuxilliaryOutputFilters(
          List<IDatabaseRule> rules,
          Guid databaseCollectionID,
          IBlockOutput blockOutput)
        {
            BlockFilter filterBlock = this.ProcessBlock as BlockFilter;
            IDatabaseRule resolvedFilter = filterBlock.GetResolvedFilter();
            // A rule is added only for a matching collection ID, and it is skipped when the list
            // already contains it, so repeated walks do not duplicate it.
            if (filterBlock.BlockDatabaseCollectionID == databaseCollectionID && resolvedFilter != null && !rules.Contains(resolvedFilter))
                rules.Add(resolvedFilter);
            base.AddAllCollectionAuxilliaryOutputFilters(rules, databaseCollectionID, blockOutput);
        }

        protected override void GenerateReports()
        {
            try
            {
                base.GenerateReports();
                BlockFilter processBlock = this.ProcessBlock as BlockFilter;
                // Only the block matching the instance's global filter ID reports an audience
                // count.
                if (processBlock.ID != ((DataflowInstance)this.ProcessInstance).GlobalFilterID)
                    return;
                long counter = 0;
                // Count sources, in order: the first row of the "Output counts" result, then a
                // cached count when the description is "Cached", then a fresh count query. If none
                // applies, 0 is recorded.
                PelneRex.Resonance.Process.Base.ProcessInstance.ResultSet resultSet = this.Results.GetResultSet("Output counts");
                if (resultSet != null && resultSet.Rows.Count > 0)
                {
                    counter = resultSet.Rows[0].Value;
                }
                else
                {
                    long? nullable = new long?();
                    if (this.ProcessBlock.Description == "Cached")
                        nullable = ((DataflowInstance)this.ProcessInstance).GetCachedGlobalAudienceCount();
                    if (nullable.HasValue)
                    {
                        counter = nullable.Value;
                    }
                    else
                    {
                        IDatabaseRule resolvedFilter = ((BlockFilter)this.ProcessBlock).GetResolvedFilter();
                        if (resolvedFilter.IsSQLRule)
                        {
                            SelectionRule selectionRule = resolvedFilter.GetSelectionRule();
                            // A non-auxiliary SQL rule is counted on the main database. An
                            // auxiliary one is counted on its own database through a new
                            // connection, and only when it has a DatabaseID; otherwise the count
                            // stays 0.
                            if (!processBlock.IsAuxBlock)
                                counter = this.ProcessInstance.MainDatabase.GetCount(this.ProcessInstance.QueryGenerator.GetCountQueryString(selectionRule, true));
                            else if (((IDatabaseObject)selectionRule).DatabaseID.HasValue)
                                counter = DatabaseAdapterFactory.CreateDatabaseObjects(this.ProcessInstance.ConnectionStrings, new int?(0), new Guid?(((IDatabaseObject)selectionRule).DatabaseID.Value), false, this.ProcessInstance.DatabaseObjects?.ConnectionContext?.Clone(((IDatabaseObject)selectionRule).DatabaseID)).DatabaseAccess.GetCount(this.ProcessInstance.QueryGenerator.GetCountQueryString(selectionRule, true));
                        }
                        else if (resolvedFilter is DocumentDatabaseDecision)
                        {
                            // Document database decisions are counted through the document
                            // connector of their own database, when a DatabaseID is present.
                            if (resolvedFilter.DatabaseID.HasValue)
                                counter = DatabaseAdapterFactory.CreateDatabaseObjects(this.ProcessInstance.ConnectionStrings, new int?(0), new Guid?(resolvedFilter.DatabaseID.Value), false, this.ProcessInstance.DatabaseObjects?.ConnectionContext?.Clone(resolvedFilter.DatabaseID)).DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext((resolvedFilter as DocumentDatabaseDecision).DocumentDefinition).GetCount((object)resolvedFilter as DocumentDatabaseDecision);
                        }
                    }
                }
                ((DataflowInstance)this.ProcessInstance).AddContactUniverseCount(counter);
            }
            catch (Exception ex)
            {
                // Any failure, including one in base.GenerateReports, is logged at Information
                // level and swallowed, so reporting never fails the block.
                LoggerHelper.Log(string.Format("Unable to generate result count for filter, {0}", ex.Message), TraceEventType.Information, "Business Error");
            }
        }
    }
}

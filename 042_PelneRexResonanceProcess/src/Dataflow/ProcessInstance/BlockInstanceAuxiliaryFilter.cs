/*
 * Runs an auxiliary filter block: it builds an import context from the block's decision rule when
 * the block is a document-database filter, or from its Filter otherwise, imports in batches, and
 * gets back a selection rule. That rule is added to a data sampler, which is joined to the
 * selection level's table when the auxiliary table differs, and is then executed. The command
 * invoker context is released as soon as the import ends, and the import context is tidied up
 * after the sampler runs, or in the catch path on failure. When the process wants selection
 * waterfalls, criteria and key-mapping waterfall reports are added, each able to fail without
 * stopping the block.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Dataflow block instance whose Execute turns an auxiliary import into a sampler filter.
    /// </summary>
    public class BlockInstanceAuxiliaryFilter : BlockInstanceDataflowBase
    {
        /// <summary>
        /// Batch size handed to the import context's Initialize.
        /// </summary>
        private const int ImportBatchCount = 5000;
        /// <summary>
        /// Batch size passed along with the import timeout to the import context's Execute.
        /// </summary>
        private const int ReportingBatchCount = 10000;


        public BlockInstanceAuxiliaryFilter() { }

        public BlockInstanceAuxiliaryFilter(BlockAuxiliaryFilter block, DataflowInstance procInst)
            : base(block, procInst) { }


        protected override void Execute()
        {
            // Declared outside the try so the catch block can tidy up a partly built context.
            AuxFilterImportContext auxFilterCtx = null;

            try
            {
                DataflowInstance pi = ProcessInstance as DataflowInstance;
                BlockAuxiliaryFilter block = ProcessBlock as BlockAuxiliaryFilter;
                var gen = ProcessInstance.QueryGenerator;
                var selectionLevel = block.GetBlockResolutionLevel();

                // Command invoker context borrowed from the process instance; the finally below
                // releases it whether the import succeeds or throws.
                var commandCtx = ProcessInstance.GetCommandInvokerContext();
                // Build a selection rule from the attributes that we want to pass on
                SelectionRule filter;
                try
                {
                    // Document-database filters build the context from the decision rule and its
                    // database ID; other filters use block.Filter and its database ID, both at the
                    // block's resolution key.
                    if (block.IsDocumentDatabaseFilter)
                    {
                        auxFilterCtx = new AuxFilterImportContext(
                                ProcessInstance.ConnectionDetails,
                                DatabaseAdapterFactory.CreateDatabaseObjects(pi.ConnectionDetails.ConnectionStrings, 0, block.DecisionRule.DatabaseID, false, null),
                                block.DecisionRule,
                                selectionLevel.ResolutionKey,
                                ProcessBlock.SubTypeName,
                                commandCtx);
                    }
                    else
                    {
                        auxFilterCtx = new AuxFilterImportContext(
                                ProcessInstance.ConnectionDetails,
                                DatabaseAdapterFactory.CreateDatabaseObjects(pi.ConnectionDetails.ConnectionStrings, 0, block.Filter.DatabaseID, false, null),
                                block.Filter,
                                selectionLevel.ResolutionKey,
                                ProcessBlock.SubTypeName,
                                commandCtx);
                    }
                    auxFilterCtx.Initialize(ImportBatchCount);

                    // Execute must follow Initialize, and returns the selection rule the sampler
                    // will apply.
                    filter = auxFilterCtx.Execute(
                        block.importTimeout,
                        ReportingBatchCount);
                }
                finally
                {
                    ProcessInstance.ReleaseCommandInvokerContext(commandCtx);
                }

                // Add count filter on the entire auxiliary data
                DataSamplerTable ds = GetDataSamplerBase();
                // The imported rule becomes a filter on the base sampler, which is stored on the
                // instance before it runs.
                ds.Filters.Add(filter);
                DataSampler = ds;

                // If we're filtering a different table than the resolution level, we need to join that table to the resolution level
                DatabaseTable auxTable = ds.Attributes.ResolutionLevel.DefaultTable;
                // Tables are compared by name; when they differ, a temporary join on the
                // resolution key column links the selection level's default table to the auxiliary
                // table.
                if (!auxTable.TableName.Equals(selectionLevel.DefaultTable.TableName))
                {
                    // Add a join
                    gen.AddTemporaryJoin(
                        selectionLevel.DefaultTable, selectionLevel.DefaultTable.GetColumn(ds.Attributes.ResolutionLevel.ResolutionKey.ColumnName),
                        auxTable, auxTable.GetColumn(ds.Attributes.ResolutionLevel.ResolutionKey.ColumnName)
                    );
                }
                ExecuteDataSampler();

                auxFilterCtx.TidyUp();
                // Cleared so the catch block does not tidy up the same context a second time if a
                // later step throws.
                auxFilterCtx = null;

                // Generate waterfalls specific to this block
                if (pi.AreSelectionWaterfallsRequired)
                {
                    // Waterfalls are enabled globally. Create a waterfall report for this block.
                    try
                    {
                        // The list is rebuilt on every run, so reports from a previous execution
                        // are dropped.
                        WaterfallFiles = new System.Collections.Generic.List<WaterfallReportFile>();
                        // Report criteria
                        if (block.Filter != null)
                        {
                            // The criteria report is produced only when a Filter is set; the
                            // cloned connection context becomes null if any link in the chain is
                            // null.
                            string criteriaFilePath = RunWaterfallReport(
                                DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                                ProcessInstance.ConnectionStrings.ClientID,
                                block.Filter.DatabaseID,
                                false,
                                this.ProcessInstance?.DatabaseObjects?.DatabaseAccess?.ConnectionContext?.Clone(block.Filter.DatabaseID)),
                                block.Filter,
                                pi,
                                "Auxiliary selection waterfall",
                                1
                            );
                            WaterfallFiles.Add(new WaterfallReportFile()
                            {
                                Name = ProcessBlock.Name,
                                FilePath = criteriaFilePath,
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error creating waterfall report for auxiliary filter", System.Diagnostics.TraceEventType.Error);
                        LoggerHelper.HandleException(ex);
                    }

                    // Report any mapping
                    try
                    {
                        // The mapping report nests, at level 1, a rule at the output resolution
                        // level holding an exists criterion between the base selection's table and
                        // the output group's default table.
                        SelectionRule rule = GetWaterfallBaseSelection("Auxiliary Selection");
                        var outputAttributeGroup = GetOutputAttributeGroup();

                        // Pick up all customers that have a key that matches one of our filter keys
                        AttributeExists attExists = new AttributeExists(rule.DatabaseTable, "Map to auxiliary filter", outputAttributeGroup.ResolutionLevel.DefaultTable);
                        SelectionRule rule2 = new SelectionRule("Map to auxiliary filter", outputAttributeGroup.ResolutionLevel);
                        CriterionExists existCrit = new CriterionExists(attExists);
                        var criItem = rule2.Add(existCrit);
                        // The criterion is renamed only when Add returned an item carrying a
                        // criterion.
                        if (criItem != null && criItem.Criterion != null)
                        {
                            criItem.Criterion.Name = "Exists in criteria";
                        }
                        rule.AddCriteria(rule2);
                        AddWaterfallSelection(rule, "Matching to auxilary database keys", ProcessBlock.Name, 1, "");
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error creating waterfall report for auxiliary mapping", System.Diagnostics.TraceEventType.Error);
                        LoggerHelper.HandleException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while tidying up is swallowed so that the original exception is the
                // one logged and rethrown.
                try
                {
                    if (auxFilterCtx != null)
                    {
                        auxFilterCtx.TidyUp();
                    }
                }
                catch (Exception) { }

                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Forwards a command request to the process instance and copies its result and error onto
        /// the arguments.
        /// </summary>
        private void FilterContext_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            args.Result = ProcessInstance.RequestCommand(args.Command, out var error);
            args.Error = error;
        }

        /// <summary>
        /// Set to true for this block, turning on the base class's automatic dataflow table index.
        /// </summary>
        protected override bool AutoAddDataflowTableIndex => true;
    }
}

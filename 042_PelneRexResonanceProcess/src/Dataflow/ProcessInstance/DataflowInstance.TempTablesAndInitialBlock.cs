/*
 * Prepares a dataflow instance's output table and arranges its block tree before and during a run.
 * BuildTempOfferHistoryTables checks the output definition, then creates or widens a per-instance
 * contact history table keyed on the process ID field plus the resolution key, and registers its
 * joins. It stores that table in ContactTable, which InitializeOnResumePlaying relies on to
 * restore joins when a run resumes. SetInitialBlock stacks an optional auxiliary global-contact
 * filter, then either a "Total" filter or a sandbox test-sample split, above whatever initial
 * block the process already has. InjectGlobalControlGroupBlocks hangs a control-group split under
 * every end output; most members log failures as "Business Error" and rethrow.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using PelneRex.Resonance.DataSampler;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Attribute;
using System.Net.Mail;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public partial class DataflowInstance : AudienceInstanceBase
    {
        /// <summary>
        /// Runs the output-definition checks first and builds nothing until they pass. The meta
        /// table and offer table are required only when the template is not embedded-audience-only,
        /// while a resolution level is always required. Its results are MetaDataTable,
        /// ContactTable, the contact table's joins on the shared join list, and the wave and
        /// iteration stamps.
        /// </summary>
        private void BuildTempOfferHistoryTables()
        {
            try
            {
                // Labels the SQL issued while the tables are created; the finally block resets the
                // label to an empty string even when an exception escapes.
                SetSQLLoggingContext("Create audience temp tables");
                if (DataflowTemplate.IsEmbeddedAudienceOnly == false)
                {
                    if (DataflowTemplate.OutputDefinition.MetaDataTable == null)
                    {
                        throw DataflowUserException.AudienceDefinitionIsMissingMetaTableReference();
                    }
                    if (DataflowTemplate.OutputDefinition.OfferTable == null)
                    {
                        throw DataflowUserException.AudienceDefinitionIsMissingOfferHistoryTableReference();
                    }
                }
                if (DataflowTemplate.OutputDefinition.ResolutionLevel == null)
                {
                    throw DataflowUserException.AudienceDefinitionIsMissingResolutionLevelReference();
                }

                // May be null when the template is embedded-audience-only, because the meta table
                // check above is skipped in that case.
                MetaDataTable = DataflowTemplate.OutputDefinition.MetaDataTable;
                var schema = QueryGenerator.WriteSchema;

                // The table name is derived from InstanceID, so each instance gets its own contact
                // history table.
                ContactTable = CampaignOutputHelper.GetContactHistoryTable(
                    CampaignOutputHelper.GetDataflowTableName(InstanceID),
                    DataflowTemplate.OutputDefinition,
                    schema,
                    QueryGenerator,
                    IsDataConnectorAudience);

                // The default table's primary key is preferred as the resolution key. Only when it
                // is null or empty does the code fall back to the resolution level's ResolutionKey
                // column. Either way the chosen column must exist in the contact table, and each
                // path throws its own exception so the message says which key was missing.
                var resolutionKey = DataflowTemplate.OutputDefinition.ResolutionLevel.DefaultTable.PrimaryKey;
                if (string.IsNullOrEmpty(resolutionKey))
                {
                    if (DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey == null)
                    {
                        throw DataflowUserException.AudienceDefinitionIsMissingResolutionKeyReference();
                    }
                    resolutionKey = DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
                    if (ContactTable.GetColumn(resolutionKey) == null)
                    {
                        throw DataflowUserException.ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition();
                    }
                }
                else if (ContactTable.GetColumn(resolutionKey) == null)
                {
                    throw DataflowUserException.ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition();
                }
                
                // Exactly one of these is built, both on (process ID field, resolution key).
                // Unique outputs get a primary key, which admits one row per key per process;
                // otherwise a non-unique index named "ResKey" is used.
                PrimaryKeyIndex pkIndex = null;
                DatabaseIndex resolutionKeyIndex = null;
                if (DataflowTemplate.AreOutputsUniqueOnResolutionKey())
                {
                    pkIndex = new PrimaryKeyIndex(new List<string> { DataflowTemplate.OutputDefinition.ProcessIDField, resolutionKey });
                }
                else
                {
                    resolutionKeyIndex = new DatabaseIndex("ResKey", new List<string> { DataflowTemplate.OutputDefinition.ProcessIDField, resolutionKey });
                    resolutionKeyIndex.IsUnique = false;
                }

                // Later iterations or waves only add new columns to the existing table. Here the
                // primary key is passed but the non-unique "ResKey" index is not, and any failure
                // is logged without being rethrown, so the run carries on with the table as it is.
                if (IterationNumber > 1 || Wave > 1)
                {
                    try
                    {
                        var queries = CampaignOutputHelper.GetTableConstructionQueries_AddNewColumns(ContactTable, this.DatabaseObjects, pkIndex, null, new List<DatabaseIndex>(), new List<string>());
                        MainDatabase.Execute(queries);
                    }
                    catch (Exception ex)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                else
                {
                    // On the first iteration and wave the CREATE TABLE statements carry the
                    // primary key, which is null in the non-unique case. The "ResKey" index
                    // statement is appended only if that index exists and the generator supports
                    // indexing, and all statements run in one Execute call.
                    var queries = new List<string>();
                    QueryGenerator.GetQueryStrings_CreateTable(queries, ContactTable, pkIndex, null, false);
                    if (resolutionKeyIndex != null && QueryGenerator.IsIndexingSupported)
                    {
                        QueryGenerator.GetQueryStrings_IndexColumn(queries, QueryGenerator.WriteSchema, ContactTable.TableName, resolutionKeyIndex);
                    }
                    MainDatabase.Execute(queries);
                }

                // Registers joins from the output definition's tables to the contact table on the
                // shared join list so later queries can reach it. InitializeOnResumePlaying
                // repeats this step on resume.
                CampaignOutputHelper.AddContactHistoryJoins(DataflowTemplate.OutputDefinition, ContactTable, QueryGenerator.JoinList);

                // Both stamps record the current run only when the contact table is run-tracked;
                // otherwise both are null.
                ContactTableWave = IsContactTableRunTracked ? Wave : null;
                ContactTableIteration = IsContactTableRunTracked ? IterationNumber : null;
            }
            catch(Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                SetSQLLoggingContext("");
            }
        }
        /// <summary>
        /// Rebuilds the in-memory query state after a resumed run: the sample tree's top node, the
        /// contact table joins and temporary joins for the root filter. The join work is skipped
        /// when no contact table was built, and errors are logged and swallowed so the resume
        /// continues.
        /// </summary>
        protected override void InitializeOnResumePlaying()
        {
            try
            {
                SetSampleTreeTopNode();
                if (DataflowTemplate != null && ContactTable != null)
                {
                    CampaignOutputHelper.AddContactHistoryJoins(DataflowTemplate.OutputDefinition, ContactTable, QueryGenerator.JoinList);
                    if(this.Process.IntialProcessBlock != null)
                    {
                        // Only a root that is a BlockFilter and not marked as an aux block is
                        // examined. Roots of any other type are left alone.
                        var globalFilter = this.Process.IntialProcessBlock as BlockFilter;
                        if(globalFilter != null && globalFilter.IsAuxBlock == false)
                        {
                            var selectionRule = globalFilter.GetResolvedFilter() as SelectionRule;
                            if(selectionRule != null && selectionRule.ResolutionLevel != null)
                            {
                                var sourceTable = this.DataflowTemplate.SourceTable;
                                // A temporary join on the default resolution key is added for each
                                // referenced table that meets three conditions: its name starts
                                // with one of the three listed prefixes, it is not the source
                                // table, and it has no join to the source table yet. For example,
                                // a filter reading a "Dataflow_" table with no existing join gets
                                // a source-to-table join on that key.
                                foreach(var referencedTable in selectionRule.GetReferencedTables())
                                {
                                    if(referencedTable.TableName.StartsWith("Dataflow_") || referencedTable.TableName.StartsWith("RP_BC_") || referencedTable.TableName.StartsWith("NORTALIA_BC_"))
                                    {
                                        if(referencedTable.TableName != sourceTable.TableName && QueryGenerator.JoinList.JoinExists(referencedTable.TableName, sourceTable.TableName) == false)
                                        {
                                            var referenceColumn = referencedTable.GetColumn(this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName);
                                            // If the referenced table object lacks the key column,
                                            // the column is added to it with length 0 so the
                                            // temporary join has a column to point at.
                                            if(referenceColumn == null)
                                            {
                                                referenceColumn = referencedTable.AddColumn(this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName, this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.DataType, 0);
                                            }
                                            QueryGenerator.AddTemporaryJoin(sourceTable, this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey, referencedTable, referenceColumn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Copies this instance's rows into a sampler table named after the instance, using the
        /// contact table's attribute group keyed on the default resolution key. The single
        /// criterion matches the process ID field against InstanceID as text, and because no
        /// deduplication is applied every matching row is copied.
        /// </summary>
        public void CopyDataflowDataToTempTables()
        {
            try
            {
                var outputGroup = this.DataflowTemplate.OutputDefinition.ContactTable_UpgradeOnly.GetAsAttributeGroup(this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName);
                var sampler = new DataSamplerTable(outputGroup, CampaignOutputHelper.GetDataflowTableName(this.InstanceID), false)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication
                };
                var selectionRule = new SelectionRule("", outputGroup.ResolutionLevel);
                var criterion = new CriterionAttributeComparison(outputGroup.Item(DataflowTemplate.OutputDefinition.ProcessIDField), new AttributeConstant("", InstanceID.ToString()));
                selectionRule.AddCriterion(criterion);
                sampler.Filters.Add(selectionRule);
                var queries = this.QueryGenerator.GetDataSampleQueries(sampler);
                this.MainDatabase.Execute(queries, false);
            }
            catch(Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validation samples are exported only after the base completion returns; an exception
        /// from the base skips the export.
        /// </summary>
        protected override void CompleteProcessExecution()
        {
            base.CompleteProcessExecution();
            ExportValidationSamples();
        }

        /// <summary>
        /// Three inputs decide the tree's shape. The first is outputCriteria, built for a parent
        /// filter, an audience-database SQL global contact rule, or transactional resolution. The
        /// second is the auxiliary filter, built for any other global contact rule, and the third
        /// is sandbox sampling. Read top-down, the result is: aux filter (optional), then a test
        /// split or "Total" filter, then the existing root.
        /// </summary>
        public void SetInitialBlock()
        {
            try
            {
                SelectionRule outputCriteria = null;
                
                bool createdTempTable = false;
                bool auxFilterSqlRule = false;
                bool sqlRulePresentForAuxFilter = false;
                // A SQL global contact rule on the audience database is folded into outputCriteria
                // and marks the filter as cached. Any other global contact rule is kept apart as
                // its own aux filter block.
                if (DataflowTemplate.OutputDefinition.GlobalContactRule != null)
                {
                    if (DataflowTemplate.OutputDefinition.GlobalContactRule.IsSQLRule
                        && DataflowTemplate.OutputDefinition.GlobalContactRule.DatabaseID.HasValue
                        && DataflowTemplate.OutputDefinition.GlobalContactRule.DatabaseID.Value == DataflowTemplate.AudienceDatabaseID)
                    {
                        createdTempTable = true;
                        auxFilterSqlRule = true;
                    }
                    else
                    {
                        sqlRulePresentForAuxFilter = true;
                    }
                }

                // Transactional resolution applies only when the dataflow is transactional, has a
                // transactional resolution level, and that level's default table lives on the
                // audience database.
                var enableTransactionalResolution = DataflowTemplate.OutputDefinition.IsTransactionalDataflow && DataflowTemplate.OutputDefinition.TransactionalResolutionLevel != null && DataflowTemplate.OutputDefinition.TransactionalResolutionLevel.DefaultTable.DatabaseID == DataflowTemplate.AudienceDatabaseID;

                if (ParentProcessFilter != null || auxFilterSqlRule || enableTransactionalResolution)
                {
                    outputCriteria = new SelectionRule("", DataflowTemplate.OutputDefinition.ResolutionLevel);
                    // A parent selection-rule filter clears the cached flag. When its table
                    // differs from the source table, a temporary join on the default resolution
                    // key is added if the filter table has that column. Otherwise a join between
                    // the two tables must already exist, or a user exception names the key and
                    // both tables.
                    if (ParentProcessFilter != null && ParentProcessFilter is SelectionRule)
                    {
                        createdTempTable = false;

                        outputCriteria.AddCriteria((SelectionRule)ParentProcessFilter);
                        var sourceTable = DataflowTemplate.SourceTable;
                        var filterTable = ((SelectionRule)ParentProcessFilter).ResolutionLevel.DefaultTable;
                        if(filterTable.TableName != sourceTable.TableName)
                        {
                            var column = filterTable.GetColumn(this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName);
                            if(column != null)
                            {
                                QueryGenerator.AddTemporaryJoin(sourceTable, DataflowTemplate.DefaultResolutionLevel.ResolutionKey, filterTable, column);
                            }
                            else if (QueryGenerator.JoinList.JoinExists(sourceTable.DatabaseID, sourceTable.TableName, filterTable.TableName) == false)
                            {
                                throw DataflowUserException.KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween(DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName, filterTable.TableName, sourceTable.TableName);
                            }
                        }
                    }

                    if (auxFilterSqlRule)
                    {
                        outputCriteria.AddCriteria(DataflowTemplate.OutputDefinition.GlobalContactRule.GetSelectionRule());
                    }

                    // Adds an empty selection rule at the transactional resolution level to the
                    // output criteria and clears the cached flag.
                    if (enableTransactionalResolution)
                    {
                        createdTempTable = false;

                        var transactionalCriteria = new SelectionRule("", DataflowTemplate.OutputDefinition.TransactionalResolutionLevel);
                        outputCriteria.Add(transactionalCriteria);
                    }
                }

                BlockFilter auxilaryFilter = null;
                if(sqlRulePresentForAuxFilter)
                {
                    auxilaryFilter = new BlockFilter(DataflowTemplate.OutputDefinition.GlobalContactRule, "Global Aux Filter");
                    // With always-create-temp-tables enabled on the output definition, the aux
                    // filter's temp table override setting is switched off.
                    if(DataflowTemplate.OutputDefinition.IsAlwaysCreateTempTablesEnabled)
                    {
                        auxilaryFilter.IsCreateTempTableOverrideSettingEnabled = false;
                    }
                }
                
                if (outputCriteria != null)
                {
                    // In a sandbox run with sampling enabled, the sample parameters are serialized
                    // into a "SamplingParams" result set. A "Test Sample" split with one filtered
                    // sample then takes the place of the "Total" filter.
                    if(this.IsSandBox && SampleParameters != null && SampleParameters.IsEnabled)
                    {
                        LogCurrentActivity("Creating sample set for audience test");

                        var resultSet = Results.AddResultSet("SamplingParams", "Param", "Value");

                        var paramRow = new List<RowInfo>
                        {
                            new RowInfo { Key = "Parameters", Value = SampleParameters.Serialize().ToString(), FieldTypeInt = 0 }
                        };
                        resultSet.Rows.Add(new ResultRow
                        {
                            Label = "SamplingParams",
                            RowInformation = paramRow
                        });

                        BlockSplitRule splitRule = new BlockSplitRule("Test Sample");

                        

                        SampleDefinition testSample = new SampleDefinition() { SamplePercentVolume = SampleParameters.SampleMode };
                        // Percentage mode takes Percent. Every other mode takes Value, both cast to
                        // double (the sample definition's type).
                        if(testSample.SamplePercentVolume == ePercentVolume.Percent)
                        {
                            testSample.Value = (double)SampleParameters.Percent;
                        }
                        else
                        {
                            testSample.Value = SampleParameters.Value;
                        }
                        testSample.SampleName = "Sampled Output";
                        testSample.Filter = outputCriteria;

                        // The split's only sample carries outputCriteria as its filter, so
                        // sampling and the global criteria are applied in the same block.
                        splitRule.AddNewSample(testSample);

                        // The explicit cast passes null through, so an empty process reaches the
                        // first branch, where the new block simply becomes the root. Otherwise the
                        // existing root is parented under the new block, removed from the initial
                        // blocks and given this Process again, and the new top block is registered
                        // in its place.
                        var existingRoot = (IBlockDataflow)this.Process.IntialProcessBlock;
                        if(existingRoot == null)
                        {
                            if(auxilaryFilter == null)
                            {
                                this.Process.AddInitialProcesBlock(splitRule);
                            }
                            else
                            {
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                                auxilaryFilter.AddChild(splitRule);
                                splitRule.Parent = auxilaryFilter;
                            }
                        }
                        else
                        {
                            if(auxilaryFilter == null)
                            {
                                splitRule.AddChild(existingRoot);
                                existingRoot.Parent = splitRule;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                this.Process.AddInitialProcesBlock(splitRule);
                            }
                            else
                            {
                                // Builds the chain aux filter, then split, then old root. Only the
                                // aux filter is registered as the initial block, so the split's
                                // Process is set by hand.
                                auxilaryFilter.AddChild(splitRule);
                                splitRule.Parent = auxilaryFilter;

                                splitRule.AddChild(existingRoot);
                                existingRoot.Parent = splitRule;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                splitRule.Process = this.Process;
                                
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                            }
                        }
                    }
                    else
                    {
                        // The "Total" filter takes GlobalFilterID as its ID. Its description reads
                        // "Cached" only when the SQL global contact rule was folded in and neither
                        // a parent selection-rule filter nor transactional resolution cleared the
                        // flag; for example, a SQL rule on the audience database with no parent
                        // filter and a non-transactional flow gives "Cached".
                        var outputFilter = new BlockFilter(outputCriteria, "Total")
                        {
                            Process = this.Process,
                            ID = this.GlobalFilterID,
                            Description = createdTempTable ? "Cached" : string.Empty
                        };

                        // With no existing root, the "Total" filter becomes the root, or the aux
                        // filter's child if there is one. In that case its temp table override
                        // setting is left untouched.
                        if (this.Process.IntialProcessBlock == null)
                        {
                            if (auxilaryFilter == null)
                            {
                                this.Process.AddInitialProcesBlock(outputFilter);
                            }
                            else
                            {
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                                auxilaryFilter.AddChild(outputFilter);
                                outputFilter.Parent = auxilaryFilter;
                            }
                        }
                        else
                        {
                            var existingRoot = (IBlockDataflow)this.Process.IntialProcessBlock;
                            if (auxilaryFilter == null)
                            {
                                // The "Total" filter replaces the existing root as the initial
                                // block, with the old root as its child; the temp table override
                                // is switched off under the same output-definition setting as the
                                // aux filter.
                                outputFilter.AddChild(existingRoot);
                                if(DataflowTemplate.OutputDefinition.IsAlwaysCreateTempTablesEnabled)
                                {
                                    outputFilter.IsCreateTempTableOverrideSettingEnabled = false;
                                }

                                existingRoot.Parent = outputFilter;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                this.Process.AddInitialProcesBlock(outputFilter);
                            }
                            else
                            {
                                // Builds the chain aux filter, then "Total" filter, then old root.
                                // The middle block's Process is set by hand because only the aux
                                // filter is registered.
                                auxilaryFilter.AddChild(outputFilter);
                                outputFilter.Parent = auxilaryFilter;

                                outputFilter.AddChild(existingRoot);
                                if(DataflowTemplate.OutputDefinition.IsAlwaysCreateTempTablesEnabled)
                                {
                                    outputFilter.IsCreateTempTableOverrideSettingEnabled = false;
                                }

                                existingRoot.Parent = outputFilter;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                outputFilter.Process = this.Process;
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                            }
                        }
                    }
                }
                else
                {
                    // Without output criteria only the sandbox split or the aux filter can be
                    // inserted; with neither, the tree is left exactly as it was.
                    var existingRoot = (IBlockDataflow)this.Process.IntialProcessBlock;
                    if (this.IsSandBox && SampleParameters != null && SampleParameters.IsEnabled)
                    {
                        LogCurrentActivity("Creating sample set for audience test");

                        var resultSet = Results.AddResultSet("SamplingParams", "Param", "Value");

                        var paramRow = new List<RowInfo>
                        {
                            new RowInfo { Key = "Parameters", Value = SampleParameters.Serialize().ToString(), FieldTypeInt = 0 }
                        };
                        resultSet.Rows.Add(new ResultRow
                        {
                            Label = "SamplingParams",
                            RowInformation = paramRow
                        });

                        BlockSplitRule splitRule = new BlockSplitRule("Test Sample");
                        
                        // Uses the same Percent or Value choice as the first sandbox branch, but
                        // with no output criteria the sample is given no Filter.
                        SampleDefinition testSample = new SampleDefinition() { SamplePercentVolume = SampleParameters.SampleMode };
                        if(testSample.SamplePercentVolume == ePercentVolume.Percent)
                        {
                            testSample.Value = (double)SampleParameters.Percent;
                        }
                        else
                        {
                            testSample.Value = SampleParameters.Value;
                        }
                        testSample.SampleName = "Sampled Output";

                        splitRule.AddNewSample(testSample);


                        if (existingRoot == null)
                        {
                            if(auxilaryFilter == null)
                            {
                                this.Process.AddInitialProcesBlock(splitRule);
                            }
                            else
                            {
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                                auxilaryFilter.AddChild(splitRule);
                                splitRule.Parent = auxilaryFilter;
                            }
                        }
                        else
                        {
                            if(auxilaryFilter == null)
                            {
                                splitRule.AddChild(existingRoot);
                                existingRoot.Parent = splitRule;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                this.Process.AddInitialProcesBlock(splitRule);
                            }
                            else
                            {
                                // Builds the same aux filter, then split, then old root chain as
                                // in the output-criteria branch, with the split's Process set by
                                // hand.
                                auxilaryFilter.AddChild(splitRule);
                                splitRule.Parent = auxilaryFilter;
                                splitRule.AddChild(existingRoot);
                                existingRoot.Parent = splitRule;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                splitRule.Process = this.Process;
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                            }
                        }
                    }
                    else
                    {
                        // The aux filter is non-null whenever this flag is set. It becomes the
                        // root, or is placed above the existing root with the usual detach and
                        // re-register steps.
                        if(sqlRulePresentForAuxFilter)
                        {
                            if(existingRoot == null)
                            {
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                            }
                            else
                            {
                                auxilaryFilter.AddChild(existingRoot);
                                existingRoot.Parent = auxilaryFilter;
                                this.Process.RemoveInitialProcesBlock(existingRoot);
                                existingRoot.Process = this.Process;
                                this.Process.AddInitialProcesBlock(auxilaryFilter);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Counts the rows that match the output definition's global filter, running the generated
        /// count query against the main database.
        /// </summary>
        public override long GetGlobalFilterCount()
        {
            try
            {
                return MainDatabase.GetCount(QueryGenerator.GetCountQueryString(this.DataflowTemplate.OutputDefinition.GetGlobalFilter(), true));
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a global control-group split beneath each end output of the template's initial
        /// block tree. It returns without changes when the method is None, when control groups are
        /// disabled, when there is no initial block, or when the Rule or Volume method lacks its
        /// rule or value.
        /// </summary>
        public void InjectGlobalControlGroupBlocks()
        {
            try
            {
                var def = DataflowTemplate.OutputDefinition;
                if (def.GlobalControlGroupMethod == eControlGroupMethod.None)
                {
                    // No global control group.
                    return;
                }

                if (DataflowTemplate.DisableControlGroups)
                {
                    return;
                }

                if (DataflowTemplate.IntialProcessBlock == null)
                {
                    return;
                }

                if (def.GlobalControlGroupMethod == eControlGroupMethod.Rule && def.GlobalControlGroupRule == null)
                {
                    return;
                }
                if (def.GlobalControlGroupMethod == eControlGroupMethod.Volume)
                {
                    if (!def.GlobalControlGroupVolumeValue.HasValue)
                    {
                        return;
                    }
                }

                // Falls back to "_CTRL" when no suffix is set. For example, a sample named "Gold"
                // yields a control output "Gold_CTRL" and a complement still named "Gold".
                var suffix = string.IsNullOrEmpty(def.ControlGroupSuffix) ? "_CTRL" : def.ControlGroupSuffix;

                var endPointInformationList = new ObservableCollection<IBlockOutput>();
                ((IBlockDataflow)DataflowTemplate.IntialProcessBlock).GetEndOutputs(endPointInformationList);
                // The end outputs are gathered once and copied to a list before any blocks are
                // added, and outputs without an owning ProcessBlock are skipped.
                var endPointList = endPointInformationList.ToList();
                foreach (var data in endPointList)
                {
                    var audienceBlock = data.ProcessBlock;
                    if (audienceBlock != null)
                    {
                        // Each split feeds from the end output and produces two samples: the
                        // control subset first, then the complement, which keeps the original
                        // sample name.
                        var globalControlGroup = new BlockSplitRule(string.Format("{0} global control group", data.SampleName))
                        {
                            Process = Process
                        };
                        globalControlGroup.BlockInput = data;

                        var globalControlGroupSubSet = new BlockOutputSplitRule(data.SampleName + suffix, globalControlGroup);
                        if (def.GlobalControlGroupMethod == eControlGroupMethod.Rule)
                        {
                            globalControlGroupSubSet.Filter = def.GlobalControlGroupRule;
                        }
                        else
                        {
                            // Volume values are rounded to whole rows with Math.Round's default
                            // midpoint-to-even rule, so 250.4 gives 250 and 12.5 gives 12. Percent
                            // values pass through unchanged, so 2.5 stays 2.5.
                            globalControlGroupSubSet.SamplePercentVolume = def.GlobalControlGroupVolumeMethod;
                            globalControlGroupSubSet.Value = def.GlobalControlGroupVolumeMethod == ePercentVolume.Volume && def.GlobalControlGroupVolumeValue.HasValue
                                ? System.Math.Round(def.GlobalControlGroupVolumeValue.Value)
                                : def.GlobalControlGroupVolumeValue;
                        }
                        globalControlGroup.AddNewSample(globalControlGroupSubSet);

                        var globalControlGroupComplement = new BlockOutputSplitRule(data.SampleName, globalControlGroup);
                        globalControlGroup.AddNewSample(globalControlGroupComplement);

                        // The split is attached as a child of the block that owns the end output.
                        // Its input is selected by that output's sample name, and its parent link
                        // points back to the owning block.
                        audienceBlock.AddChild(globalControlGroup);
                        globalControlGroup.SetInput(data.SampleName);
                        globalControlGroup.Parent = audienceBlock;
                    }
                }
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}

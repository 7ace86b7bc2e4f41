/*
 * Writes a dataflow run's end-sample rows into the contact history table. InsertIntoContactHistory
 * drives the run: it may queue removal of an earlier run's rows and executes iteration-bump
 * queries. It then totals the end outputs and writes sample metadata, using a queue ticket when
 * the query generator cannot insert into identity columns concurrently, before inserting keys and
 * exporting any backfill. InsertIntoContactHistory_InsertKeys adds insert queries for each
 * distinct block output table, taking sample IDs from the meta table or from an inherited run's
 * contact history, and for transactional dataflows from a deduplicated view of the batch's
 * transactional rows. SQL strings collect in a shared Queries list that is run in batches through
 * MainDatabase.Execute, so what is in the list at each Execute call decides what runs together.
 * The two Build helpers return selection rules over the contact table's iteration column, or null
 * when the columns they need are missing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    // Wrapper class for dataflow process. 
    public partial class DataflowInstance : AudienceInstanceBase
    {
        /// <summary>
        /// Overrides the standard insert so that past iterations are bumped before the new rows are added
        /// </summary>
        protected override void InsertIntoContactHistory()
        {
            // Declared outside the try so the finally block can release a ticket that an exception
            // left held.
            OfferInsertQueueInstance workflowInteraction = null;
            try
            {
                // The finally block resets this context on every exit path, so the label covers
                // only the SQL issued during this insert.
                SetSQLLoggingContext("Insert data to audience history");

                // Helpers append SQL strings to this list without running them; the contents at
                // each MainDatabase.Execute call decide which statements run in the same batch.
                List<string> Queries = new List<string>();
                List<string> InsertedMetaData = new List<string>();
                // Sample names already recorded in the meta table for this process. The backfill
                // export at the end uses them to skip those samples. The list stays empty for
                // embedded-audience-only dataflows.
                List<string> previousInsertedBatchMetaData = new List<string>();
                if (!DataflowTemplate.IsEmbeddedAudienceOnly)
                {
                    previousInsertedBatchMetaData = GetOfferHistoryMetaCount();
                    // Only the first iteration of the first wave (Wave 0 or 1) starts clean. If
                    // meta rows from an earlier run exist, removal queries are queued in Queries
                    // and the list is emptied, so every end sample counts as new for the backfill
                    // filter.
                    if (IterationNumber == 1 && Wave <= 1)
                    {
                        if (previousInsertedBatchMetaData.Any())
                        {
                            ClearContactHistory_RemoveRowsOnly(ref Queries);
                            previousInsertedBatchMetaData.Clear();
                        }
                    }
                }

                // Systemic to clear up past iterations 
                if (!DataflowTemplate.IsEmbeddedAudienceOnly && ContactTable != null && !ReEvaluateAudienceOnReEntry)
                {
                    // Bump queries go in their own list and run at once, before anything queued in
                    // Queries, including removal queries from the first-iteration check. This step
                    // is skipped when the audience is re-evaluated on re-entry.
                    List<string> queries = new();
                    ApplyIterationBump(queries, ReEntryIterationFilter, CriterionOperator.GreaterThanEqualTo);
                    // The chain filter is bumped with a different operator from the re-entry
                    // filter.
                    ApplyIterationBump(queries, ChainIterationFilter, CriterionOperator.GreaterOrEqualImplicitConstants);
                    if (queries.Any())
                    {
                        // Runs only if at least one bump produced a query.
                        MainDatabase.Execute(queries);
                    }
                }

                // Filled by the initial block with its terminal outputs. The same collection
                // drives the count, the key inserts, the qualified bump and the backfill filter.
                ObservableCollection<IBlockOutput> isd_EndSamples = new ObservableCollection<IBlockOutput>();
                ((IBlockDataflow)DataflowTemplate.IntialProcessBlock).GetEndOutputs(isd_EndSamples);
                // build up total count on initial 
                long totalCount = 0;
                // Only outputs whose block instance exists and reports a positive count are added.
                // For example, counts of 120, 0 and -1 give a total of 120.
                foreach (IBlockOutput blockOutput in isd_EndSamples)
                {
                    IBlockInstanceDataflow instance = (IBlockInstanceDataflow)GetInstanceByTemplateID(blockOutput.ProcessBlock.ID);
                    if (instance != null)
                    {
                        long _outputCount = instance.GetOutputCount(blockOutput.SampleName);
                        if (_outputCount > 0)
                        {
                            totalCount += _outputCount;
                        }
                    }
                }
                // Set before the zero check, so an empty batch still records a size of 0.
                CurrentBatchInsertSize = totalCount;
                // end build up 
                if (totalCount == 0)
                {
                    // Returning here runs nothing that is queued in Queries. Iteration counts are
                    // still captured.
                    LogCurrentActivity("No records to insert into offer history");
                    CaptureOutputIterationCounts();
                    return;
                }

                // Stays null unless InsertIntoContactHistory_UpdateMeta yields an export template.
                ExportTemplate backfill = null;
                if (!DataflowTemplate.IsEmbeddedAudienceOnly)
                {
                    // When outputs are inherited from another instance with a known ID, no meta
                    // rows are written. InsertKeys then reads sample IDs from that instance's
                    // contact history table.
                    if (!InheritDataflowOutputs || !InheritedDataflowOutputInstanceID.HasValue)
                    {
                        InsertIntoContactHistory_UpdateMeta(ref Queries, EndSamples: isd_EndSamples, previousInsertedBatchMetaData, out backfill);
                    }

                    // Without concurrent identity inserts, the meta queries run alone under a
                    // queue ticket on the meta table, so concurrent runs write meta rows one at a
                    // time. Otherwise they stay in Queries and run in one batch ahead of the key
                    // inserts.
                    if (Queries.Any() && !QueryGenerator.IsConcurrentInsertToIdentitySupported)
                    {
                        workflowInteraction = new OfferInsertQueueInstance(ConnectionStrings.OperationDatabase, DataflowTemplate.OutputDefinition.MetaTableName);
                        workflowInteraction.Initialize(QueryGenerator);
                        try
                        {
                            // A failed ticket request is only logged, and the meta queries still
                            // run without a ticket.
                            workflowInteraction.RequestTicket(WorkflowAssociationInstanceID, InstanceID, -1, this);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Log("Error requesting offer history queue ticket", TraceEventType.Information, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                        LogCurrentActivity("Inserting offer history meta data");
                        MainDatabase.Execute(Queries);
                        try
                        {
                            if (workflowInteraction != null)
                            {
                                // Errors on release are ignored so the key insert can go on.
                                workflowInteraction.ReleaseTicket();
                            }
                        }
                        catch (Exception) { }
                        // Nulling the reference stops the finally block from releasing the ticket
                        // again. A fresh list keeps the meta queries from running a second time
                        // with the key inserts.
                        workflowInteraction = null;
                        Queries = new List<string>();
                    }
                }
                LogCurrentActivity("Inserting offer history data");
                // A sandbox import table, when present with UseSandboxData, replaces the block
                // output tables as the key source.
                if (UseSandboxData && SandboxImportTable != null)
                {
                    InsertIntoContactHistory_InsertKeysFromSandbox(Queries);
                }
                else
                {
                    InsertIntoContactHistory_InsertKeys(Queries, isd_EndSamples);
                }
                // On this path Queries holds the key inserts, and the meta inserts ahead of them
                // when no ticket was used.
                MainDatabase.Execute(Queries);

                // Runs after the key rows exist so the qualified bump and the iteration counts see
                // this batch.
                this.ApplyQualifiedIterationBump(isd_EndSamples);
                CaptureOutputIterationCounts();
                if (backfill != null)
                {
                    // The backfill export needs both the sample name and process ID columns on the
                    // export's default table. If either is missing, the export is skipped without
                    // a message.
                    DatabaseColumn sampleNameColumn = backfill.Resolution.DefaultTable.GetColumn(DataflowTemplate.OutputDefinition.SampleNameField);
                    DatabaseColumn processIDColumn = backfill.Resolution.DefaultTable.GetColumn(DataflowTemplate.OutputDefinition.ProcessIDField);
                    if (sampleNameColumn != null && processIDColumn != null)
                    {
                        SelectionRule exportFilter = new SelectionRule(string.Empty, backfill.Resolution);
                        CriterionAttributeInList filterCriterionInList = new CriterionAttributeInList(new AttributeColumn(sampleNameColumn));
                        // Case-insensitive check against the previously recorded samples. For end
                        // samples "A" and "B" with "a" already recorded, only "B" is exported.
                        // After the first-run clear, every sample qualifies.
                        foreach (var item in isd_EndSamples)
                        {
                            if (!previousInsertedBatchMetaData.Where(existing => existing.Equals(item.SampleName, StringComparison.InvariantCultureIgnoreCase)).Any())
                            {
                                filterCriterionInList.AddConstant(item.SampleName);
                            }
                        }
                        // No export runs when every end sample was already recorded.
                        if (filterCriterionInList.ConstantList.Any())
                        {
                            CriteriaList listFilter = new CriteriaList(string.Empty, backfill.Resolution.DefaultTable);
                            listFilter.Add(filterCriterionInList);
                            // Restricts the export to rows written by this process instance.
                            listFilter.Add(new CriterionAttributeComparison(new AttributeColumn(processIDColumn), new AttributeConstant(InstanceID, ColumnDataType.Decimal)));
                            exportFilter.AddCriteria(listFilter);
                            CampaignOutputHelper.ExportBackfill(OutputWriter, backfill, DataflowTemplate.OutputDefinition, exportFilter, this, this);
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Logged, then rethrown with the original stack; the finally block still runs.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                try
                {
                    // Non-null only when an exception struck between RequestTicket and the normal
                    // release.
                    if (workflowInteraction != null)
                    {
                        workflowInteraction.ReleaseTicket();
                    }
                }
                catch (Exception) { }
                SetSQLLoggingContext("");
            }
        }
        /// <summary>
        /// Appends insert queries, plus any transactional dedupe-view queries, to Queries without
        /// running them, and registers temporary joins on QueryGenerator. The caller runs the list.
        /// </summary>
        private void InsertIntoContactHistory_InsertKeys(List<string> Queries, ObservableCollection<IBlockOutput> EndSamples)
        {
            try
            {
                DatabaseTable mailingHistoryTable = ContactTable;
                
                Dictionary<string, InsertIntoContactHistory_Defintion> historyInserts = new Dictionary<string, InsertIntoContactHistory_Defintion>();
                // Groups end samples by output table, so samples from one block share one insert.
                // For example, samples "Mail" and "Email" on table T give one entry with
                // SampleList ["Mail","Email"]. Samples with no table name are dropped.
                // AdditionalFields and BlockID come from the first sample seen for each table.
                foreach (IBlockOutput endSample in EndSamples)
                {
                    Guid blockID = endSample.ProcessBlock.ID;
                    string outputTableName = GetInstanceTableName(blockID);
                    if (string.IsNullOrEmpty(outputTableName) == false)
                    {
                        if (!historyInserts.ContainsKey(outputTableName))
                        {
                            InsertIntoContactHistory_Defintion insert = new InsertIntoContactHistory_Defintion()
                            {
                                SampleList = new List<string>(),
                                AdditionalFields = ((IBlockDataflow)endSample.ProcessBlock).GetAdditionalContactHistoryOutputFields(),
                                BlockID = endSample.ProcessBlock.ID
                            };
                            historyInserts.Add(outputTableName, insert);
                        }
                        historyInserts[outputTableName].SampleList.Add(endSample.SampleName);
                    }
                }
                foreach (var Insert in historyInserts)
                {
                    // May be null. A null instance turns off the transactional step and keeps the
                    // default unique-key exclusion below.
                    IBlockInstanceDataflow BlockInstance = BlockInstances.Where(inst => inst.ProcessBlock.ID == Insert.Value.BlockID).Select(inst => (IBlockInstanceDataflow)inst).FirstOrDefault();
                    // For transactional outputs, we may have also exported data to a special table which has all the transactional data for this batch
                    // only. We want to consider this data to make sure that we would not include a record into the contact history table that has no data 
                    // (because another block interjected to remove all transactional data)
                    DataSamplerTable transactionalDataSampler = null;
                    if (DataflowTemplate.OutputDefinition.IsTransactionalDataflow && BlockInstance != null)
                    {
                        DatabaseTable transactionalTable = BlockInstance.DataSampler.GetDatabaseTable(QueryGenerator);
                        AttributeGroup attributeGroup = BlockInstance.GetOutputTransactionalAttributeGroup(transactionalTable);
                        IAttribute filterKeyField = attributeGroup.GetAttributeonDatabaseColumnName(DataflowTemplate.OutputDefinition.SampleNameField);
                        // Without a sample name column on the transactional group, the whole table
                        // is skipped, so none of its samples get history rows.
                        if (filterKeyField == null)
                        {
                            LoggerHelper.Log(string.Format("No output field found for table '{0}'", transactionalTable.TableName), TraceEventType.Information, "Business Error");
                            continue;
                        }
                        SelectionRule filterTransactional = new SelectionRule("", attributeGroup.ResolutionLevel);
                        CriterionAttributeInList transactionalFilterInList = new CriterionAttributeInList(filterKeyField);
                        foreach (string sample in Insert.Value.SampleList)
                        {
                            transactionalFilterInList.AddConstant(sample);
                        }
                        filterTransactional.Add(transactionalFilterInList);

                        // The dedupe view is named after the block's output table with a fixed
                        // suffix.
                        string dedupeTableName = $"{BlockInstance.OutputTableName}_TransDedupe";

                        // Output as a view, filtered to this table's sample names.
                        transactionalDataSampler = new DataSamplerTable(attributeGroup, dedupeTableName, false)
                        {
                            OutputMode = eOutputMode.View
                        };

                        // Apply filter criteria needed to generate the dedupe transactional table
                        transactionalDataSampler.Filters.Add(filterTransactional);
                        transactionalDataSampler.DeduplicationRule = DataflowTemplate.OutputDefinition.TransactionalDeduplicationRule;
                        // Priority-based rules also take the priority attribute, looked up by the
                        // configured priority field's column name. It is set only when
                        // TransactionalAttributes is non-null.
                        if (transactionalDataSampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField ||
                            transactionalDataSampler.DeduplicationRule == eDeduplicationRule.AscendingPriorityField)
                        {
                            if (DataflowTemplate.OutputDefinition.TransactionalAttributes != null)
                            {
                                transactionalDataSampler.DeduplicationPriorityAttribute = attributeGroup.GetAttributeonDatabaseColumnName(DataflowTemplate.OutputDefinition.TransactionalDeduplicationPriorityField.DatabaseColumnName);
                            }
                        }

                        // NoDeduplication is replaced with DedupeByKeyFields, so the view is never
                        // built without a deduplication rule.
                        if (transactionalDataSampler.DeduplicationRule == eDeduplicationRule.NoDeduplication)
                        {
                            transactionalDataSampler.DeduplicationRule = eDeduplicationRule.DedupeByKeyFields;
                        }

                        // The view queries enter Queries ahead of this table's insert queries, so
                        // the view exists before the insert that joins to it.
                        Queries.AddRange(QueryGenerator.GetDataSampleQueries(transactionalDataSampler));
                    }

                    // Describes the block output table (Insert.Key), the source of the insert. It
                    // sits in the contact table's schema and is keyed on the output resolution
                    // key.
                    DatabaseTable ohTable = new DatabaseTable()
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = mailingHistoryTable.Schema,
                        TableName = Insert.Key,
                        PrimaryKey = DataflowTemplate.OutputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName
                    };
                    // Destination column names in the contact table, built up while
                    // ohTableConstantKeys gathers the source values.
                    List<string> insertColumns = new List<string>();

                    foreach (IAttribute attribute in DataflowTemplate.OutputDefinition.OutputAttributeGroup)
                    {
                        insertColumns.Add(attribute.DatabaseColumnName);
                        ohTable.AddColumn(attribute.DatabaseColumnName, attribute.DataType);
                    }
                    // Additional output fields are always typed as strings.
                    foreach (string AdditionalField in Insert.Value.AdditionalFields)
                    {
                        ohTable.AddColumn(AdditionalField, ColumnDataType.String);
                        insertColumns.Add(AdditionalField);
                    }

                    AttributeGroup ohTableConstantKeys = ohTable.GetAsAttributeGroup(ohTable.PrimaryKey);
                    // Every inserted row gets ProcessID = InstanceID. The same constant is reused
                    // in the meta join and the default unique key.
                    AttributeConstant ohTableProcessIDConstant = new AttributeConstant(DataflowTemplate.OutputDefinition.ProcessIDField, InstanceID.ToString(), ColumnDataType.Decimal);
                    ohTableConstantKeys.Add(ohTableProcessIDConstant);
                    ohTableConstantKeys.Add(new AttributeConstant(DataflowTemplate.OutputDefinition.WorkflowIDField, WorkflowAssociationInstanceID.ToString(), ColumnDataType.Decimal));
                    insertColumns.Add(DataflowTemplate.OutputDefinition.ProcessIDField);
                    insertColumns.Add(DataflowTemplate.OutputDefinition.WorkflowIDField);

                    if (IsDataConnectorAudience)
                    {
                        // DateTime.Now is read here, so every row of this insert gets the local
                        // time at which the query was built.
                        ohTableConstantKeys.Add(new AttributeConstant("DateInserted", DateTime.Now, ColumnDataType.DateTime));
                        insertColumns.Add("DateInserted");
                    }

                    if (DataflowTemplate.OutputDefinition.IsTransactionalDataflow && transactionalDataSampler != null)
                    {
                        DatabaseTable transactionalTable = transactionalDataSampler.GetDatabaseTable(QueryGenerator);

                        // Columns come from the dedupe view. A column is skipped when the view
                        // lacks it or an earlier value already uses that name, so no column is
                        // inserted twice.
                        foreach (IAttribute attribute in DataflowTemplate.OutputDefinition.TransactionalAttributes)
                        {
                            DatabaseColumn transactionalColumn = transactionalTable.GetColumn(attribute.DatabaseColumnName);
                            if (transactionalColumn == null)
                            {
                                continue;
                            }
                            if (ohTableConstantKeys.GetAttributeonDatabaseColumnName(transactionalColumn.ColumnName) != null)
                            {
                                continue;
                            }
                            ohTableConstantKeys.Add(new AttributeColumn(transactionalColumn));
                            insertColumns.Add(transactionalColumn.ColumnName);
                        }

                        // Joins each output row to the dedupe view on the primary key,
                        // many-to-one.
                        QueryGenerator.AddTemporaryJoin(ohTable, ohTable.GetColumn(ohTable.PrimaryKey), transactionalTable, transactionalTable.GetColumn(ohTable.PrimaryKey), PelneRex.Resonance.DatabaseObjects.TableJoin.JoinCardinality.ManyToOne);
                    }

                    // Used below for the sample filter, the meta join, and the sample name value.
                    DatabaseColumn ohTableSampleName = ohTable.AddColumn(DataflowTemplate.OutputDefinition.SampleNameField, ColumnDataType.String);
                    IAttribute sampleAttribute;
                    IAttribute ohTableSampleName_Original;
                    if (!DataflowTemplate.IsEmbeddedAudienceOnly)
                    {
                        // Copies data from the contacts table or the original Offer History table, whichever is most effective
                        // so that we can compute deduplication queries using a table that has the same number of rows as the
                        // destination multiple sample names table
                        DatabaseColumn CampaignCodeLanguageCode_ContactHistory;
                        DatabaseTable s_ContactHistoryTable;
                        DatabaseColumn CampaignCodeLanguageCode_Meta;
                        DatabaseColumn SampleName_Meta;
                        DatabaseColumn ProcessID_Meta;
                        // Sample ID source: the inherited instance's contact history table when
                        // outputs are inherited, otherwise this instance's meta table.
                        if (InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null)
                        {
                            string inheritedTableName = CampaignOutputHelper.GetDataflowTableName(InheritedDataflowOutputInstanceID.Value);
                            s_ContactHistoryTable = CampaignOutputHelper.GetContactHistoryTable(inheritedTableName, DataflowTemplate.OutputDefinition, QueryGenerator.WriteSchema, this.QueryGenerator, IsDataConnectorAudience);
                            // The join key is the resolution level's default-table primary key,
                            // falling back to the resolution key column when that is empty.
                            string attributeForContacts = DataflowTemplate.OutputDefinition.ResolutionLevel.DefaultTable.PrimaryKey;
                            if (string.IsNullOrEmpty(attributeForContacts))
                            {
                                attributeForContacts = DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
                            }
                            CampaignCodeLanguageCode_ContactHistory = s_ContactHistoryTable.GetColumn(DataflowTemplate.OutputDefinition.SampleIDField);
                            DatabaseColumn sampleName_ContactHistory = s_ContactHistoryTable.GetColumn(DataflowTemplate.OutputDefinition.SampleNameField);
                            PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple campaignContactHistoryJoin = new PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple(ohTable, s_ContactHistoryTable)
                            {
                                Cardinality = PelneRex.Resonance.DatabaseObjects.TableJoin.JoinCardinality.OneToOne
                            };
                            campaignContactHistoryJoin.AddJoinKeyPair(ohTable.GetColumn(attributeForContacts), s_ContactHistoryTable.GetColumn(attributeForContacts));
                            QueryGenerator.AddTemporaryJoin(campaignContactHistoryJoin);
                            // Both sample ID and sample name are taken from the inherited table,
                            // not from the output table.
                            sampleAttribute = new AttributeColumn(CampaignCodeLanguageCode_ContactHistory);
                            ohTableSampleName_Original = new AttributeColumn(sampleName_ContactHistory);
                        }
                        else
                        {
                            // Columns that the MetaDataTable definition doesn't list are added to
                            // it so the join can be built.
                            CampaignCodeLanguageCode_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(DataflowTemplate.OutputDefinition.SampleIDField);
                            SampleName_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(DataflowTemplate.OutputDefinition.SampleNameField);
                            ProcessID_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(DataflowTemplate.OutputDefinition.ProcessIDField);
                            if (CampaignCodeLanguageCode_Meta == null)
                            {
                                CampaignCodeLanguageCode_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(DataflowTemplate.OutputDefinition.SampleIDField, ColumnDataType.Decimal);
                            }
                            if (SampleName_Meta == null)
                            {
                                SampleName_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(DataflowTemplate.OutputDefinition.SampleNameField, ColumnDataType.String);
                            }
                            if (ProcessID_Meta == null)
                            {
                                ProcessID_Meta = DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(DataflowTemplate.OutputDefinition.ProcessIDField, ColumnDataType.Decimal);
                            }

                            PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple campaignMetaJoin = new PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple(ohTable, DataflowTemplate.OutputDefinition.MetaDataTable)
                            {
                                Cardinality = PelneRex.Resonance.DatabaseObjects.TableJoin.JoinCardinality.OneToOne
                            };
                            // Matches on sample name and on ProcessID = InstanceID, so sample IDs
                            // come only from this instance's meta rows.
                            campaignMetaJoin.AddJoinKeyPair(ohTable.GetColumn(DataflowTemplate.OutputDefinition.SampleNameField), SampleName_Meta);
                            campaignMetaJoin.Constants.Add(new JoinKeyConstant() { Column = ProcessID_Meta, Constant = ohTableProcessIDConstant });
                            sampleAttribute = new AttributeColumn(CampaignCodeLanguageCode_Meta)
                            {
                                TableJoinOverride = campaignMetaJoin
                            };
                            ohTableSampleName_Original = new AttributeColumn(ohTableSampleName);
                        }
                        insertColumns.Add(DataflowTemplate.OutputDefinition.SampleIDField);
                        ohTableConstantKeys.Add(sampleAttribute);
                    }
                    else
                    {
                        // Embedded-only audiences insert no sample ID, only the output table's
                        // sample name.
                        ohTableSampleName_Original = new AttributeColumn(ohTableSampleName);
                    }
                    insertColumns.Add(DataflowTemplate.OutputDefinition.SampleNameField);
                    ohTableConstantKeys.Add(ohTableSampleName_Original);


                    // New rows start at iteration 1 when contacts can be targeted again.
                    if (IsInRejoinChain || TargetContactsMoreThanOnce)
                    {
                        ohTableConstantKeys.Add(new AttributeConstant(DataflowTemplate.OutputDefinition.IterationNumberField, 1, ColumnDataType.Decimal));
                        insertColumns.Add(DataflowTemplate.OutputDefinition.IterationNumberField);
                    }
                    // track meta wave tracking here too
                    if (IsContactTableRunTracked)
                    {
                        // Records the current wave and instance iteration on every row.
                        ohTableConstantKeys.Add(new AttributeConstant(DataflowTemplate.OutputDefinition.WaveNumberField, Wave, ColumnDataType.Decimal));
                        insertColumns.Add(DataflowTemplate.OutputDefinition.WaveNumberField);
                        ohTableConstantKeys.Add(new AttributeConstant(DataflowTemplate.OutputDefinition.InstanceIterationField, IterationNumber, ColumnDataType.Decimal));
                        insertColumns.Add(DataflowTemplate.OutputDefinition.InstanceIterationField);
                    }

                    // Restricts source rows to the sample names grouped for this table.
                    SelectionRule filterRule = ohTable.GetAsEmptySelection("Sample Filter");
                    CriterionAttributeInList filterCriterionInList = new CriterionAttributeInList(new AttributeColumn(ohTableSampleName));
                    foreach (string sample in Insert.Value.SampleList)
                    {
                        filterCriterionInList.AddConstant(sample);
                    }
                    filterRule.AddCriterion(filterCriterionInList);

                    // Default unique key: resolution key plus ProcessID, passed with
                    // alwaysExcludeOnKeys true.
                    List<string> uniqueKeyColumn = new List<string>()
                    {
                        ohTable.PrimaryKey, DataflowTemplate.OutputDefinition.ProcessIDField
                    };
                    List<IAttribute> uniqueKeyAttribute = new List<IAttribute>()
                    {
                        ohTableConstantKeys.Item(ohTable.PrimaryKey), ohTableProcessIDConstant
                    };
                    bool onlyFilterOnUniqueKeyFields = true;
                    // A block that does not exclude all previous outputs gets empty key lists and
                    // alwaysExcludeOnKeys false. A missing block instance keeps the defaults.
                    if (BlockInstance != null && !((IBlockDataflow)BlockInstance.ProcessBlock).ExcludeAllPreviousOutputs)
                    {
                        uniqueKeyColumn = new List<string>();
                        uniqueKeyAttribute = new List<IAttribute>();
                        onlyFilterOnUniqueKeyFields = false;
                    }

                    // Appends the insert from ohTable into the contact table, in the contact
                    // table's schema, to Queries.
                    QueryGenerator.GetQueryStrings_TableInsertFromSource(Queries, mailingHistoryTable.Schema, ohTable.FullDBName(QueryGenerator), mailingHistoryTable.FullDBName(QueryGenerator),
                        ohTableConstantKeys, insertColumns, filterRule, uniqueKeyColumn, uniqueKeyAttribute,
                        null, alwaysExcludeOnKeys: onlyFilterOnUniqueKeyFields);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Clones the given iteration filter rule so that it has its own resolution level table,
        /// and makes sure that table carries the resolution key and iteration number columns.
        /// Returns null when the filter is not a selection rule or the contact table lacks these columns.
        /// </summary>
        private SelectionRule BuildScopedReEntrySourceFilter(
            IDatabaseRule iterationFilter,
            out DatabaseTable ohTable,
            out DatabaseColumn ohIterationColumn)
        {
            // Outputs are set to null first, so every early return hands back nulls.
            ohTable = null;
            ohIterationColumn = null;
            // Only SelectionRule filters can be scoped; any other IDatabaseRule gives null.
            if (!(iterationFilter is SelectionRule sr))
            {
                return null;
            }
            if (ContactTable == null)
            {
                return null;
            }
            string iterationColumnName = DataflowTemplate.OutputDefinition.IterationNumberField;
            string resolutionKeyColumnName = DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
            DatabaseColumn postContactResolutionKey = ContactTable.GetColumn(resolutionKeyColumnName);
            DatabaseColumn postContactIterationColumn = ContactTable.GetColumn(iterationColumnName);
            // Both the resolution key and the iteration column must exist on the contact table.
            if (postContactResolutionKey == null || postContactIterationColumn == null)
            {
                return null;
            }
            // ohTable is the default table of the rule from CopySerializorObject. Missing columns
            // take the contact key's data type, or Decimal for the iteration column.
            SelectionRule parsedRule = (SelectionRule)sr.CopySerializorObject();
            ohTable = parsedRule.ResolutionLevel.DefaultTable;
            DatabaseColumn ohResolutionKeyColumn = ohTable.GetColumn(resolutionKeyColumnName)
                ?? ohTable.AddColumn(resolutionKeyColumnName, postContactResolutionKey.DataType);
            ohIterationColumn = ohTable.GetColumn(iterationColumnName)
                ?? ohTable.AddColumn(iterationColumnName, ColumnDataType.Decimal);
            // The resolution key is set only when the copied rule has none.
            parsedRule.ResolutionLevel.ResolutionKey ??= ohResolutionKeyColumn;
            return parsedRule;
        }

        /// <summary>
        /// Builds an <c>IterationNumber &lt; MaximumIterationsPerContact</c> filter on the contact table
        /// whenever iteration capping is enabled.
        /// </summary>
        private SelectionRule BuildIterationCapFilter()
        {
            // No cap configured means no filter.
            if (!MaximumIterationsPerContact.HasValue)
            {
                return null;
            }
            if (ContactTable == null)
            {
                // Cannot apply the filter without the contact table's iteration column.
                return null;
            }

            DatabaseColumn ohIterationColumn = ContactTable.GetColumn(
                DataflowTemplate.OutputDefinition.IterationNumberField);
            DatabaseColumn resolutionKeyColumn = ContactTable.GetColumn(
                DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
            if (ohIterationColumn == null || resolutionKeyColumn == null)
            {
                return null;
            }

            // Built at the contact table's resolution level, keyed on its resolution key column.
            SelectionRule capRule = new SelectionRule(
                "Iteration cap",
                ContactTable.GetAsDefaultResolutionLevel(resolutionKeyColumn.ColumnName));
            // Strict less-than: with a cap of 3, contacts at iterations 1 and 2 pass, and those at
            // 3 or above are excluded.
            capRule.AddCriterion(new CriterionAttributeComparison(
                new AttributeColumn(ohIterationColumn),
                new AttributeConstant(MaximumIterationsPerContact.Value, ColumnDataType.Decimal),
                CriterionOperator.LessThan));
            return capRule;
        }
    }
}

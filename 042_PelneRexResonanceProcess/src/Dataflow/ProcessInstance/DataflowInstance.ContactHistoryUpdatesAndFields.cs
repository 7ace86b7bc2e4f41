/*
 * Writes a dataflow instance's output into contact history and its metadata table, and builds the
 * field list that the campaign output selects. Three contact-history steps append SQL to a query
 * list the caller passes in. The first copies keyed rows from the sandbox import table, adds
 * instance, workflow, wave and iteration values and a sample ID looked up through the metadata
 * table, then drops the sandbox table. The second writes one metadata row per newly output end
 * sample, by queued statements or one bulk insert, and rebuilds the "Metadata Summary" result set.
 * The third fills sample IDs that are still null by joining on process ID and sample name.
 * Field-list building starts from a copy of the output attribute group, removes non-local key
 * attributes, adds the dedupe priority field and the blocks' inputs, and resets NonLocalAttributes
 * along the way.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
	
	public partial class DataflowInstance : AudienceInstanceBase
	{
        #region Insert Into Contact History
        /// <summary>
        /// Builds one insert from the sandbox import table into the contact table and appends it to
        /// queries, followed by a drop of the sandbox table; nothing is executed here. ColumnNames
        /// and AttributeGroup are grown together, so each target column name is added alongside the
        /// attribute that feeds it.
        /// </summary>
        private void InsertIntoContactHistory_InsertKeysFromSandbox(List<string> queries)
        {
            try
            {
                DatabaseTable HistoryTable = this.ContactTable;
                string ResolutionColumnName = this.DataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName;
                List<string> ColumnNames = new List<string>();
                // The group starts from the sandbox table seen at the default resolution level
                // keyed by the resolution column; the override list further down looks that key up
                // in this group by name.
                AttributeGroup AttributeGroup = new AttributeGroup(this.SandboxImportTable.GetAsDefaultResolutionLevel(ResolutionColumnName));
                // The Audience ID
                AttributeConstant ProcessIDAttribute = new AttributeConstant(this.DataflowTemplate.OutputDefinition.ProcessIDField, this.InstanceID.ToString(), ColumnDataType.Integer);
                // Walks the contact table's columns, not the sandbox's, so only columns the
                // history table has are written. Instance-level fields get constants, and sample
                // ID and name are put off until after the loop. Any other column is copied only
                // when the sandbox has a column of the same name and is otherwise left out.
                // ProcessIDAttribute is reused below as a join constant and as an override.
                foreach (DatabaseColumn HistCol in ContactTable.DatabaseColumns)
                {
                    if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.ProcessIDField)
                    {
                        ColumnNames.Add(this.DataflowTemplate.OutputDefinition.ProcessIDField);
                        AttributeGroup.Add(ProcessIDAttribute);
                    }
                    else if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.WorkflowIDField)
                    {
                        ColumnNames.Add(this.DataflowTemplate.OutputDefinition.WorkflowIDField);
                        AttributeGroup.Add(new AttributeConstant(this.DataflowTemplate.OutputDefinition.WorkflowIDField, this.WorkflowAssociationInstanceID.ToString(), ColumnDataType.Integer));
                    }
                    else if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.SampleIDField)
                    {
                        // Sample ID and name are added after the loop, the ID through a metadata
                        // join, so skipping them here keeps them from being listed twice.
                        continue;
                    }
                    else if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.SampleNameField)
                    {
                        continue;
                    }
                    else if (this.IsDataConnectorAudience && HistCol.ColumnName == "DateInserted")
                    {
                        // DateInserted is stamped with the local clock only for data connector
                        // audiences; for other audiences a DateInserted column falls through to
                        // the branches below and is copied from the sandbox if the sandbox has
                        // one.
                        AttributeGroup.Add(new AttributeConstant("DateInserted", DateTime.Now, ColumnDataType.DateTime));
                        ColumnNames.Add("DateInserted");
                    }
                    else if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.WaveNumberField)
                    {
                        AttributeGroup.Add(new AttributeConstant(this.DataflowTemplate.OutputDefinition.WaveNumberField, this.Wave, ColumnDataType.Integer));
                        ColumnNames.Add(this.DataflowTemplate.OutputDefinition.WaveNumberField);
                    }
                    else if (HistCol.ColumnName == this.DataflowTemplate.OutputDefinition.InstanceIterationField)
                    {
                        AttributeGroup.Add(new AttributeConstant(this.DataflowTemplate.OutputDefinition.InstanceIterationField, this.IterationNumber, ColumnDataType.Integer));
                        ColumnNames.Add(this.DataflowTemplate.OutputDefinition.InstanceIterationField);
                    }
                    else
                    {
                        // For example, a contact column "Email" is written only if the sandbox
                        // table also has a column named "Email".
                        DatabaseColumn SandCol = this.SandboxImportTable.GetColumn(HistCol.ColumnName);
                        if (SandCol != null)
                        {
                            ColumnNames.Add(HistCol.ColumnName);
                            AttributeGroup.Add(new AttributeColumn(SandCol));
                        }
                    }
                }
                
                DatabaseColumn SampleNameColumn = this.SandboxImportTable.GetColumn(this.DataflowTemplate.OutputDefinition.SampleNameField);
                AttributeColumn SampleIDAttribute = null;
                AttributeColumn SampleNameAttribute = null;
                // special case where we have to join onto the MetaDataTable to find where the ids go
                DatabaseColumn SampleIDMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(this.DataflowTemplate.OutputDefinition.SampleIDField);
                DatabaseColumn SampleNameMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(this.DataflowTemplate.OutputDefinition.SampleNameField);
                DatabaseColumn ProcessIDMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.GetColumn(this.DataflowTemplate.OutputDefinition.ProcessIDField);

                // Any of the three columns the metadata table definition lacks is added (sample ID
                // and process ID as integers, sample name as a string), so the join below always
                // has columns to bind to.
                if (SampleIDMetaColumn == null)
                {
                    SampleIDMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(this.DataflowTemplate.OutputDefinition.SampleIDField, ColumnDataType.Integer);
                }
                if(SampleNameMetaColumn == null)
                {
                    SampleNameMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(this.DataflowTemplate.OutputDefinition.SampleNameField, ColumnDataType.String);
                }
                if (ProcessIDMetaColumn == null)
                {
                    ProcessIDMetaColumn = this.DataflowTemplate.OutputDefinition.MetaDataTable.AddColumn(this.DataflowTemplate.OutputDefinition.ProcessIDField, ColumnDataType.Integer);
                }

                // The sample ID comes from the metadata row whose sample name equals the sandbox
                // row's sample name and whose process ID equals this instance's ID, joined
                // one-to-one. For example, a sandbox row named "Control" in instance 42 takes the
                // ID of the metadata row ("Control", 42). The process constant keeps other
                // instances' rows with the same sample name from matching.
                TableJoinSimple TableJoinMetaTable = new TableJoinSimple(this.SandboxImportTable, this.DataflowTemplate.OutputDefinition.MetaDataTable){ Cardinality = JoinCardinality.OneToOne};
                TableJoinMetaTable.AddJoinKeyPair(SandboxImportTable.GetColumn(this.DataflowTemplate.OutputDefinition.SampleNameField), SampleNameMetaColumn);
                TableJoinMetaTable.Constants.Add(new JoinKeyConstant { Column = ProcessIDMetaColumn, Constant = ProcessIDAttribute });
                SampleIDAttribute =  new AttributeColumn(SampleIDMetaColumn) { TableJoinOverride = TableJoinMetaTable };
                SampleNameAttribute = new AttributeColumn(SampleNameColumn);
                ColumnNames.Add(this.DataflowTemplate.OutputDefinition.SampleIDField);
                AttributeGroup.Add(SampleIDAttribute);

                ColumnNames.Add(this.DataflowTemplate.OutputDefinition.SampleNameField);
                AttributeGroup.Add(SampleNameAttribute);

                // The resolution key and process ID are passed as override columns, paired by
                // position with the key attribute from the group and the same ProcessIDAttribute
                // used above.
                List<string> OverrideColumnNames = new List<string>() { ResolutionColumnName, this.DataflowTemplate.OutputDefinition.ProcessIDField };
                List<IAttribute> OverrideAttributes = new List<IAttribute>() { AttributeGroup.Item(ResolutionColumnName), ProcessIDAttribute };
                this.QueryGenerator.GetQueryStrings_TableInsertFromSource(queries, HistoryTable.Schema, this.SandboxImportTable.FullDBName(this.QueryGenerator), HistoryTable.FullDBName(this.QueryGenerator), AttributeGroup, ColumnNames, OverrideColumnNames, OverrideAttributes,
                    null, false, false);
                // The drop is appended after the insert, so when the list runs in order the
                // sandbox table is read before it is removed; putting the drop first would make
                // the insert read a table that no longer exists.
                this.QueryGenerator.GetQueryStrings_DropTable(queries,this.QueryGenerator.WriteSchema, this.SandboxImportTable.TableName);
            }
            catch (Exception ex)
            {
                // The exception is logged as a business error and rethrown with its original
                // stack, so the caller still sees the failure; the other methods here handle
                // errors the same way.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Writes a metadata row for each end sample that is not yet in currentOutputs and rebuilds
        /// "Metadata Summary" with one row per end sample. Depending on QueryGenerator's
        /// capabilities, rows go either as insert statements appended to Queries or into a
        /// DataTable that is bulk-inserted at the end. backfillTemplate stays null unless a
        /// backfill export applies.
        /// </summary>
        private void InsertIntoContactHistory_UpdateMeta(ref List<string> Queries, ObservableCollection<IBlockOutput> EndSamples, List<string> currentOutputs, out ExportTemplate backfillTemplate)
        {

            try
            {
                backfillTemplate = null;
                DataflowTemplateDefinition definition = this.DataflowTemplate.OutputDefinition;
                DatabaseTable MetaOutputTable = definition.MetaDataTable;
                MetaItems OutputMetaItems = this.DataflowTemplate.MetaData;
                // These three identity items are added to the template's own MetaData collection,
                // so they are part of every constant list built from it below; they are kept out
                // of the summary's extra columns and skipped when its rows are built.
                OutputMetaItems.Add(new MetaItemBasic(definition.ProcessIDField, this.InstanceID, ColumnDataType.Integer) { DBFieldName = definition.ProcessIDField });
                OutputMetaItems.Add(new MetaItemBasic(definition.WorkflowIDField, this.WorkflowAssociationInstanceID, ColumnDataType.Integer) { DBFieldName = definition.WorkflowIDField });
                OutputMetaItems.Add(new MetaItemBasic(definition.SampleNameField, "Default", ColumnDataType.String) { DBFieldName = definition.SampleNameField });
                // Any earlier summary is removed and kept as supplementalResultSet, so rows for
                // samples that were already output can be carried into the new summary; when there
                // is none, both variables are null.
                ResultSet SummaryResultSet = this.Results.GetResultSet("Metadata Summary");
                ResultSet supplementalResultSet = SummaryResultSet;
                if (SummaryResultSet != null)
                {
                    this.Results.Results.Remove(SummaryResultSet);
                    supplementalResultSet = SummaryResultSet;
                }
                SummaryResultSet = this.Results.AddResultSet("Metadata Summary", "Name", "NA");
                // The extra columns are the DBFieldName of each meta item except the three
                // identity fields, in collection order. For example, items [ProcessID, WorkflowID,
                // SampleName, Channel, Cost] give the columns [Channel, Cost].
                foreach (IMetaItem Item in OutputMetaItems)
                {
                    if (Item.Name != definition.SampleNameField && Item.Name != definition.ProcessIDField && Item.Name != definition.WorkflowIDField)
                    {
                        SummaryResultSet.AdditionalColumns.Add(Item.DBFieldName);
                    }
                }
                #region Last ID
                SeedDispenser SeedIdSupplier = null;
                DataTable metaImportDataTable = null;
                // IDs are reserved up front only when there are end samples and the generator
                // either can't auto-increment integers or uses bulk import; EndSamples.Count
                // "OutputID" seeds are requested. When neither condition holds, SeedIdSupplier
                // stays null and the sample ID is passed on as null.
                if (EndSamples.Any())
                {
                    if (!this.QueryGenerator.IsIncrementingIntSupported || this.QueryGenerator.IsBulkImportForInsertValueRowSupported)
                    {

                        SeedIdSupplier = CampaignOutputHelper.GetNextSeeds(this.ConnectionStrings, "OutputID", EndSamples.Count);

                        if (this.QueryGenerator.IsBulkImportForInsertValueRowSupported)
                        {
                            // The DataTable takes the meta table's name, which the final bulk
                            // insert uses as its target under WriteSchema.
                            metaImportDataTable = new DataTable(MetaOutputTable.TableName);
                        }
                    }
                }
                #endregion


                // Backfill is prepared only when it is required and a template is configured, and
                // outside sandbox runs only unless test mode is opted in. The copy's attributes
                // and ordering are cleared, and it is resolved at the virtual meta table keyed by
                // sample ID and given every attribute of that table, so the export runs over the
                // metadata.
                if(definition.IsBackfillExportRequired && definition.BackfillExportTemplate != null)
                {
                    if (IsSandBox == false || definition.IsBackfillAppliedToTestMode == true)
                    {
                        backfillTemplate = definition.BackfillExportTemplate.CopySerializorObject(false) as ExportTemplate;
                        backfillTemplate.Attributes.Clear();
                        backfillTemplate.OrderByAttributes.Clear();
                        backfillTemplate.Resolution = GetVirtualMetaTable().GetAsDefaultResolutionLevel(definition.SampleIDField);
                        foreach (IAttribute item in backfillTemplate.Resolution.DefaultTable.GetAsAttributeGroup(definition.SampleIDField))
                        {
                            backfillTemplate.AddAttribute(item, false);
                        }
                    }
                }



                foreach (IBlockOutput csd in EndSamples)
                {

                    
                    try
                    {
                        #region Sample ID/ Seed
                        // A sample whose name is already in currentOutputs (ignoring case) gets no
                        // new metadata row. If the old summary has a row for it, that row is
                        // reused and the loop moves on. Otherwise firstArrival becomes false, and
                        // a fresh summary row is still built from the computed meta values.
                        bool firstArrival = true;
                        if (currentOutputs.Where(existing => existing.Equals(csd.SampleName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            if(supplementalResultSet != null)
                            {
                                ResultRow existingRow = supplementalResultSet.Rows.FirstOrDefault(r => r.Label.Equals(csd.SampleName, StringComparison.InvariantCultureIgnoreCase));
                                if(existingRow != null)
                                {
                                    if (supplementalResultSet.AdditionalColumns != null)
                                    {
                                        // The old row's extra values are realigned by name to the
                                        // new column order, with empty strings where no value
                                        // exists. For example, old columns [Channel, Cost] with
                                        // values ["Email","5"] and new columns [Cost, Region] give
                                        // ["5", ""]. Label, value, total and row information carry
                                        // over unchanged. When the old set has no extra column
                                        // list, the row is reused as it is.
                                        ResultRow mutableData = new ResultRow
                                        {
                                            Label = existingRow.Label,
                                            Value = existingRow.Value,
                                            Total = existingRow.Total,
                                            RowInformation = existingRow.RowInformation
                                        };
                                        foreach (string column in SummaryResultSet.AdditionalColumns)
                                        {
                                            int index = supplementalResultSet.AdditionalColumns.IndexOf(column);
                                            if (index >= 0 && existingRow.AdditionalRowValues.Count > index)
                                            {
                                                mutableData.AdditionalRowValues.Add(existingRow.AdditionalRowValues[index]);
                                            }
                                            else
                                            {
                                                mutableData.AdditionalRowValues.Add(string.Empty);
                                            }
                                        }
                                        existingRow = mutableData;
                                    }
                                    SummaryResultSet.Rows.Add(existingRow);
                                    continue;
                                }
                            }
                            firstArrival = false;
                        }
                        #endregion


                        // The overrides collected from the sample are passed with it to
                        // GetAsConstantList, whose constants feed both the metadata insert and the
                        // summary row.
                        MetaItems MetaItemOverrides = new MetaItems();
                        csd.CumulateMetaOverrides(ref MetaItemOverrides);

                        List<AttributeConstant> outputMeta = OutputMetaItems.GetAsConstantList(MetaItemOverrides, csd, this, this.QueryGenerator, this.MainDatabase, this.OperationalDatabase);
                        
                        
                        if (firstArrival)
                        {
                            // SampleID stays null when no seeds were reserved, and the generator
                            // then gets null for the sample ID field. If the reserved batch runs
                            // out, one more seed is fetched on its own.
                            int? SampleID = null;
                            #region SampleID With Seed

                            if (SeedIdSupplier != null)
                            {
                                if (SeedIdSupplier.TryGetNextSeed(out SeedResult campid))
                                {
                                    SampleID = campid.NextSeedInt;
                                }
                                else
                                {
                                    SampleID = CampaignOutputHelper.GetNextSeed(this.ConnectionStrings,"OutputID");
                                }
                            }
                            #endregion
                            // In bulk mode this only adds a row to the DataTable; the rows are
                            // written in a single bulk insert after the loop.
                            if (this.QueryGenerator.IsBulkImportForInsertValueRowSupported)
                            {
                                this.QueryGenerator.AddInsertValueDataRow(metaImportDataTable, outputMeta, definition.SampleIDField, SampleID);
                            }
                            else
                            {
                                this.QueryGenerator.GetQueryStrings_InsertValueRow(Queries, MetaOutputTable, outputMeta, definition.SampleIDField, SampleID);
                            }
                        }


                        #region Create Result Row
                        // The label comes from the sample name constant, and process and workflow
                        // IDs are left out. Every other value is appended in outputMeta order:
                        // nulls as empty strings, DateTime values in the ISO 8601 round-trip "o"
                        // format, and anything else via ToString.
                        ResultRow newRow = new ResultRow();
                        foreach (AttributeConstant data in outputMeta)
                        {
                            if (data.Name == definition.SampleNameField)
                            {
                                newRow.Label = data.Value.ToString();
                            }
                            else if (data.Name != definition.ProcessIDField && data.Name != definition.WorkflowIDField)
                            {
                                if (data.Value == null)
                                {
                                    newRow.AdditionalRowValues.Add(string.Empty);
                                }
                                else if (data.Value is DateTime)
                                {
                                    newRow.AdditionalRowValues.Add(((DateTime)data.Value).ToString("o"));
                                }
                                else
                                {
                                    newRow.AdditionalRowValues.Add(data.Value.ToString());
                                }
                            }
                        }
                        SummaryResultSet.Rows.Add(newRow);
                        #endregion
                    }
                    catch (Exception)
                    {
                        // The rethrow is unchanged, so the first sample that fails stops the loop
                        // and reaches the outer handler.
                        throw;
                    }
                }
                // metaImportDataTable is null when there were no end samples, so the bulk insert
                // is then skipped. In bulk mode, all metadata rows are written here in one call,
                // separately from the queued Queries.
                if (this.QueryGenerator.IsBulkImportForInsertValueRowSupported && metaImportDataTable != null)
                {
                    this.MainDatabase.PerformBulkInsert(this.QueryGenerator.WriteSchema, metaImportDataTable.TableName, metaImportDataTable);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends one update that fills the contact table's sample ID from the virtual meta table,
        /// matched on process ID and sample name. It is limited to this instance's rows whose
        /// sample ID is still null, so rows that already have an ID are left alone and running it
        /// again only reaches rows that are still unfilled.
        /// </summary>
        private void InsertIntoContactHistory_UpdateCellIDs(ref List<string> Queries)
        {
            try
            {
                DatabaseTable ContactHistory = this.ContactTable;
                DatabaseTable Metadata = this.GetVirtualMetaTable();


                DatabaseColumn MetadataSampleIdColumn = Metadata.GetColumn(this.DataflowTemplate.OutputDefinition.SampleIDField);

                DatabaseColumn ProcessIDMetadata = Metadata.GetColumn(this.DataflowTemplate.OutputDefinition.ProcessIDField);

                DatabaseColumn ProcessIDHistory = ContactHistory.GetColumn(this.DataflowTemplate.OutputDefinition.ProcessIDField);

                DatabaseColumn CampaignNameMetadata = Metadata.GetColumn(this.DataflowTemplate.OutputDefinition.SampleNameField);
                DatabaseColumn CampaignNameHistory = ContactHistory.GetColumn(this.DataflowTemplate.OutputDefinition.SampleNameField);


                DatabaseColumn SampleIDHistory = ContactHistory.GetColumn(this.DataflowTemplate.OutputDefinition.SampleIDField);
                // The filter list sits on an empty selection over the contact table and holds two
                // criteria: ProcessID equals InstanceID, and SampleID is null.
                SelectionRule FilterSampleIDCreation = ContactHistory.GetAsEmptySelection("Campaign ID Filter");
                CriteriaList CampaignIDFilters = new CriteriaList("filters", FilterSampleIDCreation.ResolutionLevel);
                FilterSampleIDCreation.AddCriteria(CampaignIDFilters);

                ResolutionLevel ResolutionLevel = ContactHistory.GetAsDefaultResolutionLevel("");

                CriterionAttributeComparison CriterionCampaignID = new CriterionAttributeComparison(new AttributeColumn("ProcessID", ProcessIDHistory), new AttributeConstant("", this.InstanceID.ToString(), ColumnDataType.Integer));
                CampaignIDFilters.Add(CriterionCampaignID);

                CriterionNullSelection SampleIDCriterion = new CriterionNullSelection(new AttributeColumn("SampleID", SampleIDHistory));
                CampaignIDFilters.Add(SampleIDCriterion);

                // The join uses two key pairs, so a contact row takes the sample ID of the
                // metadata row with the same process ID and sample name; for example, ("Control",
                // 42) gets that row's ID.
                TableJoinSimple TblJoin = new TableJoinSimple(ContactHistory, Metadata);
                TblJoin.AddJoinKeyPair(ProcessIDHistory, ProcessIDMetadata);
                TblJoin.AddJoinKeyPair(CampaignNameHistory, CampaignNameMetadata);
                AttributeColumn SampleIDUpdate = new AttributeColumn("SampleID", MetadataSampleIdColumn) { TableJoinOverride = TblJoin };
                this.QueryGenerator.GetQueryStrings_UpdateColumn(Queries, ContactHistory, this.DataflowTemplate.OutputDefinition.SampleIDField, SampleIDUpdate, FilterSampleIDCreation, "NULL");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Each call advances _index, so names are unique within one instance: instance 42 gives
        /// NORTALIA_BC_42_1, then NORTALIA_BC_42_2.
        /// </summary>
        public string GetNextTableName()
        {
            this._index++;
            return "NORTALIA_BC_" + this.InstanceID.ToString() + "_" + this._index.ToString();
        }
        

        /// <summary>
        /// Serialized under "nlA". AppendAdditionalInputAttributes replaces this with a new list on
        /// each call and adds the dedupe priority field to it when that field is non-local.
        /// </summary>
        [SerializorProperty("nlA")]
        public List<NonLocalAttribute> NonLocalAttributes { get; set; }
        
        /// <summary>
        /// Returns the output definition's key attributes that count as non-local, in their
        /// original order; nulls are skipped, and the list is empty when none qualify. An attribute
        /// is non-local when it is an AttributeParameter with a document definition ID and a
        /// non-blank document path, or when its DatabaseID is set and differs from
        /// AudienceDatabaseID. A null DatabaseID counts as local.
        /// </summary>
        public List<IAttribute> GetNonLocalAttributes()
        {
            try
            {
                List<IAttribute> Attributes = new List<IAttribute>();
                foreach (var attributes in this.DataflowTemplate.OutputDefinition.KeyAttributes)
                {
                    if (attributes != null)
                    {
                        bool isNonLocal = false;

                        if(attributes is AttributeParameter)
                        {
                            if((attributes as AttributeParameter).DocumentDefinitionID != null && !string.IsNullOrWhiteSpace((attributes as AttributeParameter).DocumentPath))
                            {
                                isNonLocal = true;
                            }
                        }

                        if(isNonLocal == false)
                        {
                            if (attributes.DatabaseID != null)
                            {
                                if (attributes.DatabaseID != this.DataflowTemplate.AudienceDatabaseID)
                                {
                                    isNonLocal = true;
                                }
                            }
                        }

                        if(isNonLocal)
                        {
                            Attributes.Add(attributes);
                        }
                    }
                }
                return Attributes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


		/// <summary>
		/// Builds the campaign field list from a copy of the output attribute group, minus
		/// non-local key attributes. The list is set to the template's default resolution level and
		/// allows duplicates. It is extended by the transactional key column, the dedupe priority
		/// field and the blocks' inputs, and each foreign table is registered once as an outer
		/// join.
		/// </summary>
		public AttributeGroup GetCampaignFieldList()
        {
            try
            {
                AttributeGroup _CampaignFieldList = this.DataflowTemplate.OutputDefinition.OutputAttributeGroup.Copy();

                // For each non-local attribute, only the first attribute with the same ID is
                // removed; if the copy holds two attributes with that ID, one of them remains.
                foreach (var notLocalAttr in this.GetNonLocalAttributes())
                {
                    var toRemove = _CampaignFieldList.FirstOrDefault(a => a.ID == notLocalAttr.ID);
                    if (toRemove != null)
                    {
                        _CampaignFieldList.Attributes.Remove(toRemove);
                    }
                }

                _CampaignFieldList.ResolutionLevel = this.DataflowTemplate.DefaultResolutionLevel;
                _CampaignFieldList.AreDuplicateAttributesAllowed = true;

                // This applies to a transactional dataflow whose key override names a column other
                // than the output resolution key. The output key column is added unless an
                // attribute already refers to it on the output resolution's default table,
                // comparing names while ignoring case. Nothing is added if that table lacks the
                // column. For example, override "OrderID" against key "CustomerID" adds CustomerID
                // when it is missing.
                if (this.DataflowTemplate.OutputDefinition.IsTransactionalDataflow && this.DataflowTemplate.ResolutionKeyOverride != null)
                {
                    var outputResolution = this.DataflowTemplate.OutputDefinition.OutputAttributeGroup.ResolutionLevel;
                    var outputKeyName = outputResolution.ResolutionKey.ColumnName;
                    if (this.DataflowTemplate.ResolutionKeyOverride.DatabaseColumnName != null &&
                        !this.DataflowTemplate.ResolutionKeyOverride.DatabaseColumnName.Equals(outputKeyName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        bool containsResolutionLevelScope = _CampaignFieldList.Attributes?.Any(a =>
                            a.DatabaseTable?.TableName != null &&
                            a.DatabaseTable.TableName.Equals(outputResolution.DefaultTable?.TableName, StringComparison.InvariantCultureIgnoreCase) &&
                            a.DatabaseColumnName != null &&
                            a.DatabaseColumnName.Equals(outputKeyName, StringComparison.InvariantCultureIgnoreCase)) == true;

                        if (!containsResolutionLevelScope)
                        {
                            DatabaseColumn resolutionLevelCol = outputResolution.DefaultTable?.GetColumn(outputKeyName);
                            if (resolutionLevelCol != null)
                            {
                                _CampaignFieldList.Add(new AttributeColumn(resolutionLevelCol));
                            }
                        }
                    }
                }

				// The cast throws if the initial process block is not an IBlockDataflow; the call
				// that follows also resets NonLocalAttributes.
				IBlockDataflow Block = (IBlockDataflow)this.DataflowTemplate.IntialProcessBlock;
				AppendAdditionalInputAttributes(ref _CampaignFieldList, Block);

				// Each table other than the base table, by default-table name, is added once to
				// OuterJoinTables, comparing names while ignoring case. For example, with base
				// "Customer", attributes from "Orders" and "orders" add a single entry. Attributes
				// without a table are skipped.
				string baseTableName = _CampaignFieldList.ResolutionLevel.DefaultTable.TableName;
				foreach (IAttribute attr in _CampaignFieldList)
				{
					if (attr.DatabaseTable != null && !attr.DatabaseTable.TableName.Equals(baseTableName, StringComparison.InvariantCultureIgnoreCase))
					{
						if (!_CampaignFieldList.OuterJoinTables.Where(tbl => tbl.TableName.Equals(attr.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase)).Any())
						{
							_CampaignFieldList.OuterJoinTables.Add(attr.DatabaseTable);
						}
					}
				}

				return _CampaignFieldList;
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}


		/// <summary>
		/// Appends the dedupe priority field and the cumulative input attributes of the blocks to the field list
		/// </summary>
        public void AppendAdditionalInputAttributes(ref AttributeGroup _CampaignFieldList, IBlockDataflow Block)
        {
            try
            {
                //Reset Attirbutes.
                NonLocalAttributes = new List<NonLocalAttribute>();

                // The priority field is added only for ascending or descending priority dedupe,
                // and only when no attribute already has its database name. Its non-local test
                // matches GetNonLocalAttributes, and a non-local field is also recorded in
                // NonLocalAttributes.
                if (this.DataflowTemplate.DeduplicationRule != eDeduplicationRule.NoDeduplication)
                {
                    if (this.DataflowTemplate.DeduplicationRule == eDeduplicationRule.AscendingPriorityField ||
                        this.DataflowTemplate.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                    {
                        if (!_CampaignFieldList.ContainsAttributeWithDatabaseName(this.DataflowTemplate.DeduplicationPriorityField, this.QueryGenerator))
                        {
                            _CampaignFieldList.Add(this.DataflowTemplate.DeduplicationPriorityField);

                            if (this.DataflowTemplate.DeduplicationPriorityField != null)
                            {
                                bool isNonLocal = false;
                                if (this.DataflowTemplate.DeduplicationPriorityField is AttributeParameter)
                                {
                                    if ((this.DataflowTemplate.DeduplicationPriorityField as AttributeParameter).DocumentDefinitionID != null && !string.IsNullOrWhiteSpace((this.DataflowTemplate.DeduplicationPriorityField as AttributeParameter).DocumentPath))
                                    {
                                        isNonLocal = true;
                                    }
                                }

                                if (isNonLocal == false)
                                {
                                    if (this.DataflowTemplate.DeduplicationPriorityField.DatabaseID != null)
                                    {
                                        isNonLocal = this.DataflowTemplate.DeduplicationPriorityField.DatabaseID != this.DataflowTemplate.AudienceDatabaseID;
                                    }
                                }

                                if (isNonLocal)
                                {
                                    NonLocalAttributes.Add(new NonLocalAttribute(this.DataflowTemplate.DeduplicationPriorityField));
                                }
                            }
                        }
                    }
                }
                // Block inputs are appended whatever the dedupe rule is, to the same group passed
                // by ref.
                Block.GetCumulativeInputAttributes(ref _CampaignFieldList, this.QueryGenerator);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Whether to perform dedupe logic
        /// </summary>
        [SerializorProperty("dr")]
        public bool DedupeRequired { get; set; }

        [SerializorProperty("ui")]
        public string UniqueID { get; set; }

    }
}

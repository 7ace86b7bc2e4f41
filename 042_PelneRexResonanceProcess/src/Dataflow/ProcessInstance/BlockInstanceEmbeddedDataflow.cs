/*
 * Runs another audience, either a dataflow template or a document audience, as one block of a
 * parent dataflow and brings its results back into the block's output. Execute copies the embedded
 * audience, applies its rule metadata overrides, then creates and configures a child instance or
 * re-initialises an existing one. It plays the child while forwarding the child's command requests
 * to the parent process instance. When the child completes, Execute calls GetDataSampler to build
 * the sampler, runs it, clears the child's data and optionally builds and copies waterfalls.
 * ChildCampaignInstance is kept between runs, so a paused child is re-started rather than
 * recreated; the rule metadata snapshot is restored and the command invoker context released
 * however Execute ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// The block instance embedded campaign.
    /// </summary>
    public class BlockInstanceEmbeddedDataflow : BlockInstanceDataflowBase
    {
        /// <summary>
        /// Null until Execute first creates the child, and reset to null if setting the child up
        /// fails. While it is set, Execute re-initialises and re-plays this same instance instead
        /// of building a new one, which is how a paused embedded audience resumes.
        /// </summary>
        [SerializorProperty("cci")]
        public IProcessInstanceDataflow ChildCampaignInstance
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves ProcessBlock and ProcessInstance unset; GetDataSampler, Execute and the property
        /// getters cast them, so both must be in place before any of those run.
        /// </summary>
        public BlockInstanceEmbeddedDataflow()
        {
        }

        /// <summary>
        /// Hands the block definition and the owning parent instance to the base class, which
        /// exposes them as ProcessBlock and ProcessInstance.
        /// </summary>
        public BlockInstanceEmbeddedDataflow(BlockEmbeddedDataflow blockCampaign, DataflowInstance procInst)
            : base(blockCampaign, procInst)
        {
        }

        /// <summary>
        /// Builds the sampler that copies the child's results into this block's output, stores it
        /// in DataSampler and returns it. A full embedded dataflow gets a new DataSamplerTable over
        /// the child's contact table, plus parent attributes, outer joins, optional deduplication
        /// and a unique ID. An embedded-only audience instead starts from the base sampler, swaps
        /// in the child's sample name and adds the join or document filter that ties it to the
        /// child.
        /// </summary>
        private DataSamplerTable GetDataSampler()
        {
            try
            {
                // These are hard casts, so a block, instance or process of any other type raises
                // InvalidCastException; that is caught below, logged and rethrown.
                var blockCamp = (BlockEmbeddedDataflow)ProcessBlock;
                var campInst = (DataflowInstance)ProcessInstance;
                var parentCampaign = (DataflowTemplate)blockCamp.Process;

                // Embedded-only audiences reuse the parent's own sampler; every other audience
                // gets a sampler built over the child instance's contact table.
                if (!blockCamp.EmbeddedDataflow.IsEmbeddedAudienceOnly)
                {
                    // Both checks must pass. A non-template embedded flow throws the "must be
                    // embedded only" error, and a template whose child is not a DataflowInstance,
                    // including a null child, throws the unexpected-instance error.
                    if (blockCamp.EmbeddedDataflow is DataflowTemplate && ChildCampaignInstance is DataflowInstance)
                    {
                        var campTemplate = blockCamp.EmbeddedDataflow as DataflowTemplate;
                        var campInstance = ChildCampaignInstance as DataflowInstance;

                        // Create an attribute group for the embedded campaign output
                        var childCampAttrGroup = campTemplate.OutputDefinition.OutputAttributeGroup.Copy();
                        
                        // Get the contact data for the embedded campaign
                        var inputAttributeGroup = campInstance.ContactTable.GetAsAttributeGroup(blockCamp.GetBlockResolutionLevel().ResolutionKey.ColumnName);
                        // Set before the merges below, so the group accepts the parent output
                        // attributes and additional inputs that it would otherwise treat as
                        // duplicates.
                        inputAttributeGroup.AreDuplicateAttributesAllowed = true;

                        // A scratch group on the same resolution level, filled only to learn which
                        // additional input attributes the block contributes. The same attributes
                        // are appended to the real input group further down, and this list then
                        // decides which outer join tables are needed.
                        var attrGroupInputOutputAttrs = new AttributeGroup(inputAttributeGroup.ResolutionLevel) { AreDuplicateAttributesAllowed = true };
                        campInst.AppendAdditionalInputAttributes(ref attrGroupInputOutputAttrs, blockCamp);
                        // If the block contributes any extra input attributes, the input group is
                        // moved to the block's own resolution level, and its default table is then
                        // the one used for the outer join comparison below.
                        if (attrGroupInputOutputAttrs.Any())
                        {
                            inputAttributeGroup.ResolutionLevel = blockCamp.GetBlockResolutionLevel();
                        }

                        // Add the parent campaign attributes to the embedded audience output
                        // These are in the embedded campaign may be used by it's own selection rules
                        foreach (var attr in parentCampaign.OutputDefinition.OutputAttributeGroup.Copy())
                        {
                            // A parent attribute is skipped when the group already has an
                            // attribute on that database column name, or when ContainsAtrribute
                            // reports a match through the parent's query generator. Each column
                            // therefore comes in once, even though duplicates are allowed in the
                            // group.
                            if ((inputAttributeGroup.GetAttributeonDatabaseColumnName(attr.DatabaseColumnName) == null)
                                    && (!inputAttributeGroup.ContainsAtrribute(attr, campInst.QueryGenerator, false)))
                            {
                                inputAttributeGroup.Add(attr);
                            }
                        }

                        // Runs after the parent attributes have been merged, so the additional
                        // inputs land on top of both the child's contact columns and the parent's
                        // outputs.
                        campInst.AppendAdditionalInputAttributes(ref inputAttributeGroup, blockCamp);
                        // Read after the resolution level may have been switched, so "default"
                        // means the table the sampler will actually select from.
                        var defaultInputTableName = inputAttributeGroup.ResolutionLevel.DefaultTable.TableName;
                        foreach (var attr in attrGroupInputOutputAttrs)
                        {
                            // A table gets an outer join only when it differs from the default
                            // table and is not already in the list. Both checks ignore case, so
                            // attributes on "Orders" and "ORDERS" add one outer join entry, and
                            // none at all if the default table is "orders".
                            if (attr.DatabaseTable != null
                                    && !(attr.DatabaseTable.TableName.Equals(defaultInputTableName, StringComparison.InvariantCultureIgnoreCase))
                                    && !(inputAttributeGroup.OuterJoinTables.Where(tbl => tbl.TableName.Equals(attr.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase)).Any()))
                            {
                                inputAttributeGroup.OuterJoinTables.Add(attr.DatabaseTable);
                            }
                        }

                        // Takes a fresh table name from the parent instance; the base class reads
                        // OutputTableName as this block's output table.
                        OutputTableName = campInst.GetNextTableName();
                        var newSampler = new PelneRex.Resonance.DataSampler.DataSamplerTable(
                            inputAttributeGroup,
                            OutputTableName,
                            false);

                        // These four values decide below whether the child's output is already
                        // deduplicated on the key the block needs.
                        var embeddedCampaignContactKeyTable = campTemplate.OutputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName;
                        var embeddedCampContColumnName = campTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName;
                        var blockParentOutputTableName = parentCampaign.OutputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName;
                        var blockDedupeTable = blockCamp.GetDeduplicationKeyName();
                        // True when the joins in the parent's join list would make the input group
                        // return more than one row per key.
                        var containsDuplicateValues = inputAttributeGroup.AreDuplicateValuesCreated(campInst.QueryGenerator.JoinList);

                        // Deduplication is considered when the parent needs it and this block has
                        // not yet applied it, when the joins fan out rows, or when the resolution
                        // level itself holds duplicates. Otherwise the sampler is left without a
                        // dedupe rule.
                        if ((campInst.DedupeRequired && !DedupeApplied) || containsDuplicateValues || AreDuplicatesAtResolutionLevel())
                        {
                            // If the child's output lives in the same table as the parent's
                            // output, its key column is the block's dedupe key, and the joins add
                            // no duplicates, the data is already unique. The block is then only
                            // marked as deduplicated. These are ordinal, case-sensitive string
                            // comparisons.
                            if ((embeddedCampaignContactKeyTable == blockParentOutputTableName &&
                                    embeddedCampContColumnName == blockDedupeTable) && (!containsDuplicateValues))
                            {
                                DedupeApplied = true;
                            }
                            else if (HasBlockDedupeBeenApplied(blockCamp.GetBlockResolutionLevel().ResolutionKey.ColumnName, blockCamp.GetBlockDeduplicationRule()))
                            {
                                // Deduplication already done at block level for the same key
                                // column and rule is recorded rather than applied a second time.
                                DedupeApplied = true;
                            }
                            else
                            {
                                // Apply dedupe
                                var blockParent = (IBlockInstanceDataflow)ParentInstanceBlock;

                                //re-apply dedupe in the embedded audience, and make sure the indexed key still exists from the main audience. 
                                newSampler.DeduplicationRule = blockCamp.GetBlockDeduplicationRule();
                                // The rule and the priority attribute together tell the sampler
                                // how to keep one row per key and which row wins.
                                newSampler.DeduplicationPriorityAttribute = blockCamp.GetBlockDeduplicationPriorityAttribute();
                                
                                // A separate ResolutionLevel, so swapping its ResolutionKey below
                                // does not change the input group's level until it is assigned to
                                // the sampler. It still shares the same DefaultTable object, so a
                                // column added to that table in the fallback below is added to the
                                // input group's table too.
                                var resolutionLevel = new ResolutionLevel(inputAttributeGroup.ResolutionLevel.DefaultTable, inputAttributeGroup.ResolutionLevel.ResolutionKey) { Name = inputAttributeGroup.ResolutionLevel.Name };
                                // Null when the default table has no column named after the
                                // block's dedupe key; the two branches below then look for another
                                // column.
                                var dedupeKey = resolutionLevel.DefaultTable.GetColumn(blockCamp.GetDeduplicationKeyName());

                                //this is the same logic as used in interactions to work it out.
                                if (dedupeKey == null
                                    && (blockParent == null
                                        || (inputAttributeGroup.Attributes?.Any(a => a.DatabaseTable?.TableName == parentCampaign.OutputDefinition.ResolutionLevel.DefaultTable?.TableName
                                                                                     && a.DatabaseColumnName == parentCampaign.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName)
                                            ?? false)))
                                {
                                    // Reached only when no dedupe column was found and either
                                    // there is no parent block or the input group already carries
                                    // the parent output's resolution key column. The key attribute
                                    // must match the dedupe key name exactly, since
                                    // InvariantCulture is case-sensitive.
                                    var joinkey = parentCampaign.OutputDefinition.KeyAttributes.FirstOrDefault(k => k is AttributeColumn && k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(blockCamp.GetDeduplicationKeyName(), StringComparison.InvariantCulture)) as AttributeColumn;

                                    // A matching key counts only when it sits on a table other
                                    // than the parent's source table. The resolution level is then
                                    // rebuilt on that table with that column as the key, so the
                                    // sampler deduplicates there.
                                    if (joinkey != null && joinkey.DatabaseTable != null && !joinkey.DatabaseTable.TableName.Equals(parentCampaign.SourceTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        dedupeKey = joinkey.Column;
                                        resolutionLevel = new ResolutionLevel(dedupeKey.DatabaseTable, dedupeKey) { Name = inputAttributeGroup.ResolutionLevel.Name };
                                    }
                                }

                                //this is the standard logic.
                                if (dedupeKey == null)
                                {
                                    // Fallback: copy the current resolution key and rename it to
                                    // the block's resolution key column. For example, a key
                                    // "CustomerID" with a block key column "HouseholdID" yields a
                                    // "HouseholdID" column, which is added to the shared default
                                    // table.
                                    dedupeKey = (DatabaseColumn)resolutionLevel.ResolutionKey.CopySerializorObject();
                                    dedupeKey.ColumnName = blockCamp.GetBlockResolutionLevel().ResolutionKey.ColumnName;
                                    resolutionLevel.DefaultTable.DatabaseColumns.Add(dedupeKey);
                                    
                                }
                                // Whichever of the three routes found the key, the rebuilt
                                // resolution level now deduplicates on it.
                                resolutionLevel.ResolutionKey = dedupeKey;

                                newSampler.Attributes.ResolutionLevel = resolutionLevel;
                                // A deduplicated sampler always gets a unique ID; the branch below
                                // only decides the column's name or reuses an existing column.
                                newSampler.AddUniqueID = true;
                                // An empty or default unique ID makes the sampler generate
                                // "RP_UniqueID" and records that name on the instance; any other
                                // name reuses that column when present, or else generates it under that name.
                                if (string.IsNullOrEmpty(campInst.UniqueID) || campInst.UniqueID == "RP_UniqueID")
                                {
                                    campInst.UniqueID = "RP_UniqueID";
                                    newSampler.UniqueIDName = campInst.UniqueID;
                                }
                                else
                                {
                                    // Looks for an existing column attribute with the instance's
                                    // unique ID name in the input group.
                                    var uniqueIdAttr = inputAttributeGroup.GetColumnAttribute(campInst.UniqueID);
                                    if (uniqueIdAttr != null)
                                    {
                                        newSampler.OverrideUniqueID = uniqueIdAttr.Column;
                                    }
                                    else
                                    {
                                        newSampler.UniqueIDName = campInst.UniqueID;
                                    }
                                }

                                // Recorded on the block, so later checks of DedupeApplied treat
                                // deduplication as done.
                                DedupeApplied = true;
                            }
                        }

                        // When no dedupe path set a unique ID, an existing column named after the
                        // instance's unique ID is still reused if the input group has one.
                        // Whitespace-only names count as none here, whereas the dedupe path above
                        // only treated null or empty as the default.
                        if (newSampler.OverrideUniqueID == null && !newSampler.AddUniqueID && !string.IsNullOrWhiteSpace(campInst.UniqueID))
                        {
                            var uniqueAttr = inputAttributeGroup.GetColumnAttribute(campInst.UniqueID);
                            if (uniqueAttr != null)
                            {
                                newSampler.OverrideUniqueID = uniqueAttr.Column;
                            }
                        }

                        // Execute and the base class read DataSampler after this call.
                        // ResolutionKey comes from the copy of the child template's output group
                        // made at the start.
                        DataSampler = newSampler;
                        ResolutionKey = childCampAttrGroup.ResolutionLevel.ResolutionKey.ColumnName;
                        return newSampler;
                    }
                    else if (!(blockCamp.EmbeddedDataflow is DataflowTemplate))
                    {
                        // An embedded flow that is not a dataflow template can only be used as
                        // embedded-only.
                        throw DataflowException.DocumentAudienceMustSetToEmbeddedOnly();
                    }
                    else
                    {
                        // The template is valid but the child instance is not a DataflowInstance,
                        // which includes the case where no child instance exists yet.
                        throw DataflowException.UnexpectedAudienceInstanceType();
                    }
                }
                else
                {
                    // The embedded-only branch starts from the sampler the base class would build
                    // for the parent and only adjusts it.
                    var docSampler = GetDataSamplerBase();

                    if (blockCamp.EmbeddedDataflow is DataflowTemplate)
                    {
                        var embeddedTemplate = blockCamp.EmbeddedDataflow as DataflowTemplate;
                        var definition = embeddedTemplate.OutputDefinition;
                        var embeddedInstance = this.ChildCampaignInstance as DataflowInstance;

                        // The sample name attribute is taken from the child's contact table,
                        // grouped on the embedded template's default key. It replaces the
                        // sampler's existing attribute with the same column name, so each row's
                        // sample name comes from the child's run.
                        var newSampleNameAttr = embeddedInstance.ContactTable.GetAsAttributeGroup(embeddedTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName).GetAttributeonDatabaseColumnName(definition.SampleNameField);
                        var oldSampleNameattr = docSampler.Attributes.GetAttributeonDatabaseColumnName(definition.SampleNameField);
                        if (oldSampleNameattr != null)
                        {
                            docSampler.Attributes.Remove(oldSampleNameattr);
                        }

                        docSampler.Attributes.Add(newSampleNameAttr);

                        // Add join between this document database and the source table.                    
                        if (parentCampaign.AudienceDatabaseID != embeddedTemplate.AudienceDatabaseID || parentCampaign.SourceTable.TableName != embeddedTemplate.SourceTable.TableName)
                        {
                            // When the databases or source tables differ, the join from the
                            // parent's source to the embedded source is fetched, and its embedded
                            // side is redirected to the child's contact table, which holds the
                            // child's output.
                            var crossJoin = campInst.QueryGenerator.JoinList.GetJoin(parentCampaign.AudienceDatabaseID, parentCampaign.SourceTable.TableName, embeddedTemplate.AudienceDatabaseID, embeddedTemplate.SourceTable.TableName);
                            crossJoin = crossJoin.SwapTables(embeddedTemplate.SourceTable, embeddedInstance.ContactTable);

                            // The parent side is redirected only when the sampler reads from a
                            // table other than the parent's source table; this comparison is
                            // case-sensitive.
                            if (!docSampler.Attributes.ResolutionLevel.DefaultTable.TableName.Equals(parentCampaign.SourceTable.TableName))
                            {
                                crossJoin = crossJoin.SwapTables(parentCampaign.SourceTable, docSampler.Attributes.ResolutionLevel.DefaultTable);
                            }

                            // The parts of a multi-table join that the join list lacks are
                            // registered first as temporary joins, and the whole join is then
                            // added as well.
                            if (crossJoin is TableJoinMultiple)
                            {
                                foreach (var tq in (crossJoin as TableJoinMultiple).TableJoinList)
                                {
                                    if (!campInst.QueryGenerator.JoinList.JoinExists(tq.Table1.DatabaseID, tq.Table1.TableName, tq.Table2.DatabaseID, tq.Table2.TableName))
                                    {
                                        campInst.QueryGenerator.AddTemporaryJoin(tq);
                                    }
                                }
                            }

                            campInst.QueryGenerator.AddTemporaryJoin(crossJoin);
                        }
                        else
                        {
                            // Same database and same source table: the sampler joins one-to-one to
                            // the child's contact table on the parent's default resolution key
                            // column.
                            this.AddTemporaryJoinToSampler(docSampler.Attributes, embeddedInstance.ContactTable, embeddedInstance.ContactTable.GetColumn(parentCampaign.DefaultResolutionLevel.ResolutionKey.ColumnName), JoinCardinality.OneToOne);
                        }
                    }
                    else if (blockCamp.EmbeddedDataflow is DocumentAudience)
                    {
                        var embedDocAudience = blockCamp.EmbeddedDataflow as DocumentAudience;
                        var docDef = embedDocAudience.OfferHistoryDefinition.DocumentDefinition;
                        var embeddedInstance = this.ChildCampaignInstance as DocumentAudienceInstance;

                        // Change the output parameter to be the audience output element
                        var audOutput = docDef.DocumentCatalog.GetAttributeParameter(docDef, DocumentDatabaseCatalogHelper.ElemOutputName, DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection_Name + "." + DocumentDatabaseCatalogHelper.ElemOutputName_Name);
                        if (audOutput == null)
                        {
                            throw DataflowException.DocumentDefinitionIsMissingAudienceOutputParameter();
                        }

                        // The output element is looked up under the "PelneRex." path inside the
                        // document.
                        audOutput.DocumentPath = "PelneRex." + audOutput.DocumentPath;

                        // First remove the existing offer history sample name attribute
                        var oldSampleNameattr = docSampler.Attributes.GetAttributeonDatabaseColumnName(parentCampaign.OutputDefinition.SampleNameField);
                        // The offer history's own sample name attribute is removed, so the
                        // audience output element can take over that column name below.
                        if (oldSampleNameattr != null)
                        {
                            docSampler.Attributes.Remove(oldSampleNameattr);
                        }

                        // Renaming the output element to the parent's sample name field makes the
                        // child's audience output fill the column the parent reads sample names
                        // from.
                        audOutput.Name = parentCampaign.OutputDefinition.SampleNameField;
                        docSampler.Attributes.Add(audOutput);

                        // Add in the auditions audience filter, as embedded campaign output will be filtered to only the embedded audience records.
                        docSampler.AuxUnwindOptions.Add(new UnwindOptions()
                        {
                            ArrayObject = embedDocAudience.OfferHistoryDefinition.DocumentDefinition.DocumentCatalog.GetDocumentOnID(DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection),
                            FilterElement = embedDocAudience.OfferHistoryDefinition.DocumentDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemAudienceID),
                            Operator = DecisionAttributeNumericOperator.IsEqualTo,
                            Value = embeddedInstance.InstanceID,
                            DocumentDefinitionID = docDef.ID
                        });
                    }
                    else
                    {
                        // Only dataflow templates and document audiences can be embedded-only; any
                        // other audience type throws.
                        throw DataflowException.UnexpectedAudienceType();
                    }

                    // Stored for Execute, which runs this sampler through a DataSamplerContext.
                    this.DataSampler = docSampler;
                    return docSampler;
                }
            }
            catch (Exception outerEx)
            {
                // Logged and rethrown unchanged; "throw;" keeps the original stack trace.
                LoggerHelper.HandleException(outerEx, "Business Error");
                throw;
            }
        }

		/// <summary>
		/// Gets whether to add the index definition keys to the output data.
		/// </summary>
		protected override bool AutoAddDataflowTableIndex
		{
			// Always false, whatever the block's configuration.
			get
			{
				//embedded audience output if being added to the indexes when it shouldnt. 
				return false;
			}
		}

        /// <summary>
        /// True only for a block whose embedded flow is embedded-only. A null block or a null
        /// embedded flow gives false; a block of another type makes the hard cast throw.
        /// </summary>
        protected override bool HasBlockLevelCrossResolutionJoin
        {
            get
            {
                var blockCampaign = (BlockEmbeddedDataflow)ProcessBlock;
                if (blockCampaign != null && blockCampaign.EmbeddedDataflow != null && blockCampaign.EmbeddedDataflow.IsEmbeddedAudienceOnly)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Captures the rule metadata values of the embedded audience (and of the restored child audience, if different)
        /// and applies the embedded audience's rule metadata overrides to them.
        /// Returns the captured values so they can be restored afterwards, or null when there is no rule metadata.
        /// </summary>
        internal static RuleMetadataValueSnapshot ApplyEmbeddedPlaceholderValues(IAudience embeddedAudience, IAudience restoredChildAudience)
        {
            // Holds at most two audiences: the embedded one and, if it is a different object, the
            // one behind the restored child instance.
            var audiences = new List<IAudience>();
            if (embeddedAudience != null)
            {
                audiences.Add(embeddedAudience);
            }

            // ReferenceEquals keeps one object from being listed twice, so its metadata is
            // captured and overridden once. When the child's process is the embedded audience
            // itself, only one list is used.
            if (restoredChildAudience != null && !ReferenceEquals(restoredChildAudience, embeddedAudience))
            {
                audiences.Add(restoredChildAudience);
            }

            var parentMetaLists = new List<MetaItems>();
            foreach (var audience in audiences)
            {
                // Audiences with no rule metadata are dropped; if none remain the method returns
                // null, and the caller's null-conditional Restore then does nothing.
                var meta = audience?.BaseRuleMetadata;
                if (meta != null && meta.Any())
                {
                    parentMetaLists.Add(meta);
                }
            }

            if (parentMetaLists.Count == 0)
            {
                return null;
            }

            // The snapshot is taken from every item of every list before any override is applied,
            // so Restore returns all of them to their pre-run values.
            var originalValues = RuleMetadataValueSnapshot.Capture(parentMetaLists.SelectMany(v => v));
            // Overrides come only from the embedded audience, but they are applied to both
            // metadata lists.
            var childOverrides = embeddedAudience?.RuleMetadataOverrides;
            if (childOverrides != null && childOverrides.Any())
            {
                foreach (var parentMeta in parentMetaLists)
                {
                    // A failure on one list is logged and swallowed. The other list still gets its
                    // overrides, and the snapshot is still returned so both lists can be restored.
                    try
                    {
                        parentMeta.UpdateExistingMetaWithOverrides(childOverrides);
                    }
                    catch (Exception outerEx)
                    {
                        LoggerHelper.HandleException(outerEx, "Business Error");
                    }
                }
            }

            return originalValues;
        }
        /// <summary>
        /// Runs the embedded audience and builds this block's output in a fixed order: set up or
        /// resume the child, play it, stop on pause or fail, then build and run the sampler. After
        /// that it optionally adds post-update queries, indexes, selects transactions, clears the
        /// child's data and copies waterfalls. Any exception is logged and rethrown, and the
        /// finally block undoes the metadata overrides and releases the command context.
        /// </summary>
        protected override void Execute()
        {
            // Declared outside the try so the finally block can restore the snapshot and release
            // the context, even when setup throws early.
            CommandInvokerContext actionContext = null;
            RuleMetadataValueSnapshot originalPlaceholderValues = null;
            try
            {
                var campaignParent = (DataflowTemplate)ProcessBlock.Process;
                var campInst = (DataflowInstance)ProcessInstance;
                var blockParent = (IBlockInstanceDataflow)ParentInstanceBlock;

                var blockCampaign = (BlockEmbeddedDataflow)ProcessBlock;
                //because the audience has been released we cant just get it, need to copy it.
                IAudience embeddedAudience = (IAudience) blockCampaign.EmbeddedDataflow.CopySerializorObject(true, true, false);

                // The copy is given the block's own OutputDefinition object, not a copy of it. Key
                // attributes added to "definition" later in this method are therefore added to
                // that shared definition.
                if (embeddedAudience is DataflowTemplate)
                {
                    //use the latest version of the output definition from the embedded audience.
                    var dataflowTemplate = embeddedAudience as DataflowTemplate;
                    var serializedCampaign = blockCampaign.EmbeddedDataflow as DataflowTemplate;
                    if (serializedCampaign != null)
                    {
                        dataflowTemplate.OutputDefinition = serializedCampaign.OutputDefinition;
                    }
                }

                // Acquired once per run, passed to the auxiliary filter imports and the sampler
                // context, and released in the finally block.
                actionContext = ProcessInstance.GetCommandInvokerContext();

                // Overrides are applied to the fresh copy and, on a resume, to the restored
                // child's audience. The finally block restores them whether the child completes,
                // pauses or fails.
                originalPlaceholderValues = ApplyEmbeddedPlaceholderValues(
                    embeddedAudience,
                    ChildCampaignInstance?.Process as IAudience);

                // A null child means a first run, which builds and configures a new instance;
                // otherwise the existing child is only re-initialised and re-played.
                if (ChildCampaignInstance == null)
                {
                    try
                    {
                        LogCurrentActivity("Preparing to start embedded audience " + embeddedAudience.Name);
                        // The new child gets its ID from GetNextSeed on the parent's connection
                        // strings and writes through the parent's output writer.
                        ChildCampaignInstance = (IProcessInstanceDataflow)embeddedAudience.GetInstance();

                        ChildCampaignInstance.InstanceID = CampaignOutputHelper.GetNextSeed(campInst.ConnectionStrings);
                        ChildCampaignInstance.OutputWriter = campInst.OutputWriter;

                        // A full embedded dataflow runs on the parent's own connection details;
                        // embedded-only templates and document audiences are handled by the
                        // branches below.
                        if (embeddedAudience is DataflowTemplate && !embeddedAudience.IsEmbeddedAudienceOnly)
                        {
                            ChildCampaignInstance.Initialise(campInst.ConnectionDetails);

                            // Check if we need to apply the parent filter to the embedded audience.
                            if (blockParent != null)
                            {
                                // The child's parent filter is built at the parent block's output
                                // resolution level. It combines the parent block's output filter
                                // with this block's exclusion and inclusion filters, skipping any
                                // that are null; if all three are null, an empty rule is still
                                // assigned.
                                var blockAttrs = blockParent.GetOutputAttributeGroup();
                                var proceFilter = new SelectionRule("Process Filter", blockAttrs.ResolutionLevel);

                                var blockFilter = blockParent.GetOutputFilter();
                                if (blockFilter != null)
                                {
                                    proceFilter.AddCriteria(blockFilter);
                                }

                                var excFilter = GetExclusionFilter(blockAttrs.ResolutionLevel);
                                if (excFilter != null)
                                {
                                    proceFilter.AddCriteria(excFilter);
                                }

                                var incFilter = GetInclusionFilter(blockAttrs.ResolutionLevel);
                                if (incFilter != null)
                                {
                                    proceFilter.AddCriteria(incFilter);
                                }

                                ChildCampaignInstance.ParentProcessFilter = proceFilter;
                            }

                            // Metadata is handed to the child only in EndSamples mode; the
                            // IsEmbeddedAudienceOnly test always holds here because the enclosing
                            // branch already requires it.
                            if ((!embeddedAudience.IsEmbeddedAudienceOnly) && (blockCampaign.SampleDefinitionMode == BlockEmbeddedDataflow.eSampleMode.EndSamples))
                            {
                                // The embedded audience runs in its own DataflowInstance/DatabaseObjects context, so
                                // the parent script's mutated MetaData must be carried across via MetaDataOverrides
                                // for embedded scripts to see it.
                                embeddedAudience.MetadataOverides = GetMetaDataList();
                            }
                        }
                        else if (embeddedAudience is DataflowTemplate)
                        {
                            // Embedded-only template, in three cases: same audience database, a
                            // different database with no cross-database join (throws), or a
                            // different database with such a join.
                            var dataflowTemplate = (DataflowTemplate)embeddedAudience;
                            var definition = dataflowTemplate.OutputDefinition;

                            if (campaignParent.AudienceDatabaseID == embeddedAudience.AudienceDatabaseID)
                            {
                                ChildCampaignInstance.Initialise(campInst.ConnectionDetails);
                                // Different source tables in the same database must be linked in
                                // the parent's join list, or the run stops with a user-facing
                                // error that names both tables.
                                if (!campaignParent.SourceTable.TableName.Equals(dataflowTemplate.SourceTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (!campInst.QueryGenerator.JoinList.JoinExists(campaignParent.AudienceDatabaseID, campaignParent.SourceTable.TableName, dataflowTemplate.SourceTable.TableName))
                                    {
                                        throw DataflowUserException.NoJoinFoundBetween(campaignParent.SourceTable.TableName, dataflowTemplate.SourceTable.TableName);
                                    }
                                }
                                else if (!definition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(campaignParent.DefaultResolutionLevel.ResolutionKey.ColumnName)).Any())
                                {
                                    // With the same source table, the parent's resolution key
                                    // column is added as an output key of the embedded template if
                                    // no key attribute already has that exact, case-sensitive
                                    // column name.
                                    definition.KeyAttributes.Add(new AttributeColumn(campaignParent.DefaultResolutionLevel.ResolutionKey));
                                }

                                if (blockParent != null)
                                {
                                    // This filter uses the embedded template's output resolution
                                    // level and holds only the parent block's output filter,
                                    // without this block's inclusion or exclusion filters.
                                    var newfilter = new SelectionRule("Process Filter", dataflowTemplate.OutputDefinition.ResolutionLevel);
                                    // The parents filters would need to be applied to the dataflow.

                                    // We make the assumption here that the dataflow keys are all tied to the Unique ID of the audience.
                                    var blockFilter = blockParent.GetOutputFilter();
                                    if (blockFilter != null)
                                    {
                                        newfilter.AddCriteria(blockFilter);
                                    }

                                    ChildCampaignInstance.ParentProcessFilter = newfilter;

                                    // When the parent's filter is on a table other than the
                                    // parent's source, the source-to-source join is re-pointed at
                                    // the filter's table. It is then registered on the child's
                                    // query generator so the child can apply that filter.
                                    if (blockFilter != null && !campaignParent.SourceTable.TableName.Equals(blockFilter.ResolutionLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        var crossJoin = campInst.QueryGenerator.JoinList.GetJoin(campaignParent.AudienceDatabaseID, campaignParent.SourceTable.TableName, dataflowTemplate.SourceTable.TableName);
                                        crossJoin = crossJoin.SwapTables(campaignParent.SourceTable, blockFilter.ResolutionLevel.DefaultTable);
                                        ChildCampaignInstance.QueryGenerator.AddTemporaryJoin(crossJoin);
                                    }
                                }
                            }
                            else if (!campInst.QueryGenerator.JoinList.JoinExists(campaignParent.AudienceDatabaseID, campaignParent.SourceTable.TableName, embeddedAudience.AudienceDatabaseID, dataflowTemplate.SourceTable.TableName))
                            {
                                throw DataflowUserException.NoCrossDatabaseJoinFoundBetween(campaignParent.SourceTable.TableName, dataflowTemplate.SourceTable.TableName);
                            }
                            else
                            {
                                // Finds the simple join that touches the embedded source table:
                                // either the join itself, or the first part of a multi-table join
                                // with the embedded source on either side.
                                var joinTable = campInst.QueryGenerator.JoinList.GetJoin(campaignParent.AudienceDatabaseID, campaignParent.SourceTable.TableName, embeddedAudience.AudienceDatabaseID, dataflowTemplate.SourceTable.TableName);

                                TableJoinSimple tjs = null;
                                if (joinTable is TableJoinSimple)
                                {
                                    tjs = joinTable as TableJoinSimple;
                                }
                                else if (joinTable is TableJoinMultiple)
                                {
                                    foreach (TableJoinSimple tjsi in (joinTable as TableJoinMultiple).TableJoinList)
                                    {
                                        if ((tjsi.Table1 != null && dataflowTemplate.SourceTable.TableName.Equals(tjsi.Table1.TableName, StringComparison.InvariantCultureIgnoreCase)) ||
                                             (tjsi.Table2 != null && dataflowTemplate.SourceTable.TableName.Equals(tjsi.Table2.TableName, StringComparison.InvariantCultureIgnoreCase)))
                                        {
                                            tjs = tjsi;
                                            break;
                                        }
                                    }
                                }

                                if (tjs != null)
                                {
                                    // Every key on the embedded side of that join becomes an
                                    // output key attribute unless one with that column name
                                    // already exists. For example, with Table2 as the embedded
                                    // source and a pair CustID to CustomerRef, CustomerRef is
                                    // added.
                                    if (tjs.Table1 != null && dataflowTemplate.SourceTable.TableName.Equals(tjs.Table1.TableName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        foreach (var item in tjs.JoinKeyPairs)
                                        {
                                            if (!definition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(item.JoinKey1.ColumnName)).Any())
                                            {
                                                definition.KeyAttributes.Add(new AttributeColumn(item.JoinKey1));
                                            }
                                        }
                                    }
                                    else if (tjs.Table2 != null && dataflowTemplate.SourceTable.TableName.Equals(tjs.Table2.TableName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        foreach (var item in tjs.JoinKeyPairs)
                                        {
                                            if (!definition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(item.JoinKey2.ColumnName)).Any())
                                            {
                                                definition.KeyAttributes.Add(new AttributeColumn(item.JoinKey2));
                                            }
                                        }
                                    }
                                }

                                // The child connects to its own audience database, using a clone
                                // of the parent's connection context for that database when the
                                // parent has one, and null otherwise.
                                ChildCampaignInstance.Initialise(DatabaseAdapterFactory.CreateDatabaseConnectionDetails(campInst.ConnectionStrings.ClientID, embeddedAudience.AudienceDatabaseID, false, this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(embeddedAudience.AudienceDatabaseID)));
                                // The child's SQL goes to the parent's trace log, labelled as the
                                // embedded audience.
                                ChildCampaignInstance.MainDatabase.TraceLog = campInst.MainDatabase.TraceLog;
                                ChildCampaignInstance.MainDatabase.Context = "Embedded audience";

                                if (blockParent != null)
                                {
                                    var commandForDataSource = new List<IDatabaseRule>();
                                    // Collects the parent block's auxiliary output filters that
                                    // apply to the embedded audience's database and this block's
                                    // input.
                                    blockParent.AddAllCollectionAuxilliaryOutputFilters(commandForDataSource, embeddedAudience.AudienceDatabaseID, blockCampaign.BlockInput);

                                    if (commandForDataSource.Any())
                                    {
                                        // Only SelectionRule entries are imported into the child's
                                        // database objects; the imported rule becomes the child's
                                        // parent filter. With no entries the child runs
                                        // unfiltered.
                                        var newRules = AuxFilterImportContext.GetContextForSelectionRules(campInst.ConnectionStrings, campInst.DatabaseObjects, ChildCampaignInstance.DatabaseObjects, new SelectionRule(string.Empty, dataflowTemplate.OutputDefinition.ResolutionLevel), PrimaryOrResolutionKey, commandForDataSource.Where(f => f is SelectionRule).Select(f => f as SelectionRule).ToList(), actionContext, null);
                                        ChildCampaignInstance.ParentProcessFilter = newRules.Rule;
                                    }

                                }
                            }
                        }
                        else if (embeddedAudience is DocumentAudience)
                        {
                            // Document audiences always connect to their own database, and their
                            // tracing is set on the document database factory instead of the main
                            // database.
                            ChildCampaignInstance.Initialise(DatabaseAdapterFactory.CreateDatabaseConnectionDetails(campInst.ConnectionStrings.ClientID, embeddedAudience.AudienceDatabaseID, false, this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(embeddedAudience.AudienceDatabaseID)));
                            ChildCampaignInstance.DatabaseObjects.DocumentDatabaseFactory.TraceLog = campInst.MainDatabase.TraceLog;
                            ChildCampaignInstance.DatabaseObjects.DocumentDatabaseFactory.TraceContext = "Embedded audience";
                            if (blockParent != null)
                            {
                                var commandForDataSource = new List<IDatabaseRule>();
                                blockParent.AddAllCollectionAuxilliaryOutputFilters(commandForDataSource, embeddedAudience.AudienceDatabaseID, blockCampaign.BlockInput);

                                if (commandForDataSource.Any())
                                {
                                    // Only DocumentDatabaseDecision entries are combined into the
                                    // child's parent filter; other rule types are ignored.
                                    var importContext = AuxFilterImportContext.CombinedNoSqlRules(campInst.ConnectionStrings, campInst.DatabaseObjects, ChildCampaignInstance.DatabaseObjects, commandForDataSource.Where(f => f is DocumentDatabaseDecision).Select(f => f as DocumentDatabaseDecision).ToList(), PrimaryOrResolutionKey, actionContext);
                                    ChildCampaignInstance.ParentProcessFilter = importContext.Rule;
                                }
                            }
                        }
                        else
                        {
                            throw DataflowException.UnexpectedAudienceType();
                        }
                    }
                    catch (Exception)
                    {
                        // Any setup failure discards the half-built child, so the next Execute
                        // starts a fresh one instead of resuming it.
                        ChildCampaignInstance = null;
                        throw;
                    }
                }
                else
                {
                    LogCurrentActivity("Preparing to re-start embedded audience " + embeddedAudience.Name);
                    // On a resume only connections are rebuilt. Parent filters, keys and metadata
                    // are whatever the existing child already holds. Only a template in the
                    // parent's own database reuses the parent's connection details.
                    if (embeddedAudience is DataflowTemplate && campaignParent.AudienceDatabaseID == embeddedAudience.AudienceDatabaseID)
                    {
                        ChildCampaignInstance.Initialise(campInst.ConnectionDetails);
                    }
                    else
                    {
                        ChildCampaignInstance.Initialise(DatabaseAdapterFactory.CreateDatabaseConnectionDetails(campInst.ConnectionStrings.ClientID, embeddedAudience.AudienceDatabaseID, false, this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(embeddedAudience.AudienceDatabaseID)));
                    }
                }

                // Forwards the child's command requests to the parent. The handler is removed in
                // finally, so repeated runs on the same child never attach it twice.
                ChildCampaignInstance.OnCommandRequest += this.EmbeddedInstance_OnCommandRequest;

                try
                {
                    ChildCampaignInstance.Play();
                }
                finally
                {
                    ChildCampaignInstance.OnCommandRequest -= this.EmbeddedInstance_OnCommandRequest;
                }

                // Sets the SQL logging context to this block's subtype name before the block's own
                // queries run.
                this.SetSQLLoggingContext(this.ProcessBlock.SubTypeName);

                // A paused child pauses both this block and the whole parent instance. No output
                // is built, and ChildCampaignInstance is kept, so the next Execute takes the
                // resume path.
                if (ChildCampaignInstance.CurrentState == ProcessState.Paused)
                {
                    LogCurrentActivity("Embedded audience " + embeddedAudience.Name + " has been paused");
                    CurrentState = ProcessState.Paused;
                    ProcessInstance.CurrentState = ProcessState.Paused;

                    return;
                }
                else if (ChildCampaignInstance.CurrentState == ProcessState.Failed)
                {
                    // On failure the child's data is cleared where possible. A DataflowInstance
                    // with no active process has its clear statements generated and executed; any
                    // other instance type is tidied up. Cleanup errors are ignored, and the run
                    // then fails with the child's error message appended, or none if it has none.
                    LogCurrentActivity("Embedded audience " + embeddedAudience.Name + " has failed");
                    if (ChildCampaignInstance.Error != null)
                    {
                        LogCurrentActivity(ChildCampaignInstance.Error.Message);
                    }

                    try
                    {
                        if (ChildCampaignInstance is DataflowInstance)
                        {
                            var childDataflowInstance = ChildCampaignInstance as DataflowInstance;
                            if (childDataflowInstance.ActiveProcess == null)
                            {
                                List<string> campaignClear = new List<string>();
                                childDataflowInstance.ClearDataflowData(ref campaignClear);
                                childDataflowInstance.MainDatabase.Execute(campaignClear);
                            }
                        }
                        else
                        {
                            ChildCampaignInstance.TidyUp(false);
                        }
                    }
                    catch (Exception)
                    {
                        // Just ignore this error and carry on.
                        // Optimisation may have removed the need to run this SQL.
                    }

                    throw PelneRexException.WithMessage("The embedded audience " + embeddedAudience.Name + " failed. " + ChildCampaignInstance.Error?.Message);
                }

                // Build the table
                GetDataSampler();

                // From here on the child has completed and DataSampler holds the sampler built for
                // it.
                LogCurrentActivity("Embedded audience has completed, retrieving campaign data");

                // Statements added here run after the sampler, through the context's
                // PostExecutionQueries.
                var commands = new List<string>();
                // In MetaData mode each sampled row's sample name is overwritten from the child's
                // metadata table, using the metadata field chosen on the block.
                if (ChildCampaignInstance is DataflowInstance && blockCampaign.SampleDefinitionMode == BlockEmbeddedDataflow.eSampleMode.MetaData)
                {
                    var campaignInstance = ChildCampaignInstance as DataflowInstance;
                    var definition = (embeddedAudience as DataflowTemplate).OutputDefinition;

                    // The database table the sampler writes, taken through the parent instance's
                    // query generator.
                    var tempDataSampler = DataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);

                    var defAttr = tempDataSampler.GetAsAttributeGroup();

                    var sampleNameText = campaignInstance.MetaDataTable.GetAsAttributeGroup().Item(blockCampaign.SampleDefintionMeta.DBFieldName) as AttributeColumn;
                    // Pairs the sampler table and the metadata table on the template's
                    // SampleIDField, so each row gets the sample name of its own sample.
                    var tableJoin = new TableJoinSimple(tempDataSampler, campaignInstance.MetaDataTable);
                    tableJoin.AddJoinKeyPair(tempDataSampler.GetColumn(definition.SampleIDField), campaignInstance.MetaDataTable.GetColumn(definition.SampleIDField));
                    sampleNameText.TableJoinOverride = tableJoin;

                    // Limits the metadata rows to this child's run by matching ProcessIDField
                    // against the child's instance ID.
                    var mainSelect = campaignInstance.MetaDataTable.GetAsEmptySelection("CampaignIDFilter");
                    mainSelect.AddColumnComparison(campaignInstance.MetaDataTable.GetColumn(definition.ProcessIDField), ChildCampaignInstance.InstanceID.ToString(), CriterionOperator.EqualTo);

                    // Generates the update statements into "commands", which the context runs
                    // after the sampler has filled the table.
                    ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumn(commands, tempDataSampler, definition.SampleNameField, sampleNameText, mainSelect);
                }

                // The sampler runs against the parent's connection and database objects. Its log
                // messages pass to this block through a handler that is detached in finally, even
                // if Execute fails.
                var context = new DataSamplerContext(campInst.ConnectionStrings, campInst.DatabaseObjects, DataSampler, new DocumentAudienceDefinitionLoader(campInst.ConnectionStrings.OperationDatabase), PrimaryOrResolutionKey, actionContext);
                try
                {
                    context.OnLoggingMessage += this.Context_OnLoggingMessage;
                    context.PostExecutionQueries = commands;

                    // When the sampler carries the parent's sample name attribute, it goes into
                    // the context's inner-join attribute list.
                    var campaignAttribute = DataSampler.Attributes.GetAttributeonDatabaseColumnName(campaignParent.OutputDefinition.SampleNameField);
                    if (campaignAttribute != null)
                    {
                        context.InnerJoinAttributes.Add(campaignAttribute);
                    }

                    context.Execute();
                }
                finally
                {
                    context.OnLoggingMessage -= Context_OnLoggingMessage;
                }

                // The index and transaction steps run on the filled output table, before the
                // child's data is deleted.
                AddDataflowTableIndex();

                this.SelectTransactions();

                // Now delete the data from the campaign instance.
                try
                {
                    // The child's data is deleted once it has been copied. A failure here is only
                    // logged, so the block still succeeds.
                    if (ChildCampaignInstance is DataflowInstance)
                    {
                        commands = new List<string>();
                        (ChildCampaignInstance as DataflowInstance).ClearDataflowData(ref commands);
                        ChildCampaignInstance.MainDatabase.Execute(commands);
                    }
                    else
                    {
                        ChildCampaignInstance.TidyUp(false);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(string.Format("Error clearing embedded audience contact data. {0}", ex.Message), System.Diagnostics.TraceEventType.Error, "Business Error");
                }

                // Build the waterfall (if needed)
                if (campInst.AreSelectionWaterfallsRequired)
                {
                    try
                    {
                        // Adds a single waterfall step on the parent's base selection. The step
                        // checks that each record exists in this block's output table.
                        var waterfallBase = GetWaterfallBaseSelection("Embedded Audience");

                        var outputAttributes = GetOutputAttributeGroup();
                        var exists = new AttributeExists(waterfallBase.DatabaseTable, "Exists in embedded dataflow", outputAttributes.ResolutionLevel.DefaultTable);

                        var criteria = new SelectionRule("Exists in embedded audience", outputAttributes.ResolutionLevel);
                        var existsCriteria = new SelectionRules.Criterion.CriterionExists(exists);
                        var cAssoc = criteria.Add(existsCriteria);
                        if (cAssoc != null && cAssoc.Criterion != null)
                        {
                            cAssoc.Criterion.Name = "Exists in criteria";
                        }

                        waterfallBase.AddCriteria(criteria);

                        AddWaterfallSelection(waterfallBase, "Matching to the embedded audience keys", this.ProcessBlock.Name, 1);

                        // Copy in any waterfalls the embedded campaign created.
                        if (this.ChildCampaignInstance != null && this.ChildCampaignInstance is DataflowInstance)
                        {
                            // Each asset the child left in its waterfall directory is moved into
                            // the parent's waterfall directory and registered as a parent asset. A
                            // file that fails to move, for example because File.Move finds the
                            // destination already there, is logged and skipped.
                            foreach (var embAsset in ChildCampaignInstance.Assets.Where(embAsset => embAsset.FolderPath == (this.ChildCampaignInstance as DataflowInstance).WaterfallDirectory).ToList())
                            {
                                try
                                {
                                    File.Move(Path.Combine(embAsset.FolderPath, embAsset.FileName), Path.Combine(campInst.WaterfallDirectory, embAsset.FileName));
                                    campInst.Assets.Add(new InstanceAsset
                                    {
                                        Description = embAsset.Description,
                                        FileName = embAsset.FileName,
                                        FolderPath = campInst.WaterfallDirectory,
                                        LocationType = AssetLocation.ResonanceServer,
                                        Name = embAsset.Name
                                    });
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Waterfall problems are logged and never fail the block.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception outerEx)
            {
                // Logged and rethrown unchanged, after the finally block below has run.
                LoggerHelper.HandleException(outerEx, "Business Error");
                throw;
            }
            finally
            {
                // Runs after success, pause and failure alike, so the copied audience's metadata
                // overrides never outlast this run.
                originalPlaceholderValues?.Restore();
                if (actionContext != null)
                {
                    this.ProcessInstance.ReleaseCommandInvokerContext(actionContext);
                }
            }
        }

        /// <summary>
        /// Passes the child's command to the parent instance and copies both the result and any
        /// error back into the event arguments for the child to read.
        /// </summary>
        private void EmbeddedInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            args.Result = this.ProcessInstance.RequestCommand(args.Command, out var error);
            args.Error = error;
        }

        /// <summary>
        /// Returns the metadata defined for the embedded campaign block.
        /// </summary>
        public MetaItems GetMetaDataList()
        {
            try
            {
                var campaignParent = (DataflowTemplate)ProcessBlock.Process;
                // These casts throw for other types; a null Process passes the cast as null and
                // yields an empty metadata list.
                if (campaignParent == null)
                {
                    return new MetaItems();
                }

                // Check if there are any command overrides for this campaign.
                // We are looking for anything that matches the sample name, since that is the only thing that can be linked when passing a campaign pipeline into a child campaign.
                var campaignInstance = (DataflowInstance)ProcessInstance;
                var campaigneBaseBlock = (BlockEmbeddedDataflow)ProcessBlock;
                var parentCampaign = (IBlockInstanceDataflow)ParentInstanceBlock;

                // All three are needed to locate the block's input sample; if any is missing, the
                // parent metadata is returned without overrides.
                if (parentCampaign != null && campaigneBaseBlock != null && campaignInstance != null)
                {
                    var inputBlock = (IBlockDataflow)parentCampaign.ProcessBlock;
                    var blockInput = campaigneBaseBlock.BlockInput;
                    // A block with no explicit input falls back to the first output of the parent
                    // block's definition; if that block has no outputs, the plain parent metadata
                    // is returned.
                    if (blockInput == null)
                    {
                        if (inputBlock == null || inputBlock.BlockOutputs.Count == 0)
                        {
                            return campaignParent.MetaData;
                        }

                        blockInput = inputBlock.BlockOutputs.First();
                    }

                    // The input is replaced by the node with that sample name in the instance's
                    // sample tree; when none is found, no overrides are gathered.
                    blockInput = campaignInstance.SampleTreeTopNode.FindChildNode(blockInput.SampleName);

                    //sample name lookup.
                    var newTandCValues = new MetaItems();
                    if (blockInput != null)
                    {
                        blockInput.CumulateMetaOverrides(ref newTandCValues);
                    }

                    // Whatever the node gathered is layered over the parent's metadata, and the
                    // result of AddOverrides is returned.
                    return campaignParent.MetaData.AddOverrides(newTandCValues);
                }

                return campaignParent.MetaData;
            }
            catch (Exception outerEx)
            {
                LoggerHelper.HandleException(outerEx, "Business Error");
                throw;
            }
        }
    }
}

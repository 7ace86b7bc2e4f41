/*
 * Runs the cell-list step of a dataflow. It copies the incoming rows into a data sampler table,
 * then writes a cell code into the definition's sample-name column by generating one update per
 * cell-list row, in row order. When the cell list takes its dimensions from another dataflow,
 * Execute first builds, filters and plays an embedded audience instance and joins its contact
 * table (and metadata table) into the sample. Filters held in other databases are imported in
 * parallel through aux filter contexts before sampling. Columns added only to evaluate cell
 * criteria are recorded in FieldNames, so GetOutputAttributeGroup can hide them from downstream
 * blocks.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// Block instance for a cell list: Execute assigns cell codes to the sampled rows, and
/// GetOutputAttributeGroup describes the resulting table to the blocks that follow.
/// </summary>
public class BlockInstanceCellList : BlockInstanceDataflowBase
{
    /// <summary>
    /// Database column names added to the sample only to evaluate cell dimensions (flag attributes
    /// and the output name dimension). GetOutputAttributeGroup removes them from the published
    /// group. Execute appends to this list and does not clear it first.
    /// </summary>
    private List<string> _FieldNames;

    /// <summary>
    /// Both constructors start FieldNames empty. The property setter can still replace it with
    /// null, and Execute and GetOutputAttributeGroup both tolerate that.
    /// </summary>
    public BlockInstanceCellList()
        : base()
    {
        _FieldNames = new List<string>();
    }

    public BlockInstanceCellList(BlockCellList block, DataflowInstance dataflowInstance)
        : base(block, dataflowInstance)
    {
        _FieldNames = new List<string>();
    }

    /// <summary>
    /// Serialized with the instance, so the temporary-field list is kept with it. The setter does
    /// nothing when given the same list reference; otherwise it stores the value as given, null
    /// included.
    /// </summary>
    [SerializorProperty("fN")]
    public List<string> FieldNames
    {
        get
        {
            return _FieldNames;
        }
        set
        {
            if (_FieldNames == value)
            {
                return;
            }

            _FieldNames = value;
        }
    }

    /// <summary>
    /// Builds the attribute group from the data sampler's table with the resolution key as primary
    /// key, adds the sample-name column in memory if it is missing, and drops every attribute whose
    /// database column is listed in FieldNames. Example: after Execute adds a flag column and
    /// OutputNameDimension, both vanish from the returned group, while the sample-name column
    /// stays.
    /// </summary>
    public override AttributeGroup GetOutputAttributeGroup()
    {
        // The result is discarded; this cast only throws InvalidCastException when the block's
        // process is of some other type.
        _ = (DataflowTemplate)ProcessBlock.Process;
        DataflowTemplate template = (DataflowTemplate)ProcessInstance.Process;

        DatabaseTable table = DataSampler.GetDatabaseTable(ProcessInstance.QueryGenerator);
        table.PrimaryKey = ResolutionKey;

        // Adds the column only to the in-memory description, with no SQL, so the cell code column
        // always appears in the returned group.
        if (table.GetColumn(template.OutputDefinition.SampleNameField) == null)
        {
            table.AddColumn(template.OutputDefinition.SampleNameField, ColumnDataType.String, 0);
        }
        AttributeGroup group = table.GetAsAttributeGroup(ResolutionKey);

        // remove field names that are temporary
        if (_FieldNames != null)
        {
            foreach (string fieldName in _FieldNames)
            {
                // Lookup is by database column name but removal is by attribute name. A listed
                // column that is not in the group is skipped.
                var found = group.GetAttributeonDatabaseColumnName(fieldName);
                if (found != null)
                {
                    group.Remove(found.Name!);
                }
            }
        }

        return group;
    }

    /// <summary>
    /// True only when the cell list takes its dimensions from an input dataflow that is
    /// embedded-audience only. In that case Execute joins the embedded contact table to the
    /// sampler's table itself.
    /// </summary>
    protected override bool HasBlockLevelCrossResolutionJoin
    {
        get
        {
            var cellList = (ProcessBlock as BlockCellList)!;
            var template = cellList.CellTemplate;
            if (template != null && template.HasDataflowDimensions && template.InputDataflow != null && template.InputDataflow.IsEmbeddedAudienceOnly)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Works in a fixed order: prepare the cell list, play any embedded audience, import
    /// aux-database filters, add flag attributes and joins, sample the input into a table, build
    /// and run the cell-code queries, index the table, then add waterfall stats and clear embedded
    /// data. Waterfall and cleanup errors are logged and swallowed. A paused embedded audience
    /// pauses this block and returns early.
    /// </summary>
    protected override void Execute()
    {
        CommandInvokerContext? invokerContext = null;
        try
        {
            this.LogCurrentActivity("Preparing to update cell codes", true);

            // Execute expects a DataflowInstance and a BlockCellList; both casts use
            // null-forgiving operators.
            var instance = this.ProcessInstance as DataflowInstance;
            var dataflowTemplate = instance!.DataflowTemplate;
            var block = this.ProcessBlock as BlockCellList;
            var queryGenerator = instance.QueryGenerator;
            var cellList = block!.CellTemplate;

            // If dimensions are coming from a dataflow, work on a copy of the cell list that keeps the original cell IDs.
            if (cellList.HasDataflowDimensions && cellList.InputDataflow != null)
            {
                // Each original cell's ID is stored in ContinuityID before the deep copy, so the
                // copy's cells can be given the same IDs afterwards. Block outputs are later
                // matched to rows by ID, so the copy must keep them. ContinuityID is written on
                // the original cells as well.
                foreach (var cellCode in cellList.Cells)
                {
                    cellCode.ContinuityID = cellCode.ID;
                }

                var nonCyclicCellList = (CellListTemplate)(cellList.CopySerializorObject(true, true) as SerializorBase)!;
                foreach (var cellCode in nonCyclicCellList.Cells)
                {
                    if (cellCode.ContinuityID != null)
                    {
                        cellCode.ID = cellCode.ContinuityID.Value;
                    }
                }

                // From here on cellList is the copy, so dimension filters replaced after the aux
                // import change only the copy.
                cellList = nonCyclicCellList;
            }

            IBlockInstanceDataflow? dataflowBlockInstance = (IBlockInstanceDataflow?)this.ParentInstanceBlock;

            // Set only when the dimensions come from a dataflow; they are reused after sampling
            // for joins, attributes and cleanup.
            DataflowInstance? embeddedToExecute = null;
            TableJoinSimple? tableLinkJoin = null;
            TableJoinSimple? tableMetadataJoin = null;
            TableJoinMultiple? multipleTableJoin = null;
            DatabaseTable? embeddedDocumentDefinitionDBTable = null;

            // Taken here and released by the outer finally whenever it is not null.
            invokerContext = this.ProcessInstance.GetCommandInvokerContext();
            DataflowTemplate? template = null;
            DataflowTemplateDefinition? definition = null;

            // if we're using dataflow inputs, we need to resolve how to get that output
            // using the embedded audience
            if (cellList.HasDataflowDimensions && cellList.InputDataflow != null)
            {
                // make a copy so we don't mess it up
                template = (DataflowTemplate)(cellList.InputDataflow.CopySerializorObject(true, true) as SerializorBase)!;
                // The copied template is given the input dataflow's own output definition object.
                // definition tracks it and is reassigned if a sandbox definition is substituted.
                template.OutputDefinition = cellList.InputDataflow.OutputDefinition;
                definition = cellList.InputDataflow.OutputDefinition;

                LogCurrentActivity("Preparing to start embedded audience");
                // The copy's waterfall settings are saved and then forced so that neither prod nor
                // test waterfalls are required for the embedded run. They are put back on the copy
                // only after Play returns normally.
                var overrideWaterfallSettings = template.OverrideDefinitionWaterfallSettings;
                var waterfallsRequired = template.AreWaterfallsRequired_Prod;
                var waterfallsRequired_Test = template.AreWaterfallsRequired_Test;
                template.OverrideDefinitionWaterfallSettings = true;
                template.AreWaterfallsRequired_Prod = false;
                template.AreWaterfallsRequired_Test = false;

                AttributeGroup? parentOutputFields = null;
                // Parent output fields supply the resolution level for the process filter and,
                // later, the default table the contact table is joined to. With no parent dataflow
                // block, they come from the campaign field list.
                if (dataflowBlockInstance == null)
                {
                    parentOutputFields = instance!.GetCampaignFieldList();
                }
                else
                {
                    parentOutputFields = dataflowBlockInstance.GetOutputAttributeGroup();
                }

                if (!template.IsEmbeddedAudienceOnly)
                {
                    // For a sandboxed instance whose definition offer table name does not already
                    // end with "SandBox", a sandbox variant replaces the definition on the
                    // template and in definition.
                    if (instance!.IsSandBox && !definition.OfferTableName.EndsWith("SandBox"))
                    {
                        template.OutputDefinition = CampaignOutputHelper.GetSandBoxDefinition(queryGenerator, definition);
                        definition = template.OutputDefinition;
                    }

                    // A new instance of the copied template gets an instance ID from the next
                    // seed, this run's connection details and this run's output writer.
                    embeddedToExecute = (DataflowInstance)template.GetInstance();
                    embeddedToExecute.InstanceID = CampaignOutputHelper.GetNextSeed(this.ProcessInstance.ConnectionStrings);
                    embeddedToExecute.Initialise(instance!.ConnectionDetails);
                    embeddedToExecute.OutputWriter = instance.OutputWriter;

                    // With a parent block, the process filter at the parent's resolution level
                    // combines the parent's output filter with this block's exclusion and
                    // inclusion filters, each added only when not null.
                    if (dataflowBlockInstance != null)
                    {
                        // add the principle filter
                        SelectionRule processFilter = new SelectionRule("Process Filter", parentOutputFields.ResolutionLevel);
                        SelectionRule? outputFilter = dataflowBlockInstance.GetOutputFilter();
                        if (outputFilter != null)
                        {
                            processFilter.AddCriteria(outputFilter);
                        }
                        SelectionRule? exclusions = GetExclusionFilter(parentOutputFields.ResolutionLevel);
                        if (exclusions != null) // for exist/not exist filters
                        {
                            processFilter.AddCriteria(exclusions);
                        }
                        SelectionRule? inclusions = GetInclusionFilter(parentOutputFields.ResolutionLevel);
                        if (inclusions != null) // for exist/not exist filters
                        {
                            processFilter.AddCriteria(inclusions);
                        }
                        embeddedToExecute.ParentProcessFilter = processFilter;
                    }
                }
                else
                {
                    // Embedded-audience-only template: no new instance ID is set here, and how it
                    // is connected depends on whether it shares this dataflow's audience database.
                    var embeddedDefinition = template;
                    var embeddedDefDefinition = embeddedDefinition.OutputDefinition;

                    embeddedToExecute = (DataflowInstance)template.GetInstance();
                    if (dataflowTemplate.AudienceDatabaseID == embeddedDefinition.AudienceDatabaseID)
                    {
                        embeddedToExecute.Initialise(instance!.ConnectionDetails);

                        // determine if we need to do a join
                        if (!dataflowTemplate.SourceTable!.TableName.Equals(embeddedDefinition.SourceTable!.TableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Different source tables in the same database need a configured join.
                            // Without one, the run stops with a user exception naming both tables.
                            if (!instance!.QueryGenerator.JoinList.JoinExists(dataflowTemplate.AudienceDatabaseID, dataflowTemplate.SourceTable!.TableName!, embeddedDefinition.SourceTable!.TableName!))
                            {
                                throw DataflowUserException.NoJoinFoundBetween(dataflowTemplate.SourceTable!.TableName, embeddedDefinition.SourceTable!.TableName);
                            }
                        }
                        else
                        {
                            // Add a key field to the attribute group, if required
                            if (!embeddedDefDefinition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(dataflowTemplate.DefaultResolutionLevel!.ResolutionKey!.ColumnName)).Any())
                            {
                                // For the same source table, the embedded definition's key
                                // attributes must include this dataflow's resolution key column,
                                // so its output can be joined back on it. The column is added
                                // once, matched by database column name.
                                embeddedDefDefinition.KeyAttributes.Add(new AttributeColumn(dataflowTemplate.DefaultResolutionLevel.ResolutionKey));
                            }
                        }

                        if (dataflowBlockInstance != null)
                        {
                            // add the principle filter
                            SelectionRule processFilter = new SelectionRule("Process Filter", embeddedDefinition.OutputDefinition!.ResolutionLevel);
                            // This process filter uses the embedded definition's resolution level
                            // and carries only the parent's output filter, without the exclusion
                            // and inclusion filters used in the other branch.
                            SelectionRule? outputFilter = dataflowBlockInstance.GetOutputFilter();
                            if (outputFilter != null)
                            {
                                processFilter.AddCriteria(outputFilter);
                            }
                            embeddedToExecute.ParentProcessFilter = processFilter;

                            // When the output filter is based on a table other than this
                            // dataflow's source table, the configured join is re-pointed by
                            // swapping in the filter's table. It is then added to the embedded
                            // instance's query generator as a temporary join.
                            if (outputFilter != null && !dataflowTemplate.SourceTable!.TableName.Equals(outputFilter.ResolutionLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                ITableJoin join = instance!.QueryGenerator.JoinList.GetJoin(dataflowTemplate.AudienceDatabaseID, dataflowTemplate.SourceTable!.TableName, embeddedDefinition.SourceTable!.TableName);
                                join = join.SwapTables(dataflowTemplate.SourceTable, outputFilter.ResolutionLevel.DefaultTable);
                                embeddedToExecute.QueryGenerator.AddTemporaryJoin(join);
                            }
                        }
                    }
                    else
                    {
                        // For a different audience database, a cross-database join must be
                        // configured; otherwise a user exception names both tables.
                        if (!instance!.QueryGenerator.JoinList.JoinExists(dataflowTemplate.AudienceDatabaseID, dataflowTemplate.SourceTable!.TableName, embeddedDefinition.AudienceDatabaseID, embeddedDefinition.SourceTable!.TableName!))
                        {
                            throw DataflowUserException.NoCrossDatabaseJoinFoundBetween(dataflowTemplate.SourceTable!.TableName, embeddedDefinition.SourceTable!.TableName);
                        }
                        ITableJoin join = instance!.QueryGenerator.JoinList.GetJoin(dataflowTemplate.AudienceDatabaseID, dataflowTemplate.SourceTable!.TableName, embeddedDefinition.AudienceDatabaseID, embeddedDefinition.SourceTable!.TableName!);
                        // Finds the single-pair join that touches the embedded source table. This
                        // is the join itself if it is simple; otherwise it is the first member of
                        // a multiple join whose Table1 or Table2 is that table, compared
                        // case-insensitively. If none matches, no key attributes are added.
                        TableJoinSimple? joinSimple = null;
                        if (join is TableJoinSimple simple)
                        {
                            joinSimple = simple;
                        }
                        else if (join is TableJoinMultiple multiple)
                        {
                            foreach (var join1 in multiple.TableJoinList)
                            {
                                if (join1.Table1 != null && embeddedDefinition.SourceTable!.TableName!.Equals(join1.Table1.TableName, StringComparison.InvariantCultureIgnoreCase) ||
                                    join1.Table2 != null && embeddedDefinition.SourceTable!.TableName!.Equals(join1.Table2.TableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    joinSimple = join1;
                                    break;
                                }
                            }
                        }

                        if (joinSimple != null)
                        {
                            // The embedded side's join key columns are added to the embedded
                            // definition's key attributes so its output carries what the
                            // cross-database join needs. JoinKey1 is used when the embedded table
                            // is Table1 and JoinKey2 when it is Table2, each added once by column
                            // name.
                            if (joinSimple.Table1 != null && embeddedDefinition.SourceTable!.TableName!.Equals(joinSimple.Table1.TableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                foreach (var item in joinSimple.JoinKeyPairs)
                                {
                                    if (!embeddedDefDefinition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(item.JoinKey1.ColumnName)).Any())
                                    {
                                        embeddedDefDefinition.KeyAttributes.Add(new AttributeColumn(item.JoinKey1));
                                    }
                                }
                            }
                            else if (joinSimple.Table2 != null && embeddedDefinition.SourceTable!.TableName!.Equals(joinSimple.Table2.TableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                foreach (var item in joinSimple.JoinKeyPairs)
                                {
                                    if (!embeddedDefDefinition.KeyAttributes.Where(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(item.JoinKey2.ColumnName)).Any())
                                    {
                                        embeddedDefDefinition.KeyAttributes.Add(new AttributeColumn(item.JoinKey2));
                                    }
                                }
                            }
                        }

                        // The embedded instance connects to its own audience database through a
                        // clone of this process's connection context for that database. It shares
                        // this instance's trace log and tags its SQL with an embedded audience
                        // context.
                        embeddedToExecute.Initialise(DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                            instance!.ConnectionStrings.ClientID,
                            embeddedDefinition.AudienceDatabaseID,
                            false,
                            this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(embeddedDefinition.AudienceDatabaseID)!));
                        embeddedToExecute.MainDatabase.TraceLog = instance.MainDatabase.TraceLog;
                        embeddedToExecute.MainDatabase.Context = "Embedded audience";

                        // The parent's aux output filters for the embedded database are imported
                        // through an aux filter context, passing only SelectionRule filters. The
                        // resulting rule becomes the embedded run's process filter. With no
                        // filters, no process filter is set.
                        if (dataflowBlockInstance != null)
                        {
                            List<IDatabaseRule> filters = new List<IDatabaseRule>();
                            dataflowBlockInstance.AddAllCollectionAuxilliaryOutputFilters(filters, embeddedDefinition.AudienceDatabaseID, block.BlockInput!);
                            if (filters.Any())
                            {
                                var auxContext = AuxFilterImportContext.GetContextForSelectionRules(
                                    instance!.ConnectionStrings,
                                    instance!.DatabaseObjects,
                                    embeddedToExecute!.DatabaseObjects,
                                    new SelectionRule(String.Empty, embeddedDefinition.OutputDefinition!.ResolutionLevel),
                                    this.PrimaryOrResolutionKey,
                                    filters.Where(f => f is SelectionRule).Select(f => f as SelectionRule).ToList()!,
                                    invokerContext,
                                    null);
                                embeddedToExecute.ParentProcessFilter = auxContext.Rule;
                            }
                        }
                    } // end embedded defintion/data block different to this definition's block

                }

                LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.EmbeddedAudienceLog, template.Name));
                // Command requests raised by the embedded run are answered by this block's process
                // instance. The handler is removed in finally even if Play throws; removal works
                // with a new delegate because delegates compare equal on target and method.
                embeddedToExecute.OnCommandRequest += new WorkflowCommandHandler(EmbeddedInstance_OnCommandRequest);
                try
                {
                    embeddedToExecute.Play();
                }
                finally
                {
                    embeddedToExecute.OnCommandRequest -= new WorkflowCommandHandler(EmbeddedInstance_OnCommandRequest);
                }

                template.OverrideDefinitionWaterfallSettings = overrideWaterfallSettings;
                template.AreWaterfallsRequired_Prod = waterfallsRequired;
                template.AreWaterfallsRequired_Test = waterfallsRequired_Test;

                if (Log != null)
                {
                    // The embedded run's log is put at the front of this block's log and, when
                    // present, the process log. Each insert is made under a lock on that log
                    // object, and both are skipped when this block has no log.
                    lock (this.Log)
                    {
                        Log.Insert(0, embeddedToExecute.CurrentLog);
                    }
                    if (this.ProcessInstance.Log != null)
                    {
                        lock (this.ProcessInstance.Log)
                        {
                            this.ProcessInstance.Log.Insert(0, embeddedToExecute.CurrentLog);
                        }
                    }
                }
                LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.EndOfEmbeddedAudienceLogWithFormat, template.Name));

                // if the process being executed has paused, then we should also report as paused
                if (embeddedToExecute.CurrentState == ProcessState.Paused)
                {
                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.EmbeddedAudienceHasBeenPausedWithFormat, template.Name));
                    this.CurrentState = ProcessState.Paused;
                    this.ProcessInstance.CurrentState = ProcessState.Paused;
                    return;
                }

                // if the process being executed has failed, then we should fail
                if (embeddedToExecute.CurrentState == ProcessState.Failed)
                {
                    // A failed embedded run logs its error message, when there is one, and stops
                    // this block with an exception naming the template.
                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.EmbeddedAudienceHasFailedWithFormat, template.Name));
                    if (embeddedToExecute.Error != null)
                    {
                        LogCurrentActivity(embeddedToExecute.Error.Message);
                    }
                    throw DataflowException.EmbeddedAudienceHasFailed(template.Name);
                }

                // SQL issued from here on is logged under this block's sub-type name.
                SetSQLLoggingContext(ProcessBlock.SubTypeName);

                if (!template.IsEmbeddedAudienceOnly)
                {
                    // Three joins are built for later attributes. The first links the contact
                    // table to the parent's default table on this dataflow's resolution key
                    // column. The second links the contact table to the definition's metadata
                    // table on SampleIDField. A multiple join chains both. Only the contact
                    // table's key column is checked; if it is missing, a user exception names the
                    // definition.
                    var contactTable = embeddedToExecute.ContactTable;
                    embeddedDocumentDefinitionDBTable = definition!.MetaDataTable;
                    var tableJoined = parentOutputFields.ResolutionLevel.DefaultTable;

                    var columnContacts = contactTable.GetColumn(dataflowTemplate.OutputDefinition!.ResolutionLevel.ResolutionKey.ColumnName);
                    var columnJoined = tableJoined.GetColumn(dataflowTemplate.OutputDefinition!.ResolutionLevel.ResolutionKey.ColumnName);

                    var columnDocContacts = contactTable.GetColumn(definition.SampleIDField!);
                    var columnDoc = embeddedDocumentDefinitionDBTable.GetColumn(definition.SampleIDField!);

                    if (columnContacts == null)
                    {
                        throw DataflowUserException.ResolutionKeyWasNotFoundInAudienceDefinition(dataflowTemplate.OutputDefinition!.ResolutionLevel.ResolutionKey.ColumnName, definition);
                    }
                    tableLinkJoin = new TableJoinSimple(contactTable, tableJoined);
                    tableLinkJoin.AddJoinKeyPair(columnContacts, columnJoined);

                    tableMetadataJoin = new TableJoinSimple(contactTable, embeddedDocumentDefinitionDBTable);
                    tableMetadataJoin.AddJoinKeyPair(columnDocContacts, columnDoc);

                    multipleTableJoin = new TableJoinMultiple(tableJoined, embeddedDocumentDefinitionDBTable);
                    multipleTableJoin.AddTableJoin(tableLinkJoin);
                    multipleTableJoin.AddTableJoin(tableMetadataJoin);
                }
            }

            // The data sampler that will copy this block's input. FieldNames is reset to an empty
            // list if it had been set to null.
            this.DataSampler = this.GetDataSamplerBase();
            if (_FieldNames == null)
            {
                _FieldNames = new List<string>();
            }

            // Cross credit database support. Cache the loaded aux tables to be used later.
            Dictionary<Guid, DatabaseAdapterObjects> auxConnectionDetails = new Dictionary<Guid, DatabaseAdapterObjects>();
            // Holds one import context per cross-database filter dimension, each tagged with its
            // dimension so results can be matched back after the parallel run. tidyUpOrQueries
            // collects clean-up queries from the contexts; they run ahead of the cell-code
            // queries.
            List<AuxFilterImportContext> filterContexts = new List<AuxFilterImportContext>();
            IBlockInstanceDataflow? dataflow = this.ParentInstanceBlock as IBlockInstanceDataflow;
            List<string> tidyUpOrQueries = new List<string>();

            // Main criteria
            foreach (var condition in cellList.Dimensions)
            {
                // Only filter dimensions whose filter has a database collection ID are considered
                // here; other dimension types are skipped by this loop.
                if (condition is CellCodeDimensionFilter cellFilter)
                {
                    if (cellFilter.Filter != null && cellFilter.Filter.DatabaseCollectionID != null)
                    {
                        // SQL rules without a database or on this block's database are handled by the data sampler itself.
                        if (cellFilter.Filter.IsSQLRule && (cellFilter.Filter.DatabaseID == null || (cellFilter.Filter.DatabaseID!.Value == block.BlockDatabaseCollectionID)))
                        {
                            continue;
                        }

                        // get aux database connection details (cache if necessary)
                        DatabaseAdapterObjects? auxDatabase = null;
                        // Aux database objects are cached per database ID, so several filters on
                        // one database share one object. DatabaseID is read with .Value, so any
                        // filter reaching this point must have a database ID.
                        if (auxConnectionDetails.ContainsKey(cellFilter.Filter.DatabaseID!.Value))
                        {
                            auxDatabase = auxConnectionDetails[cellFilter.Filter.DatabaseID!.Value];
                        }
                        else
                        {
                            auxDatabase = DatabaseAdapterFactory.CreateDatabaseObjects(
                                this.ProcessInstance!.ConnectionStrings,
                                0,
                                cellFilter.Filter.DatabaseID!.Value,
                                false,
                                this.ProcessInstance?.DatabaseObjects?.ConnectionContext?.Clone(cellFilter.Filter.DatabaseID));
                            auxConnectionDetails.Add(cellFilter.Filter.DatabaseID!.Value, auxDatabase);
                        }

                        // add any additional filters for auxilliary data
                        List<IDatabaseRule> auxCollectionRules = new List<IDatabaseRule>();
                        // Extra filters the parent block applies to this collection are gathered
                        // so the aux import is restricted in the same way. With no parent dataflow
                        // block, the list stays empty.
                        if (dataflow != null)
                        {
                            dataflow.AddAllCollectionAuxilliaryOutputFilters(auxCollectionRules, cellFilter.Filter.DatabaseCollectionID!.Value, block.BlockInput!);
                        }

                        // SQL rules get a selection-rule context fed with the SelectionRule
                        // extras. A document database decision is put first in the rule list, and
                        // only DocumentDatabaseDecision entries go into a combined NoSQL context.
                        // A filter of neither kind adds no context.
                        if (cellFilter.Filter.IsSQLRule)
                        {
                            filterContexts.Add(AuxFilterImportContext.GetContextForSelectionRules(
                                this.ProcessInstance!.ConnectionStrings,
                                this.ProcessInstance!.DatabaseObjects,
                                auxDatabase,
                                cellFilter.Filter.GetSelectionRule(),
                                this.PrimaryOrResolutionKey,
                                auxCollectionRules.Where(f => f is SelectionRule).Select(f => f as SelectionRule).ToList()!,
                                invokerContext,
                                condition));
                        }
                        else if (cellFilter.Filter is DocumentDatabaseDecision)
                        {
                            auxCollectionRules.Insert(0, cellFilter.Filter as DocumentDatabaseDecision);
                            filterContexts.Add(AuxFilterImportContext.CombinedNoSqlRules(
                                this.ProcessInstance!.ConnectionStrings,
                                this.ProcessInstance!.DatabaseObjects,
                                auxDatabase,
                                auxCollectionRules.Where(f => f is DocumentDatabaseDecision).Select(f => f as DocumentDatabaseDecision).ToList()!,
                                this.PrimaryOrResolutionKey,
                                invokerContext,
                                condition));
                        }
                    }
                }
            }

            // Execute any aux import contexts.
            if (filterContexts.Any())
            {
                // All contexts are initialised one after another before any fetch starts. Each
                // fetch then runs as its own thread-pool task, and the method waits for all of
                // them.
                List<System.Threading.Tasks.Task<AuxFilterImportContext>> importTasks = new List<System.Threading.Tasks.Task<AuxFilterImportContext>>();
                foreach (var filterContext in filterContexts)
                {
                    filterContext.Initialize(1000);
                }
                foreach (var filterContext in filterContexts)
                {
                    importTasks.Add(System.Threading.Tasks.Task.Run(
                        () => ExecuteRuleKeyFetch(filterContext)));
                }
                var tasks = importTasks.ToArray();
                System.Threading.Tasks.Task.WaitAll(tasks);
                bool hasFailure = false;
                // For each faulted task, every inner exception is logged and the run is marked
                // failed. Each completed task adds its tidy-up queries. The failure exception is
                // raised only after every task has been checked.
                foreach (var task in importTasks)
                {
                    if (task.IsFaulted)
                    {
                        if (task.Exception != null && task.Exception.InnerExceptions != null)
                        {
                            foreach (var ex in task.Exception.InnerExceptions)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                hasFailure = true;
                            }
                        }
                    }
                    else if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && task.Result != null)
                    {
                        if (task.Result.ResultFilter != null && task.Result.Tag is CellCodeDimensionFilter)
                        {
                            // Matching is by reference to the dimension object stored as the
                            // context's tag, so only the dimension that produced the context gets
                            // the imported result filter. The original filter's name is kept.
                            foreach (var cell in cellList.Dimensions.Where(s => object.ReferenceEquals(s, task.Result.Tag) && s is CellCodeDimensionFilter).Select(s => s as CellCodeDimensionFilter).ToList()!)
                            {
                                task.Result.ResultFilter.Name = cell.Filter.Name;
                                cell.Filter = task.Result.ResultFilter;
                            }
                        }
                        task.Result.AddTidyUpQueries(tidyUpOrQueries);
                    }
                }
                if (hasFailure)
                {
                    throw DataflowException.FailedToImportKeysForAuxiliaryFilters();
                }
            }

            // Check to see whether and joins are required
            bool sameTable = true;

            // If theres any criteria that require extra joins, add them to the context now.
            foreach (var condition in cellList.Dimensions)
            {
                // A filter dimension's flag attribute is added to the sampler when the sampler has
                // neither that attribute nor any flag with the same database column. Each added
                // column is recorded in FieldNames so it is hidden from the output group.
                if (condition is CellCodeDimensionFilter)
                {
                    var attr = condition.GetAttribute();
                    if (attr is AttributeFlag flagAttribute && !this.DataSampler.Attributes.ContainsAtrribute(attr, queryGenerator, true))
                    {
                        if ((this.DataSampler.Attributes.Attributes?.Any(a =>
                        {
                            var attributeFlag = a as AttributeFlag;
                            return attributeFlag != null && attributeFlag.DatabaseColumnName == flagAttribute.DatabaseColumnName;
                        }) ?? false) == false)
                        {
                            // When the sampler's default table differs from the dataflow's, a SQL
                            // flag rule based on another table is wrapped in a new rule at the
                            // dataflow's default resolution level. sameTable is cleared so a join
                            // on the resolution key can be added below.
                            if (this.DataSampler.Attributes.ResolutionLevel.DefaultTable.TableName != dataflowTemplate.DefaultResolutionLevel.DefaultTable.TableName)
                            {
                                if ((flagAttribute.FlagRule?.IsSQLRule ?? false) &&
                                    ((SelectionRule)flagAttribute.FlagRule).DatabaseTable.TableName != dataflowTemplate.DefaultResolutionLevel.DefaultTable.TableName)
                                {
                                    var rule = flagAttribute.FlagRule.GetSelectionRule();
                                    if (rule.DatabaseTable.TableName != dataflowTemplate.DefaultResolutionLevel.DefaultTable.TableName)
                                    {
                                        SelectionRule copy = new SelectionRule(flagAttribute.FlagRule.Name!, dataflowTemplate.DefaultResolutionLevel);
                                        copy.Add(rule);
                                        flagAttribute.FlagRule = copy;
                                    }
                                }

                                sameTable = false;
                            }

                            this.DataSampler.Attributes.Add(flagAttribute);

                            _FieldNames.Add(flagAttribute.DatabaseColumnName!);
                        }
                    }
                }
            }

            // see if we need to do cross resolution joins on the initial attributes
            if (sameTable == false && queryGenerator.JoinList.JoinExists(dataflowTemplate.DefaultResolutionLevel.DefaultTable.TableName, this.DataSampler.Attributes.ResolutionLevel.DefaultTable.TableName) == false)
            {
                // Generate a temporary join.
                var resColName = dataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName;
                // Joins the dataflow's default table to the sampler's default table on the
                // resolution key column, matched by name, and both tables must have it. This runs
                // only when flags from another table were added and no configured join exists.
                var dfTable = dataflowTemplate.DefaultResolutionLevel.DefaultTable;
                var alTable = this.DataSampler.Attributes.ResolutionLevel.DefaultTable;
                var dfCol = dfTable.GetColumn(resColName);
                var alCol = alTable.GetColumn(resColName);
                if (dfCol == null)
                {
                    throw new DataflowException($"Resolution key column {resColName} was not found on {dfTable.TableName} when joining it to {alTable.TableName} for the cell list");
                }
                if (alCol == null)
                {
                    throw new DataflowException($"Resolution key column {resColName} was not found on {alTable.TableName} when joining it to {dfTable.TableName} for the cell list");
                }
                queryGenerator.AddTemporaryJoin(dfTable, dfCol, alTable, alCol);
            }

            // Cell condition DataSampler
            this.DataSampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;
            this.DataSampler.AddUniqueID = false;
            this.DataSampler.SamplingRule = eSamplingRule.NoSampling;

            if (cellList.HasDataflowDimensions && template != null)
            {
                // For an embedded-only input, the embedded contact table is joined into the
                // sample. Across databases or source tables this uses the configured join
                // re-pointed at the contact table; otherwise it joins directly on the resolution
                // key.
                if (template.IsEmbeddedAudienceOnly)
                {
                    // Cross database joins
                    if (dataflowTemplate.AudienceDatabaseID != template.AudienceDatabaseID ||
                        dataflowTemplate.SourceTable!.TableName != template.SourceTable!.TableName)
                    {
                        ITableJoin join = instance!.QueryGenerator.JoinList.GetJoin(dataflowTemplate.AudienceDatabaseID, dataflowTemplate.SourceTable!.TableName, template.AudienceDatabaseID, template.SourceTable!.TableName);
                        // The template source side of the join is swapped for the embedded contact
                        // table. If the sampler uses a table other than the dataflow's source
                        // table, the join is also added once as it is and then re-pointed from the
                        // source table to the sampler's table.
                        join = join.SwapTables(template.SourceTable, embeddedToExecute!.ContactTable);

                        if (!this.DataSampler.Attributes.ResolutionLevel.DefaultTable.TableName.Equals(dataflowTemplate.SourceTable.TableName))
                        {
                            instance!.QueryGenerator.AddTemporaryJoin(join);
                            join = join.SwapTables(dataflowTemplate.SourceTable, this.DataSampler.Attributes.ResolutionLevel.DefaultTable);
                        }

                        // Add an additional join for crossing tables.
                        if (join is TableJoinMultiple multiFinalJoin)
                        {
                            // Each member of a multiple join is added as a temporary join, unless
                            // the join list already has one between those two tables, before the
                            // whole join is added.
                            foreach (var finalJoin in multiFinalJoin.TableJoinList)
                            {
                                if (!instance.QueryGenerator.JoinList.JoinExists(
                                    finalJoin.Table1!.DatabaseID,
                                    finalJoin.Table1.TableName!,
                                    finalJoin.Table2!.DatabaseID,
                                    finalJoin.Table2.TableName!))
                                {
                                    instance.QueryGenerator.AddTemporaryJoin(finalJoin);
                                }
                            }
                        }

                        instance.QueryGenerator.AddTemporaryJoin(join);
                    }
                    else
                    {
                        // Join the embedded audience contact table to the data sampler's table on the resolution key.
                        var resColName = dataflowTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName;
                        // For the same database and source table, both the contact table and the
                        // sampler's table must have the resolution key column, which the join uses
                        // by name.
                        var embTable = embeddedToExecute!.ContactTable;
                        var alTable = this.DataSampler.Attributes.ResolutionLevel.DefaultTable;
                        var embCol = embTable.GetColumn(resColName);
                        var alCol = alTable.GetColumn(resColName);
                        if (embCol == null)
                        {
                            throw new DataflowException($"Resolution key column {resColName} was not found on the embedded audience table {embTable.TableName} when joining it to {alTable.TableName} for the cell list");
                        }
                        if (alCol == null)
                        {
                            throw new DataflowException($"Resolution key column {resColName} was not found on {alTable.TableName} when joining it to the embedded audience table {embTable.TableName} for the cell list");
                        }
                        queryGenerator.AddTemporaryJoin(embTable, embCol, alTable, alCol);
                    }
                }

                // Dataflow dimensions are exposed as sampler attributes. An output dimension reads
                // SampleNameField from the contact table through the link join. A metadata
                // dimension reads its column through the multiple join.
                foreach (var condition in cellList.Dimensions)
                {
                    if (condition is CellCodeDimensionDataflowOutput && definition != null)
                    {
                        var outputAttr = embeddedToExecute!.ContactTable.GetColumn(definition.SampleNameField!);
                        if (outputAttr == null)
                        {
                            throw DataflowException.OutputDimensionFieldNotFoundInAudienceInputTable();
                        }
                        // Added under the fixed name OutputNameDimension rather than its database
                        // name, and listed in FieldNames so it stays out of the output group.
                        AttributeColumn output = new AttributeColumn(outputAttr) { Name = "OutputNameDimension", UseDBNaming = false };
                        output.TableJoinOverride = tableLinkJoin;
                        _FieldNames.Add("OutputNameDimension");
                        this.DataSampler.Attributes.Add(output);
                        // When a default cell code will be generated and the contact table is in
                        // this dataflow's audience database, the contact table is listed among the
                        // sampler's outer join tables.
                        if (cellList.IsDefaultCellCodeGenerated && embeddedToExecute.ContactTable.DatabaseID == dataflowTemplate.AudienceDatabaseID)
                        {
                            this.DataSampler.Attributes.OuterJoinTables.Add(embeddedToExecute.ContactTable);
                        }
                    }
                    else if (condition is CellCodeDimensionMetadata)
                    {
                        IAttribute attr = condition.GetAttribute();
                        if (embeddedDocumentDefinitionDBTable != null) // for metadata, if the embedded audience has no meta data, we have no definition to swap tables over (as opposed to dimension outputs which just have a column swap)
                        {
                            attr.SwapTable(attr.DatabaseTable!, embeddedDocumentDefinitionDBTable);
                        }
                        // multipleTableJoin is set only for an input that is not embedded-only;
                        // for an embedded-only input this override is null.
                        attr.TableJoinOverride = multipleTableJoin;
                        this.DataSampler.Attributes.Add(attr);
                    }
                }
            }

            // Sampling runs through a data sampler context that loads document audience
            // definitions from the operation database. Aux import filters are set on it before
            // Execute, and its log messages reach this block while it runs.
            var context = new DataSamplerContext(
                this.ProcessInstance.ConnectionStrings,
                this.ProcessInstance!.DatabaseObjects,
                this.DataSampler,
                new DocumentAudienceDefinitionLoader(this.ProcessInstance.ConnectionStrings.OperationDatabase),
                this.PrimaryOrResolutionKey,
                invokerContext);
            try
            {
                context.OnLoggingMessage += new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
                this.SetAuxDMImportFilters(context, invokerContext);
                context.Execute();
            }
            finally
            {
                context.OnLoggingMessage -= new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
            }

            // All generated SQL is collected in order and run in one call: first the aux tidy-up
            // queries, then the column setup and the per-row cell updates, and last the default
            // code or row removal.
            List<string> queries = new List<string>();
            queries.AddRange(tidyUpOrQueries);
            var datasamplerTable = this.DataSampler.GetDatabaseTable(queryGenerator);

            // get field name
            if (datasamplerTable.GetColumn(dataflowTemplate.OutputDefinition.SampleNameField) == null)
            {
                // A missing sample-name column is added as VARCHAR(100), both by SQL and to the
                // in-memory table. An existing column is dropped and re-added, so any values
                // already in it are cleared; the in-memory table already has it.
                queryGenerator.GetQueryStrings_AddColumn(queries, queryGenerator.WriteSchema, this.DataSampler.GetDBTableName(queryGenerator), dataflowTemplate.OutputDefinition.SampleNameField, "VARCHAR(100)", false);
                datasamplerTable.AddColumn(dataflowTemplate.OutputDefinition.SampleNameField, ColumnDataType.String, 0);
            }
            else
            {
                queries.Add(queryGenerator.GetQueryString_DropColumn(queryGenerator.WriteSchema, datasamplerTable.TableName, dataflowTemplate.OutputDefinition.SampleNameField));
                queryGenerator.GetQueryStrings_AddColumn(queries, queryGenerator.WriteSchema, this.DataSampler.GetDBTableName(queryGenerator), dataflowTemplate.OutputDefinition.SampleNameField, "VARCHAR(100)", false);
            }

            // The attribute group is read from the sampled table, keyed on the sampler's
            // resolution key column. The criteria and the update target come from it, and the
            // sample-name attribute is added to the sampler's attributes if it is not already
            // there.
            AttributeGroup allAttributes = datasamplerTable.GetAsAttributeGroup(this.DataSampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName!);
            IAttribute sampleNameAttr = allAttributes.Item(dataflowTemplate.OutputDefinition.SampleNameField);

            if (!this.DataSampler.Attributes.Where(attr => attr.DatabaseColumnName == dataflowTemplate.OutputDefinition.SampleNameField).Any())
            {
                this.DataSampler.Attributes.Add(sampleNameAttr);
            }

            // Build the cell code update queries for each row, in row order.
            int truncatedCount = 0;
            // Each row's update only touches rows whose sample name is still null, so a sampled
            // row keeps the code of the first cell row that takes it. Example: a row with Region =
            // North, followed by a row with no selected values, gives the second row's code to
            // every row the first left unclaimed.
            foreach (CellCodeRow row in cellList.Cells)
            {
                // Insert SQL for calculating total volume for volume sampling.
                if (cellList.MaxVolumeCap != null)
                {
                    // With a global volume cap, each cell row is preceded by a running-total
                    // entry. The first row gets a fixed marker string. Later rows get a query of
                    // the form {RUNNING_TOTAL}SELECT <count syntax>(*) FROM table WHERE sample
                    // name IS NOT NULL, which counts rows already coded.
                    if (row == cellList.Cells.First())
                    {
                        queries.Add("//{&RUNNING_TOTAL@0}");
                    }
                    else
                    {
                        queries.Add(String.Format("{2}RUNNING_TOTAL{3}SELECT {4}(*) FROM {0} WHERE {1} IS NOT NULL",
                            datasamplerTable.FullDBName(queryGenerator),
                            queryGenerator.GetDatabaseObjectIndentifier(dataflowTemplate.OutputDefinition.SampleNameField!),
                            "{",
                            "}",
                            queryGenerator.StandardCountSyntax));
                    }
                }
                // where drives the update: the sample name must be null, and each dimension with a
                // specific value must equal it. initialTableWhere gets the same value criteria
                // without the null check.
                SelectionRule where = new SelectionRule("SCFilter", allAttributes.ResolutionLevel);
                SelectionRule initialTableWhere = new SelectionRule("SCFilter", allAttributes.ResolutionLevel);
                CriteriaList whereCriteria = new CriteriaList("List", allAttributes.ResolutionLevel);
                CriteriaList initialTableWhereCriteria = new CriteriaList("List", allAttributes.ResolutionLevel);

                where.AddCriteria(whereCriteria);
                initialTableWhere.AddCriteria(initialTableWhereCriteria);

                // do not include a source codes existing criteria in the criteria or the stats
                CriterionNullSelection nullSelectionCriteria = new CriterionNullSelection(sampleNameAttr);
                whereCriteria.Add(nullSelectionCriteria);

                foreach (var val in row.DimensionValues)
                {
                    // A dimension marked as any value, or with a null value, adds no criterion, so
                    // it does not restrict the row. The attribute is found by the dimension's
                    // database column name in the sampled table.
                    if (val.IsAnyValueSelected == false && val.Value != null)
                    {
                        CriterionAttributeComparison cellCriteria = new CriterionAttributeComparison(
                                allAttributes.GetAttributeonDatabaseColumnName(
                                    val.Dimension.GetAttribute().DatabaseColumnName!),
                                val.Value,
                                CriterionOperator.EqualTo);
                        whereCriteria.Add(cellCriteria);
                        initialTableWhereCriteria.Add(cellCriteria);
                    }
                }

                // The code is the row's override when it is overridden; otherwise it is generated
                // from the row's dimension values and order. Codes longer than 100 characters are
                // cut to fit the VARCHAR(100) column and counted for one warning after the loop.
                var colDef = row.OverrideValue;
                if (!row.IsOverridden)
                {
                    colDef = cellList.CodeGenerator.GetCellCodeInExecution(instance, row.DimensionValues.ToList(), row.Order);
                }
                if (colDef != null && colDef.Length > 100)
                {
                    colDef = colDef.Substring(0, 100);
                    truncatedCount++;
                }
                AttributeConstant colValue = new AttributeConstant(colDef);
                // The block output whose OutputID equals the row ID takes the code as its sample
                // name. This lookup is why the copied cell list keeps the original IDs.
                var blockOutput = block.BlockOutputs.Where(blk => blk.OutputID == row.ID).FirstOrDefault();
                if (blockOutput != null)
                {
                    blockOutput.SampleName = colDef;
                }

                // TakeAll without a cap is a single UPDATE that sets the code on every matching
                // row. Every other case builds a count query and a select over the sampled table,
                // both aliased a1 and using the same where, and samples from them.
                if (row.SamplingRule == eCellCodeSamplingRule.TakeAll && cellList.MaxVolumeCap == null)
                {
                    // If the row is All rows, we can simply update the column matching the definition of the condition criteria.
                    queryGenerator.GetQueryStrings_UpdateColumn(queries, datasamplerTable, dataflowTemplate.OutputDefinition.SampleNameField!, colValue, where);
                }
                else
                {
                    // For other cell sampling rules, build a sample over the rows matching this cell's criteria.
                    var sampleAllWhereQuery = queryGenerator.GetWhereQuery(
                        where,
                        "a1");
                    var countQuery = String.Format("SELECT {0}(*) FROM {1}.{2} a1 WHERE {3}",
                        queryGenerator.StandardCountSyntax,
                        queryGenerator.GetDatabaseObjectIndentifier(
                            queryGenerator.WriteSchema),
                        queryGenerator.GetDatabaseObjectIndentifier(datasamplerTable.TableName!),
                        sampleAllWhereQuery);
                    var selectQuery = String.Format("SELECT * FROM {2}.{0} a1 WHERE {1}",
                        queryGenerator.GetDatabaseObjectIndentifier(datasamplerTable.TableName!),
                        queryGenerator.GetWhereQuery(where, "a1"),
                        queryGenerator.GetDatabaseObjectIndentifier(
                            queryGenerator.WriteSchema));

                    var sampler = new DataSamplerSelect();
                    // Prioritized sampling is used only when the rule is CapOnAttributeOrder and there are order
                    // attributes. In every other case the sample is simple random.
                    if (cellList.SamplingPrioritizationRule != CellCappingPrioritizationRule.CapOnAttributeOrder || cellList.OrderAttributes == null || !cellList.OrderAttributes.Any())
                    {
                        // The sample is random unless the list caps on attribute order and has at
                        // least one order attribute; in that case those attributes order the
                        // sample.
                        sampler.SamplingRule = eSamplingRule.Random;
                    }
                    else
                    {
                        sampler.SamplingRule = eSamplingRule.CapOnAttributeOrder;
                        sampler.SamplingOrderAttributes = cellList.OrderAttributes;
                    }

                    var sampleDefinition = new SampleDefinition();
                    if (row.SamplingRule == eCellCodeSamplingRule.Percent)
                    {
                        double percent = row.PercentSample;
                        if (percent > 100d)
                        {
                            percent = 100d;
                        }

                        // Percentages of earlier rows of the same cell have already been taken, so scale to what is left.
                        double priorPercent = cellList.Cells
                            .Where(cell => cell.Order < row.Order && cell.CellKey == row.CellKey && cell.SamplingRule == eCellCodeSamplingRule.Percent)
                            .Sum(cell => cell.PercentSample);
                        // Scales the percentage because earlier percent rows of the same cell key
                        // have already coded part of the matching rows. Example: earlier rows take
                        // 30% and this row wants 20%, so 100 / (100 - 30) * 20 = 28.571% of what
                        // is left, which is 20% of the original. If earlier rows reached 100%, the
                        // row is skipped.
                        if (priorPercent >= 100d)
                        {
                            continue;
                        }
                        percent = 100d / (100d - priorPercent) * percent;
                        percent = Math.Round(percent, 3);
                        sampleDefinition.SamplePercentVolume = ePercentVolume.Percent;
                        sampleDefinition.Value = Convert.ToDouble(percent);
                    }
                    else if (row.SamplingRule == eCellCodeSamplingRule.Volume)
                    {
                        // A volume row takes a fixed count. A TakeAll row only reaches here when a
                        // cap is set; its value is null, so only the cumulative cap limits it.
                        sampleDefinition.SamplePercentVolume = ePercentVolume.Volume;
                        sampleDefinition.Value = row.VolumeSample;
                    }
                    else if (row.SamplingRule == eCellCodeSamplingRule.TakeAll)
                    {
                        sampleDefinition.SamplePercentVolume = ePercentVolume.Volume;
                        sampleDefinition.Value = null;
                    }
                    sampler.SampleDefinitions = new ObservableCollection<SampleDefinition>() { sampleDefinition };

                    // The global volume cap applies cumulatively across the rows.
                    sampler.CumulativeSamplingCappingLimit = cellList.MaxVolumeCap != null ? Convert.ToInt64(cellList.MaxVolumeCap.Value) : null;

                    // The cumulative cap is the list's MaxVolumeCap as Int64, or null when there
                    // is no cap. Of the generated sample queries, all but the last are copied to
                    // the output unchanged. The last becomes an update that writes the code onto
                    // the rows whose resolution key it selects.
                    var sampleQueries = new List<string>();
                    queryGenerator.GetDataSampleQueries_SimpleSampling(sampleQueries, selectQuery, sampler, "", new List<string>(), countQuery);

                    // Put all the initial queries into the outoput queries
                    for (int i = 0; i < sampleQueries.Count; i++)
                    {
                        if (i + 1 < sampleQueries.Count)
                        {
                            queries.Add(sampleQueries[i]);
                        }
                        else
                        {
                            // update the SampleNameField with the colValue for the keys returned by the final sample query.
                            queryGenerator.GetQueryStrings_UpdateColumnOnSelect(queries, datasamplerTable.Schema, datasamplerTable.TableName!, dataflowTemplate.OutputDefinition.SampleNameField!, colValue, sampleQueries[i], DataSampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName!);
                        }
                    }
                }
            }

            if (truncatedCount > 0)
            {
                // One warning covers every truncated code.
                this.LogCurrentActivity("*WARNING* Cell names have been truncated to 100 characters in length");
            }

            // default cell code for unmatched rows.
            if (cellList.IsDefaultCellCodeGenerated && !string.IsNullOrEmpty(cellList.DefaultCellCode))
            {
                // With a default code, every row still uncoded gets it; single quotes are doubled
                // for the SQL literal, so A'1 becomes A''1. Without one, the generator's
                // delete-rows queries are added using the not-null and null conditions on the
                // sample-name column, with alias o.
                queries.Add(string.Format("UPDATE {3}.{0} SET {1}='{2}' WHERE {1} IS NULL", queryGenerator.GetDatabaseObjectIndentifier(datasamplerTable.TableName!), queryGenerator.GetDatabaseObjectIndentifier(dataflowTemplate.OutputDefinition.SampleNameField!), cellList.DefaultCellCode.Replace("'", "''"), queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
            }
            else
            {
                this.ProcessInstance.QueryGenerator.AddDeleteRowsQueries(
                    this.ProcessInstance.QueryGenerator.WriteSchema,
                    datasamplerTable.TableName!,
                    string.Format("o.{0} IS NOT NULL", queryGenerator.GetDatabaseObjectIndentifier(dataflowTemplate.OutputDefinition.SampleNameField!)),
                    string.Format("o.{0} IS NULL", queryGenerator.GetDatabaseObjectIndentifier(dataflowTemplate.OutputDefinition.SampleNameField!)),
                    "o",
                    queries,
                    DataSampler.AddedIndexes);
            }

            // All queries run here on the main database. The table index is added only afterwards,
            // because AutoAddDataflowTableIndex is false for this block.
            this.ProcessInstance.MainDatabase.Execute(queries);

            // Apply an index to the data flow table
            AddDataflowTableIndex();

            SelectTransactions();

            // apply audience selection queries
            try
            {
                // Only when selection waterfalls are required: the base selection is restricted to
                // rows that exist in this block's output table, using the output group with its
                // temporary fields removed. Any error here is logged and does not stop the block.
                if (instance.AreSelectionWaterfallsRequired)
                {
                    SelectionRule baseDistribution = this.GetWaterfallBaseSelection("Cell List Selection");
                    AttributeGroup outputFields = GetOutputAttributeGroup();
                    AttributeExists existsAttribute = new AttributeExists(baseDistribution.DatabaseTable, "Cell list exists", outputFields.ResolutionLevel.DefaultTable);
                    SelectionRule filter = new SelectionRule("Cell list selection", outputFields.ResolutionLevel);
                    CriterionExists existsRule = new CriterionExists(existsAttribute);
                    var assoc = filter.Add(existsRule);
                    if (assoc != null && assoc.Criterion != null)
                    {
                        assoc.Criterion.Name = "Exists in criteria";
                    }
                    baseDistribution.AddCriteria(filter);
                    AddWaterfallSelection(
                        baseDistribution,
                        "Matching to the cell list selection",
                        String.Empty,
                        1,
                        "");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            // audience cleanup
            try
            {
                // Embedded audience data is cleared through the embedded instance's own database.
                // Failures here are only logged.
                if (embeddedToExecute != null)
                {
                    queries = new List<string>();
                    embeddedToExecute.ClearDataflowData(ref queries);
                    embeddedToExecute.MainDatabase.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                // don't interrupt - just log the message
                LoggerHelper.Log(String.Format("Error clearing embedded audience contact data. {0}", ex.Message), TraceEventType.Error, "Business Error");
            }

            LogCurrentActivity("Source codes updated");

        }
        catch (Exception ex)
        {
            // Any other failure is logged and rethrown unchanged. The finally releases the invoker
            // context, including after the early return for a pause.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            if (invokerContext != null)
            {
                this.ProcessInstance.ReleaseCommandInvokerContext(invokerContext);
            }
        }
    }

    /// <summary>
    /// Runs on a thread-pool task. It attaches this block's log forwarding for the duration of the
    /// fetch, executes the context with the two values given, and returns the same context so the
    /// caller can read its result filter and tidy-up queries. Exceptions are logged and rethrown,
    /// which faults the task.
    /// </summary>
    private AuxFilterImportContext ExecuteRuleKeyFetch(AuxFilterImportContext filterContext)
    {
        try
        {
            filterContext.OnLoggingMessage += new EventHandler<AuxFilterLogMessageArgs>(FilterContext_OnLoggingMessage);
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
            filterContext.OnLoggingMessage -= new EventHandler<AuxFilterLogMessageArgs>(FilterContext_OnLoggingMessage);
        }
    }

    private void FilterContext_OnLoggingMessage(object? sender, AuxFilterLogMessageArgs e)
    {
        // Forwards aux filter progress messages into this block's activity log; the calls come
        // from the import tasks.
        LogCurrentActivity(e.Message);
    }

    private void EmbeddedInstance_OnCommandRequest(object? source, WorkflowCommandArgs args)
    {
        Exception? error;
        // Passes the embedded instance's command to this block's process instance and copies back
        // both the result and any error.
        args.Result = this.ProcessInstance.RequestCommand(args.Command, out error);
        args.Error = error;
    }

    protected override bool AutoAddDataflowTableIndex
    {
        get
        {
            // Off because Execute adds the index itself once the cell-code queries have run.
            return false;
        }
    }
}

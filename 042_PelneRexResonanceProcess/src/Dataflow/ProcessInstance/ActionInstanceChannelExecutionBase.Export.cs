/*
 * Runs the export of channel data for a channel-execution action. ExportData builds an export
 * template from the channel and any offer template, then returns early if no file export is
 * needed. Otherwise it gets an expected row count from a document database or from a SQL count,
 * and wires filters, join overrides and deduplication into a DataExport. It plays that export and
 * compares the rows written with the expected count. _expectedCount and _rowCount are shared:
 * de_ExportUpdate reads _rowCount during playback. UpdateOfferHistoryContentRow queues
 * offer-history statements into a caller-owned list, and virtual hooks let subclasses adjust the
 * export.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public abstract partial class ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Appends statements to the caller's queries list rather than running them at once. It stamps
    /// the offer instance ID onto temp-table rows that match the filter. When a meta table is
    /// given, it also queues one metadata insert per asset of the instance.
    /// </summary>
    private void UpdateOfferHistoryContentRow(
        Resonance.DatabaseObjects.DatabaseTable? contentMetaTable,
        Resonance.DatabaseObjects.DatabaseTable tempTable,
        List<string> queries,
        AttributeColumn attributeCode,
        DataflowTemplate dataflow,
        Resonance.SelectionRules.SelectionRule filter,
        Interactions.Offers.DynamicContentInstance inst)
    {
        try
        {
            {
                // The criterion is added to the caller's filter object itself, so it stays on that
                // filter after the method returns. The update is limited to rows where
                // attributeCode selects null.
                var criterion = new CriterionNullSelection(attributeCode);
                filter.AddCriterion(criterion);
            }
            // The generated update statements are only appended to queries here; they run at the
            // flush below or later through the caller.
            ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumn(
                queries,
                tempTable,
                dataflow.OutputDefinition.OfferCodeField,
                new AttributeConstant(inst.InstanceID, Resonance.DatabaseObjects.ColumnDataType.Integer),
                filter,
                "NULL");

            // Without a meta table only the update is queued; asset metadata needs both a table
            // and at least one asset.
            if (contentMetaTable != null)
            {
                if (inst.Metadata?.Assets?.Any() == true)
                {
                    foreach (var asset in inst.Metadata.Assets)
                    {
                        var surfaceMetadata = new JObject();
                        // The column is looked up for each asset. If the meta table has no
                        // ResultIndex column, the index goes into the JSON metadata. If the column
                        // exists, the index is written as its own integer value further down, so
                        // it is never stored in both places.
                        var resultIndex = contentMetaTable.GetColumn("ResultIndex");
                        if (resultIndex == null)
                        {
                            surfaceMetadata.Add(new JProperty("ResultIndex", asset.ResultIndex));
                        }
                        if (asset.Metadata?.Any() == true)
                        {
                            foreach (var meta in asset.Metadata)
                            {
                                // JObject.Add throws when a property name repeats. That includes
                                // an asset metadata entry named ResultIndex when it was already
                                // added above, and the catch below logs the error and rethrows it.
                                surfaceMetadata.Add(new JProperty(meta.Name, meta.Value));
                            }
                        }

                        // One row per asset, keyed by channel execution, offer instance and offer
                        // template instance, with the metadata serialised as compact JSON.
                        var metaValues = new List<AttributeConstant>()
                        {
                            new AttributeConstant(dataflow.OutputDefinition.ChannelExecutionIDField, _ChannelExecutionID, Resonance.DatabaseObjects.ColumnDataType.Integer),
                            new AttributeConstant(dataflow.OutputDefinition.OfferCodeField, inst.InstanceID, Resonance.DatabaseObjects.ColumnDataType.Integer),
                            new AttributeConstant(dataflow.OutputDefinition.OfferTemplateInstanceField, _OfferTemplateInstanceID, Resonance.DatabaseObjects.ColumnDataType.Integer),
                            new AttributeConstant("AssetName", asset.AssetName, Resonance.DatabaseObjects.ColumnDataType.String),
                            new AttributeConstant("Metadata", surfaceMetadata.ToString(Newtonsoft.Json.Formatting.None), Resonance.DatabaseObjects.ColumnDataType.String),
                        };
                        if (resultIndex != null)
                        {
                            metaValues.Add(new AttributeConstant("ResultIndex", asset.ResultIndex, Resonance.DatabaseObjects.ColumnDataType.Integer));
                        }

                        ProcessInstance.QueryGenerator.GetQueryStrings_InsertValueRow(
                            queries,
                            contentMetaTable,
                            metaValues);
                    }
                }
            }

            // Flush threshold: with 101 queued statements the batch is executed and the list
            // cleared, while 100 stays queued. Whatever remains under the threshold is left in
            // queries for the caller to run.
            if (queries.Count > 100)
            {
                ProcessInstance.MainDatabase.Execute(queries);
                queries.Clear();
            }
        }
        catch (Exception ex)
        {
            // Logs the error and rethrows with the original stack, so the caller still sees the
            // failure.
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Forwards log messages raised by an auxiliary filter to the activity log of this action.
    /// </summary>
    private void Context_OnLoggingMessage(object sender, AuxFilterLogMessageArgs e)
    {
        LogCurrentActivity(e.Message);
    }

    /// <summary>
    /// Returns a message for the first non-filler AttributeColumn whose Column exists but has no
    /// DatabaseTable. It returns null when the template or its attribute list is null, or when no
    /// attribute matches. Attributes with a null Column are passed over.
    /// </summary>
    public static string GetDetachedExportAttributeMessage(ExportTemplate exportTemplate)
    {
        if (exportTemplate?.Attributes == null)
        {
            return null;
        }

        foreach (var exportAttribute in exportTemplate.Attributes)
        {
            if (exportAttribute.IsFiller)
            {
                continue;
            }

            if (exportAttribute.Attribute is not AttributeColumn attrColumn)
            {
                continue;
            }

            if (attrColumn.Column != null && attrColumn.Column.DatabaseTable == null)
            {
                // Uses the exported name when one is set; if ExportedAttributeName is null or
                // empty, the attribute's own Name is reported instead.
                var attrName = string.IsNullOrEmpty(exportAttribute.ExportedAttributeName)
                    ? attrColumn.Name
                    : exportAttribute.ExportedAttributeName;

                return $"Export attribute '{attrName}' (column '{attrColumn.Column.ColumnName}') has no owning table in this workflow's activation snapshot; deactivate and reactivate the workflow to rebuild it";
            }
        }

        return null;
    }

    /// <summary>
    /// Returns true when the export finished or was not required. Returns false when the expected
    /// count is zero or Play returns -1. Any failure throws after progress is marked as failed. ctx
    /// is declared outside the try so the finally block can release it.
    /// </summary>
    private bool ExportData()
    {
        CommandInvokerContext ctx = null;
        try
        {
            // This SQL logging context is cleared again in the finally block, on every exit path.
            this.SetSQLLoggingContext("Export channel data");

            var dataflowAction = (ActionChannelExecution)this.ProcessAction;
            var audience = (this.ProcessInstance as IProcessInstanceDataflow).Audience;
            var def = audience.AudienceDefinition;
            Resonance.DatabaseObjects.IDatabaseResolution res = null;
            Resonance.DatabaseObjects.TableJoin.TableJoinList queryJoinList = null;
            // Picks the resolution used for the offer content attributes. A DataflowTemplate
            // audience gives its default resolution level, and a document offer history definition
            // gives its document definition. Any other audience throws before any export work
            // starts.
            if (audience is DataflowTemplate audVal)
            {
                res = audVal.DefaultResolutionLevel;
            }
            else if (def is DocumentOfferHistoryDefinition)
            {
                res = (def as DocumentOfferHistoryDefinition).DocumentDefinition;
            }
            else
            {
                throw DataflowException.UnexpectedAudienceDefintionType();;
            }
            var channel = dataflowAction.Channel;
            if(this.ProcessInstance.QueryGenerator != null)
            {
                queryJoinList = this.ProcessInstance.QueryGenerator.JoinList;
            }
            ExportTemplate exportTemplate;
            // A test row can be injected only in a sandbox run where export is also required in
            // test mode.
            var canInjectTestRow = (this.ProcessInstance as IProcessInstanceDataflow).IsSandBox && IsExportRequiredInTestMode;

            // Without an offer template the channel gets an empty content attribute collection.
            // With one, the offer template supplies content attributes resolved against res and
            // the current query generator.
            if (dataflowAction.OfferTemplate == null)
            {
                exportTemplate = channel.GetFileExportTemplate(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    def,
                    queryJoinList,
                    new OrderedCollection<ExportAttribute>(),
                    this._attrRPContactID,
                    dataflowAction.ExecutionContext,
                    InstanceContactKey,
                    canInjectTestRow);
            }
            else
            {
                exportTemplate = channel.GetFileExportTemplate(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    def,
                    queryJoinList,
                    dataflowAction.OfferTemplate.GetContentAttributeList(res, def, this.ProcessInstance.QueryGenerator),
                    this._attrRPContactID,
                    dataflowAction.ExecutionContext,
                    InstanceContactKey,
                    canInjectTestRow);
            }

            // The template is built before these checks, so GetFileExportTemplate runs even when
            // the method returns true here without exporting anything.
            if (!channel.IsFileExportRequired)
            {
                return true;
            }

            // An enabled channel override can switch off the file export that the channel itself
            // requires.
            if (IsOverrideChannelExportSettingsEnabled && !IsFileExportRequired_ChannelOverride)
            {
                return true;
            }
            this.UpdateProgress("Export contact list", ProgressStatus.InProgress, "Preparing to extract the data", 0);

            // The order matters: export settings come first, then the file name, then (unless
            // database-only) the file path. DataExport takes the name and relative path when it is
            // constructed.
            SetExportSettings(exportTemplate);

            SetExportFileName();
            if (!IsDatabaseOnlyExport)
            {
                CreateExportFilePath(exportTemplate);
            }

            // The context is acquired only at this point, so the earlier returns leave ctx null
            // and the finally block skips releasing it.
            ctx = ProcessInstance.GetCommandInvokerContext();

            _dataExport = new DataExport(
                exportTemplate,
                this.ExportFileName,
                this.RelativeExportFilePath,
                ctx);
            _dataExport.SetOutputWriter(this.ProcessInstance.OutputWriter);

            // For document databases the join properties can't be used to get the expected count,
            // so the document count is retrieved instead.
            Resonance.DatabaseMapping.DocumentDatabase.IExecutionContext docExecutionContext = null;
            // Document database path: the offer filter is added to the execution context, and the
            // count comes from that context. An _expectedCount that is already set is kept as is.
            if (this.IsDocumentDatabase)
            {
                docExecutionContext = (this.ProcessInstance as IProcessInstanceDataflow)
                    .GetDocumentDatabaseExecutionContext();
                var filter = GetOfferFilter_DocDB();
                docExecutionContext.AddFilterRule(filter);
                if (_expectedCount == null)
                {
                    _expectedCount = docExecutionContext.GetCount();
                }
            }
            else
            {
                var audienceTemplate = audience as DataflowTemplate;
                var offerFilter = GetOfferFilter();

                // Personalised content insert attributes are built before the loop so that
                // matching export attributes can be swapped for them.
                var personalizeContentInsertAttributes = new List<IAttribute>();
                if (dataflowAction.OfferTemplate != null && dataflowAction.OfferTemplate.HasPersonalizeContentInsert)
                {
                    this.LogCurrentActivity(
                        PelneRex.Shared.Globalization.Shared.CreatingPersonalizeContentInsertAttributeForOffer
                            + " " + dataflowAction.OfferTemplate.Name, showDiagnostics: true);
                    personalizeContentInsertAttributes.AddRange(
                        dataflowAction.OfferTemplate.ProcessPersonalizeContentInsert(offerFilter, this));
                    this.LogCurrentActivity(
                        PelneRex.Shared.Globalization.Shared.CreatedPersonalizeContentInsertAttributeForOffer
                            + " " + dataflowAction.OfferTemplate.Name, showDiagnostics: true);
                }

                // Each XML attribute is expanded first. Then any export attribute whose database
                // column name matches a personalised attribute, ignoring case, is replaced by it;
                // the first match wins.
                foreach (ExportAttribute attribute in exportTemplate.Attributes)
                {
                    if (attribute.Attribute is Resonance.Attribute.AttributeXML)
                    {
                        // Expand the xml into columns and then update the selection to use the new aliased attributes
                        ProcessAttributeXML(attribute, audienceTemplate, offerFilter);
                    }
                    
                    if (personalizeContentInsertAttributes.Any())
                    {
                        foreach (var personalizeContentInsertAttribute in personalizeContentInsertAttributes)
                        {
                            if (personalizeContentInsertAttribute.DatabaseColumnName.Equals(attribute.Attribute.DatabaseColumnName,
                                StringComparison.InvariantCultureIgnoreCase))
                            {
                                attribute.Attribute = personalizeContentInsertAttribute;
                                break;
                            }
                        }
                    }
                }

                // Checked after the replacements, so it judges the final attributes. The problem
                // is both logged and thrown as a DataflowException.
                var detachedMsg = GetDetachedExportAttributeMessage(exportTemplate);
                if (detachedMsg != null)
                {
                    this.LogCurrentActivity(detachedMsg, showDiagnostics: true);
                    throw new DataflowException(detachedMsg);
                }

                // No deduplication when the sampler reports that the current joins create no
                // duplicate values, or when the channel allows duplicates. Otherwise the
                // audience's rule and priority field are used. A priority attribute also gets join
                // properties so it can be reached through the join list.
                if (!exportTemplate.DataSampler.AreDuplicateValuesCreated(this.ProcessInstance.QueryGenerator.JoinList)
                    || channel.AllowDuplicatesInFileExports)
                {
                    exportTemplate.DeduplicationRule = Resonance.DataSampler.eDeduplicationRule.NoDeduplication;
                }
                else
                {
                    exportTemplate.DeduplicationRule = audienceTemplate.DeduplicationRule;
                    exportTemplate.DeduplicationPriorityAttribute = audienceTemplate.DeduplicationPriorityField;
                    if (exportTemplate.DeduplicationPriorityAttribute != null)
                    {
                        channel.SetExportAttributeJoinProperties(
                            audienceTemplate.OutputDefinition,
                            exportTemplate.DeduplicationPriorityAttribute,
                            this.ProcessInstance.QueryGenerator.JoinList);
                    }
                }

                // Both settings come from virtual members that subclasses can change; by default
                // the temp table is not persisted.
                _dataExport.IsPersistTempTableEnabled = this.IsTempExportTablePersisted();
                _dataExport.PersistedAttributeOverrideColumns = _persistedAttributeOverrideColumns;

                // The offer history override join takes precedence. Only when it is absent is a
                // cross-resolution contact join tried. Both are keyed by the offer filter table's
                // name and are added only when JoinOverrides is not null.
                var offerHistoryOverrideJoin = GetOfferHistoryOverrideJoin(
                    audienceTemplate.DefaultResolutionLevel, offerFilter.DatabaseTable);

                if (offerHistoryOverrideJoin != null && _dataExport.JoinOverrides != null)
                {
                    _dataExport.JoinOverrides.Add(new Resonance.DataSampler.SamplerJoinOverride()
                    {
                        Name = offerFilter.DatabaseTable.TableName,
                        Join = offerHistoryOverrideJoin,
                    });
                }
                else if (_dataExport.JoinOverrides != null)
                {
                    // This code is for cross resolution channel.
                    // When the channel is not the default resolution, and resolution key is not like contact instance id,
                    // the offer history table cannot be joined in if derived resolution level is not exist.

                    var crossResKey = GetCrossResolutionContactJoinOverride(
                        exportTemplate.GetDerivedResolutionLevel(), offerFilter.DatabaseTable);

                    if (crossResKey != null)
                    {
                        _dataExport.JoinOverrides.Add(new Resonance.DataSampler.SamplerJoinOverride()
                        {
                            Name = offerFilter.DatabaseTable.TableName,
                            Join = crossResKey,
                        });
                    }
                }
                // Independent of the override above: the meta table join is keyed by the output
                // definition's MetaTableName.
                var offerHistoryMetaOverrideJoin = GetOfferHistoryMetaOverrideJoin(audienceTemplate.DefaultResolutionLevel);

                if (offerHistoryMetaOverrideJoin != null && _dataExport.JoinOverrides != null && audienceTemplate.OutputDefinition != null)
                {
                    _dataExport.JoinOverrides.Add(new Resonance.DataSampler.SamplerJoinOverride()
                    {
                        Name = audienceTemplate.OutputDefinition.MetaTableName,
                        Join = offerHistoryMetaOverrideJoin,
                    });
                }

                // Every web adaptor, from the channel (when supported) and from the execution
                // context, appends its own offer filters to this shared list.
                var webAdaptorFilters = new List<Resonance.SelectionRules.SelectionRule>();

                if (channel != null &&
                    channel.IsWebAdaptorSupported &&
                    channel.WebAdaptors != null)
                {
                    foreach (var webAdaptor in channel.WebAdaptors)
                    {
                        webAdaptor.ApplyOfferFilters(this.ProcessInstance.OperationalDatabase.ConnectionString, webAdaptorFilters);
                    }
                }

                if (dataflowAction.ExecutionContext != null && dataflowAction.ExecutionContext.WebAdapters != null)
                {
                    foreach (var webAdaptor in dataflowAction.ExecutionContext.WebAdapters)
                    {
                        webAdaptor.ApplyOfferFilters(this.ProcessInstance.OperationalDatabase.ConnectionString, webAdaptorFilters);
                    }
                }


                // The offer filter goes first, followed by any web adaptor filters.
                _dataExport.Filters.Add(offerFilter);
                _dataExport.Filters.AddRange(webAdaptorFilters);

                // Runs after filters and join overrides are set, so a subclass override sees them
                // and can still change them.
                ApplyDataExportSettings(_dataExport);

                // SQL path: the expected count comes from a count query built from the offer
                // filter, unless a count is already known.
                if (_expectedCount == null)
                {
                    _expectedCount = ProcessInstance.MainDatabase.GetCount(
                        this.ProcessInstance.QueryGenerator.GetCountQueryString(offerFilter, false, true));
                }
            }
            // _rowCount holds the expected count during Play, because de_ExportUpdate divides by
            // it to report progress.
            _rowCount = _expectedCount.Value;

            // Zero expected rows ends the export early. Progress is marked complete, the assets
            // hook runs for later waves or iterations, interaction temp tables are dropped, and
            // the method returns false.
            if (_expectedCount == 0)
            {
                this.UpdateProgress("Export contact list", ProgressStatus.Completed, "No data to export", 100);
                if (IsNotFirstWaveOrIteration)
                {
                    AddAssetsOnNoDataWaves();
                }

                try
                {
                    // Drop interaction temp tables
                    var tablesToDrop = new List<string>();
                    // Drop statements are collected from each attribute's PostExecutionDropTable
                    // and executed as one batch only when there is any. Errors while dropping are
                    // caught and ignored, so the method still returns false.
                    foreach (ExportAttribute attribute in exportTemplate.Attributes)
                    {
                        var tableToDrop = attribute.Attribute?.PostExecutionDropTable;
                        if (tableToDrop != null)
                        {
                            ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(tablesToDrop, tableToDrop.Schema, tableToDrop.TableName);
                        }
                    }

                    if (tablesToDrop.Any())
                    {
                        ProcessInstance.MainDatabase.Execute(tablesToDrop);
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }

            // A tenth of the expected count is used as the batch size, so an expected count of
            // 1234 gives a batch size of about 123.
            var batchSize = System.Convert.ToInt64(Math.Round(System.Convert.ToDecimal(_expectedCount.Value / 10)));

            // The handler is subscribed before Play so that progress events raised during playback
            // reach de_ExportUpdate.
            _dataExport.ExportUpdate += new ExportEventHandler(de_ExportUpdate);
            if (!this.IsDatabaseOnlyExport)
            {
                this.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AboutToExtractDataToLocationWithFormat, this.ExportFilePath), showDiagnostics: true);
            }
            int seedCount = 0;
            var seedGroups = new List<Resonance.Shared.Seeds.SeedGroup>();
            // Seed groups are passed only when the channel supports seeds. A missing seed
            // attribute only produces a warning, and the seeds are still passed on.
            if (channel.SupportsSeeds)
            {
                if (InstanceContactKey != null &&
                    dataflowAction.SeedGroups.Count > 0 &&
                    !Resonance.Shared.Seeds.SeedsHelper.AttributeExists(ProcessInstance.OperationalDatabase.ConnectionString, InstanceContactKey))
                {
                    this.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.WARNINGTheRequiredChannelAttribute0HasNotBeenConfiguredWithinTheSeedAdministrationThisMayPreventSeedsBeingProcessed, InstanceContactKey.Name), showDiagnostics: true);
                }
                seedGroups = dataflowAction.SeedGroups;
            }
            // The document database playback reads through the execution context prepared earlier,
            // which is tidied up afterwards.
            if (this.IsDocumentDatabase)
            {
                // reading from doc-db is a bit different because
                // the export template is not used to read from docdb
                // the query is completely different using parent-window iteration method.
                // it also fetch inline content & content html - with the most appropriate logic
                // especailly for html we would like to apply logic of picking up 'html' of latest created row.
                _rowCount = _dataExport.Play(
                    this.ProcessInstance.OutputWriter,
                    docExecutionContext,
                    this.ProcessInstance.OperationalDatabase.ConnectionString,
                    out seedCount,
                    null,
                    batchSize,
                    seedGroups,
                    this);
                docExecutionContext.TidyUp();
            }
            else
            {
                // The SQL playback uses the connection details and a loader for document audience
                // definitions built on the operational database.
                _rowCount = _dataExport.Play(
                    this.ProcessInstance.OutputWriter,
                    this.ProcessInstance.ConnectionDetails,
                    new DocumentAudienceDefinitionLoader(this.ProcessInstance.ConnectionDetails.ConnectionStrings.OperationDatabase),
                    out seedCount,
                    batchSize: batchSize,
                    seedGroups);
            }
            // Recorded before the outcome checks, so the seed count is set even when the method
            // later returns false or throws.
            this.SeedCount = seedCount;

            // A result of -1 ends with false and skips the count checks, results and final
            // progress.
            if (_rowCount == -1)
            {
                return false;
            }

            // With 100 expected: 0 rows logs a message and throws below. 90 rows logs the
            // shortfall and lists the attributes, then continues. 110 rows with duplicates
            // disallowed logs, lists and throws. 110 rows with duplicates allowed only logs a
            // note.
            if (_rowCount == 0)
            {
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AttributesUsedWithinTheDataExportResultedIn0RowsBeingExportedInsteadOfTheExpectedWithFormat, _expectedCount.Value.ToString()));
            }
            else if (_rowCount < _expectedCount.Value)
            {
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AttributesUsedWithinTheDataExportResultedInOnly0RowsBeingExportedInsteadOfTheExpected, _rowCount.ToString(), _expectedCount.Value.ToString()));
            }
            else if (channel.AllowDuplicatesInFileExports == false && _rowCount > _expectedCount.Value)
            {
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AttributesUsedWithinTheDataExportResultedIn0RowsBeingExportedInsteadOfTheExpected, _rowCount.ToString(), _expectedCount.Value.ToString()));
                LogCurrentActivity($"{PelneRex.Shared.Globalization.Shared.PleaseCheckTheCardinalityOfEachJoinUsedToCreateTheExport}");
            }

            if (_rowCount < _expectedCount.Value || (channel.AllowDuplicatesInFileExports == false && _rowCount > _expectedCount.Value))
            {
                LogCurrentActivity($"{PelneRex.Shared.Globalization.Shared.AttributesExportedAreWithColon}");
                foreach (ExportAttribute attribute in exportTemplate.Attributes)
                {
                    // Attributes without a database table are listed with the no-table message
                    // instead of a table prefix.
                    if (attribute.Attribute.DatabaseTable != null)
                    {
                        LogCurrentActivity($"[{attribute.Attribute.DatabaseTable.Name}] {attribute.Attribute.Name}");
                    }
                    else
                    {
                        LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.NoTableWithFormat, attribute.Attribute.Name));
                    }
                }
            }

            // These throws reach the outer catch, which marks progress as failed, logs the error
            // and rethrows; _rowCount is reset to 0 before each throw.
            if (_rowCount == 0)
            {
                _rowCount = 0;
                throw DataflowUserException.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported();
            }
            else if (channel.AllowDuplicatesInFileExports == false && _rowCount > _expectedCount.Value)
            {
                _rowCount = 0;
                throw DataflowUserException.JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected();
            }
            else if (channel.AllowDuplicatesInFileExports && _rowCount > _expectedCount.Value)
            {
                LogCurrentActivity($"{PelneRex.Shared.Globalization.Shared.DuplicatesOnTheResolutionKeyArePermittedForThisChannelThisHasResultedInDuplicateKeysInTheOutputFile}");
            }
            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportedRecordsWithFormat, _rowCount.ToString()));
            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportedSeedsWithFormat, seedCount.ToString()));
            // Seeds are added only after the record and seed logs, so 950 rows plus 5 seeds report
            // 955 in the result set and in the final progress message.
            _rowCount += seedCount;
            this.Results.AddResultSet("Exported rows", "Export results", "Count")
                .AddRow("Number of rows", _rowCount);
            this.UpdateProgress("Export contact list", ProgressStatus.Completed, $"Export complete, exported {_rowCount.ToString()} records", 100);
            return true;
        }
        catch (Exception ex)
        {
            // Progress is marked failed at 0 before the exception is logged and rethrown. The
            // finally block then clears the logging context and releases any acquired context.
            this.UpdateProgress("Export contact list", ProgressStatus.Failed, $"Export failed: {ex.Message}", 0);
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            this.SetSQLLoggingContext("");
            if (ctx != null)
            {
                this.ProcessInstance.ReleaseCommandInvokerContext(ctx);
            }
        }
    }

    /// <summary>
    /// Default hook: the temporary export table is not persisted unless a subclass overrides this.
    /// </summary>
    protected virtual bool IsTempExportTablePersisted()
    {
        return false;
    }

    /// <summary>
    /// Default hook that leaves the DataExport unchanged. It is called on the SQL path only, after
    /// filters and join overrides are in place.
    /// </summary>
    protected virtual void ApplyDataExportSettings(DataExport dataExport)
    {

    }

    /// <summary>
    /// When true, no export file path is created and the extraction location is not logged.
    /// </summary>
    protected virtual bool IsDatabaseOnlyExport => false;

    /// <summary>
    /// Progress is the ratio of exported rows to _rowCount, which still holds the expected count
    /// during Play. For example, 250 of 1000 gives 0.25. The export is cancelled when
    /// PerformProgressCheck returns false.
    /// </summary>
    private void de_ExportUpdate(object source, ExportEventArgs args)
    {
        decimal pct = (args.ExportedRows / (decimal)_rowCount);
        this.UpdateProgress("Export contact list", ProgressStatus.InProgress, $"Exported {args.ExportedRows.ToString()} records of {_rowCount.ToString()}", pct);
        if (!this.PerformProgressCheck())
        {
            args.Cancel = true;
        }
    }

    /// <summary>
    /// Default hook that does nothing. It is called only when the expected count is zero and this
    /// is not the first wave or iteration.
    /// </summary>
    protected virtual void AddAssetsOnNoDataWaves()
    {

    }

    /// <summary>
    /// True only when the process instance implements IProcessInstanceDataflow and has a non-null
    /// audience that in turn has a non-null audience definition.
    /// </summary>
    protected bool HasDataflowTemplate
    {
        get
        {
            if (this.ProcessInstance != null &&
                this.ProcessInstance is IProcessInstanceDataflow &&
                (this.ProcessInstance as IProcessInstanceDataflow).Audience != null &&
                (this.ProcessInstance as IProcessInstanceDataflow).Audience.AudienceDefinition != null)
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Builds the query that selects export data for an offer channel action, opens a relational or
 * document-database reader over it, and hands rows to the caller one at a time. The call order is
 * GetSelectAttributes (called by OpenReader), then OpenReader, then repeated ReadNextRow until it
 * returns null, then CloseReader. The shared state is the database reader, the attribute lookups
 * that map exported attributes to selected columns, the row counter, and the count reported before
 * deduplication. These fields link the three steps. When reading ends, the row counter and the
 * pre-deduplication count are compared to work out how many rows deduplication or joins removed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System.Threading;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using System.Collections.Concurrent;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Carries a batch number together with the visitor cache attributes that belong to that batch.
    /// </summary>
    internal class ImportDetails
    {
        public int BatchNumber { get; set; }

        public List<VisitorCacheAttributes> Attributes { get; set; }
    }

    /// <summary>
    /// Holds the result of one batch: success and error counts, plus any exception raised while
    /// processing it.
    /// </summary>
    internal class ImportState
    {
        public int BatchNumber { get; set; }

        public Int32 SuccessCount { get; set; }

        public Int32 ErrorCount { get; set; }

        public Exception Error = null;
    }

    public class OfferDataSamplerWithMaps
    {

        private readonly IActionInstanceChannelExecution _actionInstance;
        private readonly IProcessInstanceDataflow _dflowInstance = null;

        private readonly List<string> _tidyUpQueries = null;
        private IDocumentDatabaseReader _databaseReader;
        private readonly Dictionary<String, ColumnDataType> _columnNames = new();
        /// <summary>
        /// Number of rows converted so far, including rows still waiting in _cachedRows. It is
        /// checked against NumberOfRecordsToRead and compared with _preDedupeCount at the end.
        /// </summary>
        private Int64 _rowCounter = 0L;
        /// <summary>
        /// A value of -1 means the reader reported no pre-deduplication count. Only a positive
        /// value triggers the loss accounting at the end of ReadNextRow.
        /// </summary>
        private Int64 _preDedupeCount = -1;
        /// <summary>
        /// One entry per exported attribute that is kept. Entries that refer to the same table and
        /// column share the Index of the single selected column.
        /// </summary>
        private List<CachedAttributeLookup> _attributeLookups = null;
        private IDatabaseSampler _dss = null;
        /// <summary>
        /// Rows from a multi-row batch that have not been returned yet. ReadNextRow serves these
        /// before it reads from the database again.
        /// </summary>
        private List<List<OfferDataSamplerAttribute>> _cachedRows = null;

        /// <summary>
        /// The defaults export every row and apply no RPContactID ordering. NumberOfRecordsToRead
        /// is left at zero, so it only matters once IsExportAllRequired is set to false.
        /// </summary>
        public OfferDataSamplerWithMaps(IActionInstanceChannelExecution actionInstance)
        {
            _actionInstance = actionInstance;
            _dflowInstance = _actionInstance.ProcessInstance as IProcessInstanceDataflow;
            this.IsExportAllRequired = true;
            _tidyUpQueries = new List<string>();
            _rowCounter = 0L;
            _preDedupeCount = -1L;
            this.OrderByRPContactID = false;
        }

        
        /// <summary>
        /// When true, NumberOfRecordsToRead is ignored. OpenReader also passes this flag to the
        /// relational reader, but only when the offer filter is the sole filter.
        /// </summary>
        public bool IsExportAllRequired { get; set; }

        public int NumberOfRecordsToRead { get; set; }

        public IDatabaseSampler DataSampler { get { return _dss; } }

        public bool OrderByRPContactID { get; set; }

        /// <summary>
        /// For a document database the sampler comes straight from the action instance. Otherwise a
        /// DataSamplerSelect is assembled from the execution attributes, the offer filter, join
        /// overrides and web-channel filters. This path also rebuilds _attributeLookups, which
        /// OpenReader later gives to the relational reader.
        /// </summary>
        public IDatabaseSampler GetSelectAttributes()
        {
            IDatabaseSampler samplerAttrs = null;
            try
            {
                if (_actionInstance.IsDocumentDatabase)
                {
                    samplerAttrs = _actionInstance.GetSelectAttributes();
                }
                else
                {
                    // The relational path needs the dataflow audience to be a DataflowTemplate,
                    // because its resolution level and output definition drive the attribute list.
                    if (((IProcessInstanceDataflow)_actionInstance.ProcessInstance).Audience is not DataflowTemplate)
                    {
                        throw global::PelneRex.Shared.Exceptions.DataflowException.UnexpectedAudienceType();
                    }

                    ActionChannelExecution pAction = _actionInstance.ProcessAction as ActionChannelExecution;
                    DataflowTemplate dflow = ((IProcessInstanceDataflow)_actionInstance.ProcessInstance).Audience as DataflowTemplate;
                    IChannelDataflow channel = pAction.Channel;
                    List<ExportAttribute> expAttrs = _actionInstance.GetExecutionAttributeList(channel, pAction, dflow.DefaultResolutionLevel, dflow.OutputDefinition);

                    SelectionRule offerFilter = _actionInstance.GetOfferFilter();
                    List<IAttribute> expAttrs1 = new List<IAttribute>();
                    // Personalized content insert attributes are collected here so that export
                    // attributes with the same column name can be swapped for them further down.
                    if (pAction.OfferTemplate != null && pAction.OfferTemplate.HasPersonalizeContentInsert)
                    {
                        _actionInstance.LogCurrentActivity("Creating personalize content insert attribute(s) for offer " + pAction.OfferTemplate.Name, true);
                        expAttrs1.AddRange(pAction.OfferTemplate.ProcessPersonalizeContentInsert(offerFilter, _actionInstance));
                        _actionInstance.LogCurrentActivity("Created personalize content insert attribute(s) for offer " + pAction.OfferTemplate.Name, true);
                    }

                    AttributeGroup expAttrList = new AttributeGroup(dflow.DefaultResolutionLevel);
                    // The lookups are rebuilt on each call, so samplerId starts at 0 and grows by
                    // one for each newly selected column.
                    _attributeLookups = new List<CachedAttributeLookup>();
                    int samplerId = _attributeLookups.Count;
                    foreach (ExportAttribute expAttr in expAttrs)
                    {
                        IAttribute attr = expAttr.Attribute;
                        // XML attributes are handled separately when the query generator cannot
                        // express them in SQL or when they reach another database. attr still
                        // refers to the XML attribute afterwards, so it also goes through the
                        // selection block below.
                        if (expAttr.Attribute is AttributeXML && (_actionInstance.ProcessInstance.QueryGenerator.IsAttributeXMLSQLSupported == false ||
                            (expAttr.Attribute as AttributeXML).HasCrossDBAttributes(dflow.AudienceDatabaseID) == true))
                        {
                            _actionInstance.ProcessAttributeXML(expAttr, dflow, offerFilter);
                        }
                        else if (attr is AttributeMapItem && _actionInstance.ProcessInstance.QueryGenerator.IsSelectAsJSONSupported == true)
                        {
                            // With JSON selection available, a map item is replaced by a plain
                            // column attribute for its mapping column. If that table and column
                            // was already seen, the earlier sampler attribute is reused. A map
                            // item without a column sets attr to null and is skipped.
                            AttributeMapItem attrMap = expAttr.Attribute as AttributeMapItem;
                            if (attrMap.Column != null)
                            {
                                CachedAttributeLookup lookup = _attributeLookups.FirstOrDefault(a => a.MappingColumn != null &&
                                    a.MappingColumn.TableName == attrMap.Column.TableName && a.MappingColumn.ColumnName == attrMap.Column.ColumnName);
                                if (lookup == null)
                                {
                                    attr = new AttributeColumn(attrMap.Column);
                                }
                                else
                                {
                                    // Lookups are matched only when MappingColumn is set, and only
                                    // the AttributeColumn branch sets it, so the reused attribute
                                    // is an AttributeColumn and takes the shared-index path below.
                                    attr = lookup.SamplerAttribute;
                                }
                            }
                            else
                            {
                                attr = null;
                            }
                        }

                        if (attr != null)
                        {
                            //if this attribute is in the conditional list, replace the attribute with the conditional one!
                            if (expAttrs1.Any())
                            {
                                // The first personalized attribute whose column name matches,
                                // ignoring case, replaces expAttr.Attribute. This changes what is
                                // recorded as OriginalAttribute and what the non-column branch
                                // selects.
                                foreach (IAttribute a in expAttrs1)
                                {
                                    if (a.DatabaseColumnName.Equals(expAttr.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        expAttr.Attribute = a;
                                        break;
                                    }
                                }
                            }
                            if (attr is AttributeColumn)
                            {
                                AttributeColumn attrColumn = attr as AttributeColumn;
                                // An AttributeColumn with no Column gets no lookup and is not
                                // added to the select.
                                if (attrColumn.Column != null)
                                {
                                    // Each table and column is selected only once. For example, if
                                    // two exported attributes both map to Contact.Email, the first
                                    // is added with Index 0 and samplerId moves to 1. The second
                                    // gets an entry with Index 0 and no MappingColumn, so it is
                                    // never matched as a source in later searches.
                                    CachedAttributeLookup lookup = _attributeLookups.FirstOrDefault(a => a.MappingColumn != null &&
                                        a.MappingColumn.TableName == attrColumn.Column.TableName && a.MappingColumn.ColumnName == attrColumn.Column.ColumnName);
                                    if (lookup == null)
                                    {
                                        expAttrList.Add(attrColumn);
                                        _attributeLookups.Add(new CachedAttributeLookup()
                                        {
                                            Index = samplerId,
                                            SamplerAttribute = attrColumn,
                                            OriginalAttribute = expAttr.Attribute,
                                            MappingColumn = attrColumn.Column,
                                        });
                                        samplerId += 1;
                                    }
                                    else
                                    {
                                        _attributeLookups.Add(new CachedAttributeLookup()
                                        {
                                            Index = lookup.Index,
                                            SamplerAttribute = lookup.SamplerAttribute,
                                            OriginalAttribute = expAttr.Attribute
                                        });
                                    }
                                }
                            }
                            else
                            {
                                // Attributes that are not columns are always added with a new
                                // index, even when an identical one was already added.
                                expAttrList.Add(expAttr.Attribute);
                                _attributeLookups.Add(new CachedAttributeLookup()
                                {
                                    Index = samplerId,
                                    SamplerAttribute = expAttr.Attribute,
                                    OriginalAttribute = expAttr.Attribute
                                });
                                samplerId += 1;
                            }
                            // An outer-joined table is recorded once per table name, matched with
                            // a case-sensitive comparison, no matter how many attributes request
                            // it.
                            if (expAttr.Attribute.DatabaseTable != null)
                                if (expAttr.ApplyWithOuterJoin == true)
                                {
                                    if(!expAttrList.OuterJoinTables.Where(ojTbl => 
                                        ojTbl.TableName.Equals(expAttr.Attribute.DatabaseTable.TableName)).Any())
                                        expAttrList.OuterJoinTables.Add(expAttr.Attribute.DatabaseTable);
                                }
                        }
                    }

                    DataSamplerSelect dataSamplerSelect = new DataSamplerSelect(expAttrList);
                    // The select is flagged to return JSON where the query generator supports it.
                    // This matches the JSON-based handling of map items above.
                    dataSamplerSelect.SelectAsJSON = _actionInstance.ProcessInstance.QueryGenerator.IsSelectAsJSONSupported;
                    // The offer filter is always the first filter. OpenReader relies on a filter
                    // count of one to mean that no channel filters were added.
                    dataSamplerSelect.Filters.Add(offerFilter);

                    //apply list suppression join override
                    ITableJoin offerHistJoin = _actionInstance.GetOfferHistoryOverrideJoin(dflow.DefaultResolutionLevel, offerFilter.DatabaseTable);
                    if (offerHistJoin != null && dataSamplerSelect.JoinOverrides != null)
                    {
                        dataSamplerSelect.JoinOverrides.Add(new SamplerJoinOverride()
                        {
                            Name = offerFilter.DatabaseTable.TableName,
                            Join = offerHistJoin
                        });
                    }
                    // The meta override join is keyed by the output definition's meta table name,
                    // so it needs both a join and an output definition.
                    ITableJoin offerHistMetaJoin = _actionInstance.GetOfferHistoryMetaOverrideJoin(dflow.DefaultResolutionLevel);
                    if (offerHistMetaJoin != null && dataSamplerSelect.JoinOverrides != null && dflow.OutputDefinition != null)
                    {
                        dataSamplerSelect.JoinOverrides.Add(new SamplerJoinOverride()
                        {
                            Name = dflow.OutputDefinition.MetaTableName,
                            Join = offerHistMetaJoin
                        });
                    }

                    //apply web channel equivalent versions of any suppressions asked for
                    List<SelectionRule> channelFilters = new List<SelectionRule>();
                    // Web adaptors from both the channel and the execution context append their
                    // equivalent suppression filters to one shared list, which is then added after
                    // the offer filter.
                    if (channel != null && channel.IsWebAdaptorSupported && channel.WebAdaptors != null)
                    {
                        foreach (Interactions.WebAnalytics.IWebAdaptor webAdaptor in channel.WebAdaptors)
                        {
                            webAdaptor.ApplyOfferFilters(_actionInstance.ProcessInstance.OperationalDatabase.ConnectionString, channelFilters);
                        }
                    }
                    if (pAction.ExecutionContext != null && pAction.ExecutionContext.WebAdapters != null)
                    {
                        foreach (var webAdaptor in pAction.ExecutionContext.WebAdapters)
                        {
                            webAdaptor.ApplyOfferFilters(_actionInstance.ProcessInstance.OperationalDatabase.ConnectionString, channelFilters);
                        }
                    }
                    dataSamplerSelect.Filters.AddRange(channelFilters);

                    //prevents duplication when entries found with the same name exist in multiple outer joined tables     
                    dataSamplerSelect.DeduplicationRule = eDeduplicationRule.ApplyDedupe;

                    // Only reached on the relational path. The document-database path already set
                    // samplerAttrs from the action instance.
                    samplerAttrs = dataSamplerSelect;
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and rethrown with its original stack, so callers still see
                // the failure.
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }

            return samplerAttrs;
        }
        
        /// <summary>
        /// Returns false only when the relational reader fails to open and reports a
        /// pre-deduplication count of exactly zero, meaning there are no rows. If it fails to open
        /// with any other count it still returns true. Mode and sampler combinations other than
        /// relational with IDataSampler, or document mode with DataReaderOptions, throw.
        /// </summary>
        public bool OpenReader()
        {
            CommandInvokerContext context = null;
            try
            {
                // The SQL logging context labels the queries run while opening. It is cleared
                // again on the success path and in the catch block.
                _dflowInstance.SetSQLLoggingContext("Select channel data");

                _dss = GetSelectAttributes();

                //ensure that if RPContactID attribute is available we ensure dataset is in ascending Contact ID order
                if (OrderByRPContactID)
                {
                    // Ordering is added only when the flag is set and a selected attribute's
                    // column is named RPContactID, compared without regard to case. Otherwise the
                    // order is left to the database.
                    var rpContactIdAttrib = _dss.AttributeList.FirstOrDefault(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals("RPContactID", StringComparison.InvariantCultureIgnoreCase));
                    if (rpContactIdAttrib != null)
                    {
                        _dss.OrderByAttributes.Add(new OrderByAttribute()
                        {
                            Attribute = rpContactIdAttrib,
                            OrderDirection = eOrderBy.Ascending
                        });
                    }
                }
                            
                DatabaseAdapterObjects returnObject = _dflowInstance.ConnectionDetails.DatabaseObjects;
                if (returnObject.IsDocumentDatabaseMode == false && _dss is IDataSampler)
                {
                    // The reader receives the attribute lookups so that it can map each selected
                    // column back to every exported attribute that shares it.
                    RelationalDatabaseReader dbReader = new RelationalDatabaseReader()
                    {
                        CachedAttributeLookups = _attributeLookups
                    };
                    _databaseReader = dbReader;

                    context = _dflowInstance.GetCommandInvokerContext();
                    // The export-all flag passed to the reader is true only when every row is
                    // wanted and no channel filters were added after the offer filter.
                    if (!dbReader.OpenReader(returnObject, _dflowInstance.ConnectionStrings, _dss as IDataSampler,
                        this.IsExportAllRequired && (_dss as IDataSampler).Filters.Count == 1,
                        new DocumentAudienceDefinitionLoader(_dflowInstance.ConnectionStrings.OperationDatabase),
                        context))
                    {
                        // An empty audience is logged with its zero count and reported as false,
                        // so the caller can skip reading.
                        if (dbReader.PreDedupeCount != null && dbReader.PreDedupeCount == 0)
                        {
                            _preDedupeCount = 0L;
                            _actionInstance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CountBeforeDeduplicationWithFormat, dbReader.PreDedupeCount.Value.ToString()));
                            return false;
                        }
                    }
                    // The count before deduplication is kept so that ReadNextRow can compute how
                    // many rows were lost once reading ends.
                    if (dbReader.PreDedupeCount != null)
                    {
                        _preDedupeCount = dbReader.PreDedupeCount.Value;
                        _actionInstance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CountBeforeDeduplicationWithFormat, dbReader.PreDedupeCount.Value.ToString()));
                    }
                }
                else if(returnObject.IsDocumentDatabaseMode == true && _dss is DataReaderOptions)
                {
                    // Document mode gets its reader from the execution context and never sets
                    // _preDedupeCount, so the loss accounting in ReadNextRow does not run.
                    IExecutionContext execContext = _dflowInstance.GetDocumentDatabaseExecutionContext();
                    _databaseReader = execContext.GetReader(_dflowInstance.ConnectionStrings.OperationDatabase,
                        _dss as DataReaderOptions);
                }
                else
                {
                    throw global::PelneRex.Shared.Exceptions.DataflowException.InvalidDataSamplerType();
                }

                _dflowInstance.SetSQLLoggingContext("");

                return true;
            }
            catch (System.Exception ex)
            {
                _dflowInstance.SetSQLLoggingContext("");
                //if there is an exception then the database reader needs to be completed.
                if(_databaseReader != null)
                    _databaseReader.FinalizeRead();

                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // The command invoker context is released whether opening succeeded, returned
                // false or threw.
                if(context != null) {
                    _dflowInstance.ReleaseCommandInvokerContext(context);
                    context = null;
                }
            }
        }

        /// <summary>
        /// Returns the next row, or null when no more rows will be produced. It serves cached rows
        /// first, then reads a new batch from the reader. It does not finalize the reader on a
        /// normal end, which is left to CloseReader.
        /// </summary>
        public List<OfferDataSamplerAttribute> ReadNextRow()
        {
            try
            {
                if (_cachedRows != null && _cachedRows.Any())
                {
                    List<OfferDataSamplerAttribute> row = _cachedRows.First();
                    _cachedRows.Remove(row);
                    return row;
                }

                //if there were no cached rows, proceed to read from source database. This will cache any surplus rows.
                List<List<DataReaderAttribute>> readerAttributes = new();
                // ReadNext yields a batch of rows, and each row is a list of column attributes.
                if(_databaseReader.ReadNext(out readerAttributes) == true)
                {
                    // For example, with IsExportAllRequired false, NumberOfRecordsToRead 3 and a
                    // batch of 5 rows, rows 1 to 3 are converted and the loop breaks at the
                    // fourth. The first row is returned and two stay cached. After the cache
                    // empties, the next read finds _rowCounter at 3, skips conversion and returns
                    // null.
                    if (this.IsExportAllRequired || _rowCounter < this.NumberOfRecordsToRead)
                    {
                        _cachedRows = new List<List<OfferDataSamplerAttribute>>();
                        foreach(List<DataReaderAttribute> rav in readerAttributes)
                        {
                            //exit early if there have read our max
                            if(this.IsExportAllRequired == false && _rowCounter >= this.NumberOfRecordsToRead)
                            {
                                break;
                            }

                            //add data row
                            List<OfferDataSamplerAttribute> dataFlowRow = new();
                            // The counter goes up when a row is converted, not when it is
                            // returned, so cached rows already count toward the limit.
                            _rowCounter++;

                            foreach (DataReaderAttribute ra in rav)
                            {
                                dataFlowRow.Add(
                                    new OfferDataSamplerAttribute()
                                    {
                                        DatabaseColumnName = ra.DatabaseColumnName,
                                        DataType = ra.DataType,
                                        Value = ra.Value
                                    });
                            }

                            // A batch holding a single row is returned directly without using the
                            // cache.
                            if(readerAttributes.Count == 1)
                            {
                                return dataFlowRow;
                            }
                            _cachedRows.Add(dataFlowRow);
                        }

                        //return first element
                        if (_cachedRows.Any())
                        {
                            // If the reader returned true with an empty batch, nothing is cached
                            // and execution falls through to the end-of-data path.
                            List<OfferDataSamplerAttribute> row = _cachedRows.First();
                            _cachedRows.Remove(row);
                            return row;
                        }
                    }
                }

                //we are done, times to close
                if (_preDedupeCount > 0)
                {
                    // For example, 1000 rows before deduplication and 950 exported gives a
                    // DedupeCount of 50. With a record limit of 100, the same count of 1000 gives
                    // 900, because rows left out by the limit are counted too.
                    _actionInstance.DedupeCount = _preDedupeCount - _rowCounter;
                    // Loss messages are written only when every row was expected, because a
                    // limited export is meant to stop short of the pre-deduplication count.
                    if (this.IsExportAllRequired && _rowCounter < _preDedupeCount)
                    {
                        _actionInstance.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.RecordsWereLostAsAResultOfJoiningToAdditionalTablesForOfferAttributes);
                        _actionInstance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExpectedCountWithFormat, _preDedupeCount.ToString()));
                        _actionInstance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportedCountWithFormat, _rowCounter.ToString()));
                    }
                }

                // Null marks the end of the data. Calling again after that repeats the read
                // attempt and the loss accounting.
                return null;
            }
            catch (System.Exception ex)
            {
                //if there is an exception then the database reader needs to be completed.
                if (_databaseReader != null)
                    _databaseReader.FinalizeRead();

                // The reader was finalized just above, so after a failure the caller should not
                // keep reading.
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Finalizes the reader and clears the SQL logging context. Call it once reading has
        /// finished, because neither the end of data nor a false result from OpenReader finalizes
        /// the reader.
        /// </summary>
        public void CloseReader()
        {
            try
            {   
                //close reader
                if (_databaseReader != null)
                    _databaseReader.FinalizeRead();

                _dflowInstance.SetSQLLoggingContext("");
            }
            catch (System.Exception ex)
            {
                // On failure the main database context is cleared directly, and the error is then
                // logged and rethrown.
                _dflowInstance.MainDatabase.Context = "";
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }
        
        /// <summary>
        /// Runs each query only while the connection is open. A failing query is ignored so that
        /// the rest still run, and the outer catch means this method never throws.
        /// </summary>
        private void TidyUp(List<string> tidyUpQueries, IDatabaseAccess databaseAccess, IDbConnection connection)
        {
            try
            {
                //rem this tidy up work might not happen and that is ok leaving it all there
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    foreach (string tidyUpQuery in tidyUpQueries)
                    {
                        try
                        {
                            databaseAccess.Execute(tidyUpQuery, connection);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}

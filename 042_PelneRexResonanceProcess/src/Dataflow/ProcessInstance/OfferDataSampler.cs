/*
 * Reads a channel action's selected data one row at a time and turns each row into a list of
 * column name, type and value entries. Callers use OpenReader, then ReadNextRow until it returns
 * null, then CloseReader. OpenReader uses a relational reader or a document-database reader,
 * depending on the connection's mode. ReadNextRow hands out rows from multi-row batches one per
 * call and applies the optional row limit. When the cursor ends, it compares the exported count
 * with the count reported before deduplication.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using PelneRex.Resonance.DatabaseObjects;
using Shared = PelneRex.Shared.Globalization.Shared;

public class OfferDataSampler
{
    public OfferDataSampler(IActionInstanceChannelExecution actionInstance)
    {
        _actionInstance = actionInstance;
        // Every method dereferences this cast, so the action's process instance is expected to
        // implement IProcessInstanceDataflow.
        _dflowInstance = _actionInstance.ProcessInstance as IProcessInstanceDataflow;
        IsExportAllRequired = true;
        _rowCounter = 0;
        // -1 means no count before deduplication was reported, which is the case in document mode.
        // The end-of-cursor statistics in ReadNextRow run only when this value is greater than
        // zero.
        _preDedupeCount = -1;
        OrderByRPContactID = false;
        PersistedAttributeOverrideColumns = new Dictionary<Guid, DatabaseColumn>();
        PersistAttributeOverrideColumns = false;
    }


    public bool IsExportAllRequired { get; set; }
    /// <summary>
    /// Only applies when IsExportAllRequired is false. It caps the total number of rows converted
    /// across all ReadNextRow calls.
    /// </summary>
    public int NumberOfRecordsToRead { get; set; }
    public IDatabaseSampler DataSampler { get { return _dss; } }
    public bool OrderByRPContactID { get; set; }
    public Dictionary<Guid, DatabaseColumn> PersistedAttributeOverrideColumns { get; set; }
    public bool PersistAttributeOverrideColumns { get; set; }


    public bool OpenReader()
    {
        CommandInvokerContext? context = null;
        try
        {
            // Names the SQL issued while opening. The name is cleared again on both the success
            // path and the failure path.
            _dflowInstance.SetSQLLoggingContext("Select channel data");

            _dss = _actionInstance.GetSelectAttributes();
            if (OrderByRPContactID)
            {
                // The column is matched case-insensitively. If no attribute maps to RPContactID,
                // no ordering is added and nothing is reported.
                var c = _dss.AttributeList.FirstOrDefault(a => a.DatabaseColumnName != null && a.DatabaseColumnName.Equals("RPContactID", StringComparison.InvariantCultureIgnoreCase));
                if (c != null)
                    _dss.OrderByAttributes.Add(new OrderByAttribute { Attribute = c, OrderDirection = eOrderBy.Ascending });
            }

            var dao = _dflowInstance.ConnectionDetails.DatabaseObjects;
            // The relational path needs the sampler to be an IDataSampler, and the document path
            // needs DataReaderOptions. Any other combination throws.
            if (!dao.IsDocumentDatabaseMode && _dss is IDataSampler ds)
            {
                var dbr = new RelationalDatabaseReader();
                // Do not recreate target attribute column names when a dataflow define these from previous fetching activities
                dbr.PersistAttributeOverrideColumns = this.PersistAttributeOverrideColumns;
                dbr.PersistedAttributeOverrideColumns = this.PersistedAttributeOverrideColumns;

                _databaseReader = dbr;
                // The invoker context is taken before the reader opens and is released in the
                // finally block whatever the outcome.
                context = _dflowInstance.GetCommandInvokerContext();
                if (dbr.OpenReader(_dflowInstance.DatabaseObjects, _dflowInstance.ConnectionStrings, _dss as IDataSampler, IsExportAllRequired && (_dss as IDataSampler).Filters.Count == 1,
                    new DocumentAudienceDefinitionLoader(_dflowInstance.ConnectionStrings.OperationDatabase),
                    context))
                {
                    // Zero rows before deduplication means there is nothing to export. The reader
                    // is closed and temporary tables are dropped. Returning false tells the caller
                    // not to call ReadNextRow.
                    if (dbr.PreDedupeCount != null && dbr.PreDedupeCount == 0)
                    {
                        _preDedupeCount = 0;
                        _actionInstance.LogCurrentActivity(string.Format(Shared.CountBeforeDeduplicationWithFormat, dbr.PreDedupeCount.ToString()));

                        _databaseReader.FinalizeRead();

                        // cleanup create temporary tables
                        try
                        {
                            // Drop commands are collected for each attribute that carries a
                            // post-execution DatabaseTable. They run as one batch, and only if
                            // there are any. A failure here is ignored and the method still
                            // returns false.
                            List<string> cmds = new List<string>();
                            foreach (var a in ds.Attributes)
                            {
                                // delete temporary table 
                                if (a.PostExecutionDropTable is DatabaseTable tb)
                                    dao.QueryGenerator.GetQueryStrings_DropTable(cmds, tb.Schema, tb.TableName);
                            }
                            if (cmds.Any())
                                dao.DatabaseAccess.Execute(cmds);
                        }
                        catch (Exception) { }

                        return false;
                    }
                }
                if (dbr.PreDedupeCount != null)
                {
                    // Stored for ReadNextRow, which subtracts the rows actually converted from
                    // this count.
                    _preDedupeCount = dbr.PreDedupeCount.Value;
                    _actionInstance.LogCurrentActivity(string.Format(Shared.CountBeforeDeduplicationWithFormat, dbr.PreDedupeCount.ToString()));
                }
            }
            else if (dao.IsDocumentDatabaseMode && _dss is DataReaderOptions o)
            {
                var er = _dflowInstance.GetDocumentDatabaseExecutionContext();
                // No count before deduplication exists on this path, so _preDedupeCount stays -1.
                _databaseReader = er.GetReader(_dflowInstance.ConnectionStrings.OperationDatabase, _dss as DataReaderOptions);
            }
            else
            {
                throw DataflowException.InvalidDataSamplerType();
            }

            _dflowInstance.SetSQLLoggingContext("");
            return true;
        }
        catch (Exception ex)
        {
            _dflowInstance.SetSQLLoggingContext("");
            // Finalizes whichever reader was already assigned before the failure, then logs and
            // rethrows the original exception.
            _databaseReader?.FinalizeRead();
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            if (context != null) _dflowInstance.ReleaseCommandInvokerContext(context);
        }
    }

    /// <summary>
    /// When there are more versions of the same RPContactID attribute DataflowEngine can repeat queried Attribute
    /// value into multiple rows. This leads to corrupted XML from dataflow export. List of Attribute should be used
    /// to fix proper count of processed attribute on the action statistics
    /// </summary>
    /// <returns>List of attributes</returns>
    public List<OfferDataSamplerAttribute>? ReadNextRow()
    {
        try
        {
            // Rows left over from an earlier multi-row batch are handed out first, one per call,
            // before the reader is advanced again.
            if (_cachedRows != null && _cachedRows.Any())
            {
                var res = _cachedRows.First();
                _cachedRows.Remove(res);
                return res;
            }

            var rows = new List<List<DataReaderAttribute>>();
            // A single ReadNext can yield several rows at once, for example repeated attribute
            // versions of one contact.
            if (_databaseReader.ReadNext(out rows))
            {
                // Once the limit is reached, the batch just read is discarded and the call falls
                // through to end-of-cursor handling, so it returns null.
                if (IsExportAllRequired || _rowCounter < NumberOfRecordsToRead)
                {
                    _cachedRows = new List<List<OfferDataSamplerAttribute>>();
                    foreach (var row in rows)
                    {
                        // The limit is rechecked for every row, so a batch can be cut off midway.
                        // With a limit of 5, 4 rows already read and a batch of 3, only 1 row is
                        // converted.
                        if (!IsExportAllRequired && _rowCounter >= NumberOfRecordsToRead)
                            break;

                        List<OfferDataSamplerAttribute> af = new();
                        _rowCounter++;

                        foreach (DataReaderAttribute atr in row)
                        {
                            af.Add(new OfferDataSamplerAttribute()
                            {
                                DatabaseColumnName = atr.DatabaseColumnName,
                                DataType = atr.DataType,
                                Value = atr.Value
                            });
                        }

                        // A single-row batch is returned directly and never cached.
                        if (rows.Count == 1)
                            return af;

                        _cachedRows.Add(af);
                    }
                    // maybe cached row due to deduplication
                    if (_cachedRows.Any())
                    {
                        var res = _cachedRows.First();
                        _cachedRows.Remove(res);
                        return res;
                    }
                }
            }
            // End of the cursor

            if (_preDedupeCount > 0)
            {
                // Example: 100 rows before deduplication and 97 converted gives a DedupeCount of
                // 3. This runs on every call that reaches the end of the cursor.
                _actionInstance.DedupeCount = _preDedupeCount - _rowCounter;

                if (IsExportAllRequired)
                {
                    // Missing rows are reported only when exporting everything. With a row limit,
                    // fewer rows are expected.
                    if (_rowCounter < _preDedupeCount)
                    {
                        _actionInstance.LogCurrentActivity(Shared.RecordsWereLostAsAResultOfJoiningToAdditionalTablesForOfferAttributes);
                        _actionInstance.LogCurrentActivity(string.Format(Shared.ExpectedCountWithFormat, _preDedupeCount.ToString()));
                        _actionInstance.LogCurrentActivity(string.Format(Shared.ExportedCountWithFormat, _rowCounter.ToString()));
                    }
                }
            }

            // Null is the end-of-data signal for the caller.
            return null;
        }
        catch (Exception ex)
        {
            _databaseReader?.FinalizeRead();
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public void CloseReader()
    {
        try
        {
            // Also works when no reader was ever opened.
            _databaseReader?.FinalizeRead();
            _dflowInstance.SetSQLLoggingContext("");
        }
        catch (Exception ex)
        {
            // On failure, the main database context is cleared directly instead of through
            // SetSQLLoggingContext, and the exception is then logged and rethrown.
            _dflowInstance.MainDatabase.Context = "";
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private readonly IActionInstanceChannelExecution _actionInstance;
    private readonly IProcessInstanceDataflow _dflowInstance;
    private long _rowCounter;
    private long _preDedupeCount;
    private readonly Dictionary<string, ColumnDataType> _columnNames = new Dictionary<string, ColumnDataType>();
    private IDatabaseSampler _dss;
    private IDocumentDatabaseReader? _databaseReader;
    /// <summary>
    /// Holds converted rows from the current multi-row batch that have not been handed out yet.
    /// </summary>
    private List<List<OfferDataSamplerAttribute>>? _cachedRows = null;
}

/// <summary>
/// One column of a converted row, copied from a DataReaderAttribute.
/// </summary>
public class OfferDataSamplerAttribute
{
    public string DatabaseColumnName { get; set; }
    public ColumnDataType DataType { get; set; }
    public object Value { get; set; }
}

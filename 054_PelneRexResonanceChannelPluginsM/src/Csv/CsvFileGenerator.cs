/*
 * Writes CSV export rows to one or more files in a working directory, and starts a new file once
 * the current one grows past the configured upload size limit. The constructor sorts the field
 * mappings by ordinal and builds the header line. CreateCsvRow gives each row a copy of the empty
 * column slots, and rows resolve attribute names through TryGetDataFieldMap. WriteBatch opens a
 * writer the first time it is needed and writes the header before any row. Close records
 * statistics for each finished file, and GetCsvFilesStatistics returns them.
 */
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public class CsvFileGenerator
{
    /// <summary>
    /// Maps an attribute name to the mapping it resolved to; filled by TryGetDataFieldMap.
    /// </summary>
    private readonly Dictionary<string, DataFieldMap> _cachedHeaderInfo;
    /// <summary>
    /// Attribute names that matched no mapping, so later lookups for them return null without
    /// searching again.
    /// </summary>
    private readonly List<string> _skippedAttributeNames;
    private readonly List<CsvFileStats> _csvFileStats;
    /// <summary>
    /// Template of every column slot in ordinal order, with all values null; it is copied for each
    /// new row.
    /// </summary>
    private readonly Dictionary<string, CsvFieldInfo?> _cachedRowSetDictionary;
    private readonly IReadOnlyList<IAttribute>? _samplerAttributes;
    private readonly string _csvHeader;
    private readonly int _channelExecutionId;
    private readonly string? _workingDirectoryPath;
    private readonly bool _isSeeds;

    /// <summary>
    /// Per-file state: WriteBatch resets the header flag and the row count when it starts a new
    /// file.
    /// </summary>
    private bool _isHeadersWritten = false;
    private long _totalRowsProcessed;
    private StreamWriter? _currentCsvStreamWriter;

    private CsvFileGenerator(CsvFileGeneratorSettings settings)
    {
        _csvFileStats = new List<CsvFileStats>();
        _cachedHeaderInfo = new Dictionary<string, DataFieldMap>();
        _skippedAttributeNames = new List<string>();
        _cachedRowSetDictionary = new Dictionary<string, CsvFieldInfo?>();
        _channelExecutionId = settings.ChannelExecutionId;
        _workingDirectoryPath = settings.WorkingDirectoryPath;
        _samplerAttributes = settings.SamplerAttributes;
        _isSeeds = settings.IsSeeds;
        // Fields are joined with the unescaped form, and the escaped form replaces delimiter
        // characters found inside a value. With the default setting of backslash followed by t,
        // fields are joined with a tab, and a tab inside a value becomes the three characters
        // backslash, backslash, t.
        UnescapedFieldDelimiter = Regex.Unescape(settings.FieldDelimiter);
        EscapedFieldDelimiter = Regex.Escape(settings.FieldDelimiter);
        IsTriggeredCampaign = settings.IsTriggeredCampaign;

        // Without mappings the constructor stops here, so Headers, DataFieldNames, the mapping
        // arrays and the header line are left null.
        if (settings.CustomFieldMappingsDictionary == null)
        {
            return;
        }

        // Sorting by Ordinal makes both the header order and the row column order follow the
        // ordinal.
        CustomFieldMappings = settings.CustomFieldMappingsDictionary.OrderBy(x => x.Ordinal).ToArray();

        // Only mappings with an attribute name count as occupied. They alone supply the header
        // names, the DataFieldNames map, the lookup targets and the field count in the statistics;
        // a repeated DataFieldName makes ToDictionary throw.
        OccupiedFieldMappings = CustomFieldMappings.Where(x => !string.IsNullOrWhiteSpace(x.AttributeName)).ToArray();
        Headers = OccupiedFieldMappings.Select(x => x.DataFieldName).ToArray();
        DataFieldNames = OccupiedFieldMappings.ToDictionary(
            x => x.DataFieldName,
            x => x.InternalDataFieldName);
        var cachedHeaders = new StringBuilder(128);
        foreach (var header in Headers)
        {
            if (cachedHeaders.Length > 0)
            {
                cachedHeaders.Append(UnescapedFieldDelimiter);
            }

            cachedHeaders.Append(header);
        }

        _csvHeader = cachedHeaders.ToString();

        // One empty slot for every mapping, occupied or not, keyed by data field name; a repeated
        // name makes Add throw.
        foreach (var column in CustomFieldMappings)
        {
            _cachedRowSetDictionary.Add(column.DataFieldName, null);
        }
    }

    /// <summary>
    /// Resolves an attribute name to its mapping and caches both hits and misses. If the name
    /// matches a sampler attribute after ReformatAttributeName (ignoring case), it looks for a
    /// mapping by that attribute's ID and then by name; if not, it looks by name only. For example,
    /// "Email" with no sampler match finds a mapping whose AttributeName is "EMAIL".
    /// </summary>
    internal DataFieldMap? TryGetDataFieldMap(string attributeName)
    {
        if (_skippedAttributeNames.Contains(attributeName))
        {
            return null;
        }

        if (_cachedHeaderInfo.TryGetValue(attributeName, out var dataFieldMap))
        {
            return dataFieldMap;
        }

        IAttribute? exportedAttribute = null;

        if (_samplerAttributes?.Any() == true)
        {
            exportedAttribute = _samplerAttributes
                .Where(x => string.Equals(MarigoldHelper.ReformatAttributeName(x), attributeName, StringComparison.InvariantCultureIgnoreCase))
                .FirstOrDefault();
        }

        //First, we try to locate the field representing the attribute by attribute guid
        //Or we try to locate the field representing it by attribute name, this is for multi-choice fields where we allow
        //users to specify their own field using the attribute name directly
        var dataFieldMapOut = exportedAttribute == null
            ? OccupiedFieldMappings.Where(h => string.Equals(h.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()
            : OccupiedFieldMappings.Where(h => h.AttributeId == exportedAttribute.ID).FirstOrDefault()
              ?? OccupiedFieldMappings.Where(h => string.Equals(h.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

        if (dataFieldMapOut == null)
        {
            _skippedAttributeNames.Add(attributeName);
            return null;
        }

        CacheDataFieldMap(dataFieldMapOut, attributeName);

        return dataFieldMapOut;
    }

    private void CacheDataFieldMap(DataFieldMap dataFieldMap, string attributeName)
    {
        _cachedHeaderInfo.TryAdd(attributeName, dataFieldMap);
    }

    public bool IsTriggeredCampaign { get; }

    public string UnescapedFieldDelimiter { get; }
    public string EscapedFieldDelimiter { get; }

    public string? CurrentFileName => GetCurrentFileName();

    public Uri? CurrentFileUri { get; private set; }

    public string[] Headers { get; }

    public Dictionary<string, string> DataFieldNames { get; }

    private DataFieldMap[] CustomFieldMappings { get; }

    private DataFieldMap[] OccupiedFieldMappings { get; }

    /// <summary>
    /// Reading the name opens a writer, and so creates the file, when none is open, because
    /// CurrentFileUri is only set when a file is created.
    /// </summary>
    private string? GetCurrentFileName()
    {
        if (_currentCsvStreamWriter == null)
        {
            _currentCsvStreamWriter = CreateFileWriter();
        }
        return CurrentFileUri?.Segments.LastOrDefault();
    }

    private string GetCsvHeaders()
    {
        return _csvHeader;
    }

    /// <summary>
    /// Each row gets its own new dictionary copied from the template, so rows never share one.
    /// </summary>
    public Dictionary<string, CsvFieldInfo?> InitializeRowSet()
    {
        return new Dictionary<string, CsvFieldInfo?>(_cachedRowSetDictionary);
    }

    /// <summary>
    /// Returns the list itself, so callers also see the entries that later Close calls add.
    /// </summary>
    public List<CsvFileStats> GetCsvFilesStatistics()
    {
        return _csvFileStats;
    }

    public static CsvFileGenerator Create(CsvFileGeneratorSettings settings)
    {
        // A blank delimiter is replaced by backslash-t in the caller's settings object, and the
        // constructor then unescapes it to a tab.
        if (string.IsNullOrWhiteSpace(settings.FieldDelimiter))
        {
            settings.FieldDelimiter = "\\t";
        }

        return new CsvFileGenerator(settings);
    }

    /// <summary>
    /// Empties the list it is given: each row is written as one line and then removed, so the
    /// caller's list is empty afterwards. A null list still creates the file and writes the header.
    /// </summary>
    public void WriteBatch(List<CsvDataRow> rows)
    {
        try
        {
            //if writer is null, we do not have a writer for this process instance
            if (_currentCsvStreamWriter == null)
            {
                _currentCsvStreamWriter = CreateFileWriter();
            }

            // CSV File gets generated early on in the process, at a time when we might not know the number of fields we are going to write
            // We insert headers outside of column name construction to ensure headers row is always written first.
            if (!_isHeadersWritten)
            {
                _currentCsvStreamWriter.WriteLine(GetCsvHeaders());
                _isHeadersWritten = true;
            }

            if (rows == null)
            {
                return;
            }

            //check file size every time, will roll to a new file if necessary, this is efficient enough
            if ((_currentCsvStreamWriter.BaseStream.Length) > AppSettingsConfig.Plugins.Marigold.FileUploadMaxSize)
            {
                // Close records the finished file's statistics before the counters are reset. The
                // size check runs before the batch is written, so a file can go past the limit by
                // up to one batch.
                Close();
                //reset flags since we are creating a new file
                _isHeadersWritten = false;
                _totalRowsProcessed = 0;
                _currentCsvStreamWriter = CreateFileWriter();
                _currentCsvStreamWriter.WriteLine(GetCsvHeaders());
                _isHeadersWritten = true;
            }

            // Counts rows for the current file only; the count restarts when a new file is
            // started, and Close reads it into the statistics.
            _totalRowsProcessed += rows.Count;

            while (rows.Any())
            {
                var firstCsvLine = rows[0];
                _currentCsvStreamWriter.WriteLine(firstCsvLine.ToString());
                rows.Remove(firstCsvLine);
            }
        }
        catch (Exception err)
        {
            // Logs the exception, then rethrows it unchanged so callers still see it.
            LoggerHelper.HandleException(err, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Names the file RPICD_&lt;execution id&gt;_Export_&lt;local yyyyMMdd&gt;_&lt;eight upper-case
    /// hex characters from a new GUID&gt;, adds _SEEDS for seed runs and ends with .txt, so two
    /// files in one execution get different names. Throws if the working directory is blank, is not
    /// a valid URI or does not exist.
    /// </summary>
    private StreamWriter CreateFileWriter()
    {
        var fileName = $"RPICD_{_channelExecutionId}_Export_{DateTime.Now:yyyyMMdd}_{Guid.NewGuid().ToString("N")[..8].ToUpper()}{(_isSeeds ? "_SEEDS" : string.Empty)}.txt";
        var path = _workingDirectoryPath;
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new MarigoldPelneRexException("File generator working directory not found");
        }
        if (!path.EndsWith("/"))
        {
            path += "/";
        }

        var pathUriBuilder = new UriBuilder(new Uri(path));
        pathUriBuilder.Path += fileName;

        if (!Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out var outputUri))
        {
            throw MarigoldPelneRexException.AnInvalidUniformResourceIdentifierURIIsDetected(outputUri!);
        }

        // Checks that the directory exists, not the file; the file itself is created by the Append
        // mode below.
        if (!Directory.Exists(outputUri.IsAbsoluteUri ? outputUri.LocalPath : outputUri.ToString()))
        {
            throw MarigoldPelneRexException.AttemptedToAccessAPathThatIsNotOnTheDisk(outputUri.ToString());
        }

        // Append mode creates the file, or adds to the end of it if a file with that name already
        // exists.
        var csvStreamWriter = new StreamWriter(new FileStream(pathUriBuilder.Uri.LocalPath, FileMode.Append));
        //we rely on default flushing mechanism since we rewrite the same file constantly
        csvStreamWriter.AutoFlush = true;
        // The URI is set only after the stream has opened, so a failed open leaves the previous
        // URI in place.
        CurrentFileUri = pathUriBuilder.Uri;

        return csvStreamWriter;
    }

    public CsvDataRow CreateCsvRow()
    {
        return CsvDataRow.Create(this);
    }

    /// <summary>
    /// Records statistics while the writer still exists, because UpdateCsvFileStatistics does
    /// nothing once it is null. Exceptions are traced, not thrown. Clearing the writer makes the
    /// next WriteBatch or CurrentFileName call open a new file.
    /// </summary>
    public void Close()
    {
        try
        {
            UpdateCsvFileStatistics();
            _currentCsvStreamWriter?.Flush();
            _currentCsvStreamWriter?.Dispose();
            _currentCsvStreamWriter = null;
        }
        catch (Exception e)
        {
            Trace.TraceError($"{typeof(CsvFileGenerator).FullName}{Environment.NewLine}{e}");
        }
    }

    private void UpdateCsvFileStatistics()
    {
        if (_currentCsvStreamWriter == null)
        {
            return;
        }

        // CurrentFileName does not create a file here, because the writer is known to be open at
        // this point.
        var statistics = new CsvFileStats
        {
            FileName = CurrentFileName,
            RecordCount = _totalRowsProcessed,
            Size = _currentCsvStreamWriter.BaseStream.Length,
            DataFieldsCount = OccupiedFieldMappings.Length
        };

        _csvFileStats.Add(statistics);
    }
}

/// <summary>
/// Inputs for Create; Create rewrites FieldDelimiter when it is blank.
/// </summary>
public class CsvFileGeneratorSettings
{
    public string? WorkingDirectoryPath { get; set; }
    public DataFieldMap[]? CustomFieldMappingsDictionary { get; set; }
    public IReadOnlyList<IAttribute>? SamplerAttributes { get; set; }
    public int ChannelExecutionId { get; set; }
    public string? FieldDelimiter { get; set; }
    public bool IsTriggeredCampaign { get; set; }
    public bool IsSeeds { get; set; }
}

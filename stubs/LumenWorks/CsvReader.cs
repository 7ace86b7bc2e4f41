// Stand-in for LumenWorks' CsvReader (no registry serves it): the members the Acoustic channel calls, reading through
// CsvHelper.
using System.Globalization;

namespace LumenWorks.Framework.IO.Csv;

/// <summary>Reads a CSV text one record at a time; with headers, a field is found by its column name.</summary>
public sealed class CsvReader : IDisposable
{
    private readonly CsvHelper.CsvReader _reader;
    private readonly bool _hasHeaders;
    private bool _headerRead;

    public CsvReader(TextReader reader, bool hasHeaders)
    {
        _reader = new CsvHelper.CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
        {
            HasHeaderRecord = hasHeaders,
            MissingFieldFound = null,
            BadDataFound = null,
        });
        _hasHeaders = hasHeaders;
    }

    /// <summary>Moves to the next record; false at the end of the text.</summary>
    public bool ReadNextRecord()
    {
        if (_hasHeaders && !_headerRead)
        {
            _headerRead = true;
            if (!_reader.Read())
            {
                return false;
            }
            _reader.ReadHeader();
        }
        return _reader.Read();
    }

    /// <summary>The field of the current record in the named column; an unknown column throws.</summary>
    public string this[string field] => _reader.GetField(field) ?? throw new ArgumentException($"'{field}' field header not found.", nameof(field));

    /// <summary>The names of the columns, read from the first line.</summary>
    public string[] GetFieldHeaders() => _reader.HeaderRecord ?? [];

    public void Dispose() => _reader.Dispose();
}

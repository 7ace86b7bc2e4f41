/*
 * Holds one CSV line as a dictionary keyed by the header names given at construction, with every
 * value starting as null. AddDataFieldValue fills the column whose name matches
 * case-insensitively, and ToString joins the cells with commas.
 */
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;

public class CsvDataRow
{
    private readonly Dictionary<string, CsvFieldInfo> _columnsDictionary;
    public CsvDataRow(IEnumerable<string> headers)
    {
        _columnsDictionary = new Dictionary<string, CsvFieldInfo>();

        foreach (var item in headers)
        {
            // Dictionary.Add throws an ArgumentException on a header repeated with exactly the
            // same spelling. Headers that differ only in case both become keys.
            _columnsDictionary.Add(item, null);
        }
    }

    public void AddDataFieldValue(string name, string value, DataFieldType fieldType)
    {
        var type = string.Empty;
        
        foreach (var kvp in _columnsDictionary)
        {
            // The dictionary compares keys case-sensitively, so the loop looks for a
            // case-insensitive match and keeps the stored spelling, which the indexer below needs.
            if (!string.Equals(kvp.Key, name, StringComparison.InvariantCultureIgnoreCase))
            {
                continue;
            }

            type = kvp.Key;
            break;
        }

        // A name with no matching header is ignored without error.
        if (string.IsNullOrEmpty(type))
        {
            return;
        }
        
        // A second call for the same column overwrites the first value.
        _columnsDictionary[type] = new CsvFieldInfo { Value = value, DataType = fieldType };
    }

    public override string ToString()
    {
        var buffer = new StringBuilder(128);
        var first = true;

        foreach (var kvp in _columnsDictionary)
        {
            if (!first)
            {
                buffer.Append(",");
            }

            first = false;

            // An unset column appends nothing. For example, with headers Email and Name, setting
            // only "email" to a,b gives "a,b" in quotes followed by a trailing comma.
            buffer.Append(kvp.Value?.StringToCsvCell());
        }

        return buffer.ToString();
    }
}

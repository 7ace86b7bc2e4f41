/*
 * Row-by-row reader over query results: Read advances, then values are read by field name or
 * index.
 */
using System.Data;

namespace PelneRex.Shared.DatabaseAccess;

public interface ISQLDataReader
{
    bool Read();

    object[] GetValues();

    void Close();

    DataTable GetSchemaTable();

    object GetRowValue(string field);
    object GetRowValue(int fieldIndex);
}

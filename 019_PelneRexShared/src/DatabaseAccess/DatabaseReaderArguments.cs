using System.Collections.Generic;
using System.Data;

namespace PelneRex.Shared.DatabaseAccess;

/// <summary>
/// What a data reader is opened on: one query, or a batch of queries whose last non tidy-up query
/// is the one read (the others are run first, the tidy-up ones are kept for afterwards), and the
/// connection to use (a new one when null). Attempts counts the tries made so far.
/// </summary>
public class DatabaseReaderArguments
{
    public DatabaseReaderArguments(string query)
    {
        Query = query;
    }

    public DatabaseReaderArguments(string query, IDbConnection connection)
        : this(query)
    {
        Connection = connection;
    }

    public DatabaseReaderArguments(List<string> queries, IDbConnection connection)
    {
        Queries = queries;
        Connection = connection;
    }

    public string Query { get; set; }

    public List<string> Queries { get; set; }

    public List<string> TidyUpQueries { get; set; }

    public IDbConnection Connection { get; set; }

    public int Attempts { get; set; }

    public bool IsMultiQuery => Queries != null && Queries.Count > 0;
}

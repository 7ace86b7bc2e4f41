/*
 * Makes sure Npgsql connection strings set GSS Encryption Mode. If none is given, it appends
 * Disable. Each distinct input string is parsed once and its result is cached for later calls.
 */
using Npgsql;
using System.Collections.Concurrent;
using System.Data.Common;

namespace PelneRex.Shared.DataModels;

public static class NpgsqlConnectionStringDefaults
{
    private const string GssEncryptionModeKeyword = "GSS Encryption Mode";

    private static readonly ConcurrentDictionary<string, string> Normalised = new ConcurrentDictionary<string, string>();

    public static string Apply(string connectionString)
    {
        // Null, empty and whitespace-only strings are returned as they are and are never cached.
        if (string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }

        return Normalised.GetOrAdd(connectionString, cs => ApplyDefaults(cs));
    }

    private static string ApplyDefaults(string connectionString)
    {
        NpgsqlConnectionStringBuilder builder;
        try
        {
            builder = new NpgsqlConnectionStringBuilder(connectionString);
        }
        catch (ArgumentException)
        {
            // A string the builder cannot parse is returned unchanged, so the connection attempt
            // reports the error itself.
            return connectionString;
        }

        // ShouldSerialize is true only when the keyword was set explicitly, so a caller's own
        // choice is kept.
        if (builder.ShouldSerialize(GssEncryptionModeKeyword))
        {
            return connectionString;
        }

        // Trailing spaces and semicolons are trimmed first, so "Host=db; " becomes "Host=db;GSS
        // Encryption Mode=Disable".
        return $"{connectionString.TrimEnd().TrimEnd(';')};{GssEncryptionModeKeyword}={GssEncryptionMode.Disable}";
    }
}

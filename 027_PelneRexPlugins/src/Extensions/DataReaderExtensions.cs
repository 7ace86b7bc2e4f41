namespace PelneRex.Plugins.Extensions;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

/// <summary>
/// Extension methods for <see cref="IDataReader"/> instances, providing helpers to reduce ordinal lookups and
/// improve performance when reading large or wide result sets.
/// </summary>
public static class DataReaderExtensions
{
    /// <summary>
    /// Creates a case-insensitive map of column names to their zero-based ordinal positions for the specified <see cref="IDataReader"/>.
    /// </summary>
    /// <param name="reader">The data reader whose column names and ordinals should be mapped. Cannot be <see langword="null"/>.</param>
    /// <returns>A read-only dictionary mapping column names to their corresponding ordinal positions. The dictionary is
    /// case-insensitive and contains entries for each column in the reader.</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="reader"/> is <see langword="null"/>.</exception>
    public static ReadOnlyDictionary<string, int> GetColumnNameOrdinalMap(this IDataReader reader)
    {
        // Built once per result set so GetValue can avoid a GetOrdinal call for every row.
        ArgumentNullException.ThrowIfNull(reader, nameof(reader));

        // If there are multiple columns with the same name (OrdinalIgnoreCase)
        // keep the lowest ordinal value.
        var dictionary = Enumerable.Range(0, reader.FieldCount)
                                   .GroupBy(i => reader.GetName(i), StringComparer.OrdinalIgnoreCase)
                                   .ToDictionary(g => g.Key,
                                                 g => g.First(),
                                                 StringComparer.OrdinalIgnoreCase);

        // Read-only so a shared map cannot be changed while several readers use it.
        var map = new ReadOnlyDictionary<string, int>(dictionary);

        return map;
    }

    /// <summary>
    /// Retrieves the value of the specified column from the current row of the <see cref="IDataReader"/>, converted to
    /// the specified type.
    /// </summary>
    /// <typeparam name="T">The type to which the column value should be converted. This type must be compatible with the underlying data in
    /// the specified column.</typeparam>
    /// <param name="reader">The data reader from which to retrieve the column value. Cannot be <see langword="null"/>.</param>
    /// <param name="columnName">The name of the column whose value is to be retrieved. Cannot be <see langword="null"/> or empty.</param>
    /// <param name="columnMap">A dictionary mapping column names to their zero-based ordinal positions. Used for efficient column lookup. Cannot
    /// be <see langword="null"/>.</param>
    /// <returns>The value of the specified column, converted to type <typeparamref name="T"/>. Returns the default value
    /// for <typeparamref name="T"/> if the column value is null.</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="reader"/> or <paramref name="columnMap"/> is <see langword="null"/>.</exception>
    /// <exception cref="InvalidCastException">Thrown if the value cannot be cast or converted to type <typeparamref name="T"/>.</exception>
    public static T GetValue<T>(this IDataReader reader, string columnName, IReadOnlyDictionary<string, int> columnMap)
    {
        ArgumentNullException.ThrowIfNull(reader, nameof(reader));
        ArgumentNullException.ThrowIfNull(columnMap, nameof(columnMap));

        // Get the ordinal position of the column by name
        var columnOrdinal = columnMap.TryGetValue(columnName, out var i)
            ? i
            : reader.GetOrdinal(columnName);

        // A database null becomes default(T), for example 0 for int and null for int?.
        if (reader.IsDBNull(columnOrdinal))
        {
            return default!;
        }

        // Get the database value for the specified column
        object record = null;

        try
        {
            // A direct unbox only works when the stored type matches exactly, for example an Int64
            // column read as int fails and falls through.
            record = reader.GetValue(columnOrdinal);
            return (T)record;
        }
        catch (Exception)
        {
            // Ignore and try the parse method next
        }

        // Try to parse the value using a 'TryParse' method if the type has one
        if (TryParse<T>(record?.ToString(), out var parsedValue))
        {
            return parsedValue;
        }

        // Next attempt a cast (not convert), throw an exception on failure
        try
        {
            // Repeats the cast only to produce a wrapped InvalidCastException that names the
            // column and ordinal.
            return (T)record;
        }
        catch (Exception ex) when(ex is InvalidCastException or FormatException)
        {
            throw new InvalidCastException($"Error converting column '{columnName}' at ordinal {columnOrdinal} " +
                                           $"to type {typeof(T).FullName}.", ex);
        }
    }

    /// <summary>
    /// Looks up a public static TryParse(string, out T) on T, or on the underlying type for
    /// Nullable types.
    /// </summary>
    private static bool TryParse<TValue>(string input, out TValue result)
    {
        result = default(TValue)!;

        var conversionType = typeof(TValue);
        var nullable = Nullable.GetUnderlyingType(conversionType);

        if (nullable is not null)
        {
            // For int? the int.TryParse method is used and its boxed result then unboxes to int?.
            conversionType = nullable;
        }

        var tryParse = conversionType.GetMethod("TryParse", [
           typeof(string),
           conversionType.MakeByRefType()
        ]);

        // string has no TryParse, so the text itself is returned; any other type without one
        // fails.
        if (tryParse is null)
        {
            if (typeof(TValue) != typeof(string))
            {
                return false;
            }

            result = (TValue)(object)input;
            return true;
        }

        var parameters = new object[] { input, null! };

        bool success;

        try
        {
            // A TryParse that throws counts as a failed parse rather than an error.
            success = (bool)tryParse.Invoke(null, parameters)!;
        }
        catch (Exception)
        {
            return false;
        }

        if (success is false)
        {
            return false;
        }

        try
        {
            result = (TValue)parameters[1];
            return true;
        }
        catch (InvalidCastException)
        {
            return false;
        }
    }
}

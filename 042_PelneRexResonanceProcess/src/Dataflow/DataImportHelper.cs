using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared;
using System.Collections.Generic;
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseMapping;
using System.Linq;
using System.IO;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Static helpers for delimited-file imports: split lines, infer column names and types,
    /// validate rows against a saved definition, create the import table and refresh the catalogue.
    /// </summary>
    public static class DataImportHelper
    {
        #region CreateDatabaseTable

        /// <summary>
        /// Create the DatabaseTable object and query the database if runQuery is set to true
        /// </summary>
        /// <param name="databaseAdapterObjects">Database adapter object by specific database ID</param>
        /// <param name="dataImport">The data import object</param>
        /// <param name="runQuery">True if query is to be executed</param>
        /// <returns></returns>
        public static DatabaseTable CreateDatabaseTable(DatabaseAdapterObjects databaseAdapterObjects,
            DataImport dataImport, bool runQuery)
        {
            IQueryGenerator queryGenerator = databaseAdapterObjects.QueryGenerator;

            // Schema choice falls back in order: data import schema, then write schema, then
            // default schema. Empty strings count as unset at each step.
            string dataImportSchema = databaseAdapterObjects.QueryGenerator.DataImportSchema;
            if (string.IsNullOrEmpty(dataImportSchema))
            {
                dataImportSchema = !string.IsNullOrEmpty(databaseAdapterObjects.QueryGenerator.WriteSchema)
                    ? databaseAdapterObjects.QueryGenerator.WriteSchema
                    : databaseAdapterObjects.QueryGenerator.DefaultSchema;
            }

            DatabaseTable dt = new DatabaseTable
            {
                Schema = dataImportSchema,
                TableName = dataImport.TableName
            };

            // Only the first column flagged IsKey becomes the primary key. Any further key flags
            // are ignored, and with no key column the table is created without one.
            DataImportColumn column = dataImport.Columns.FirstOrDefault(col => col.IsKey);

            foreach (DataImportColumn col in dataImport.Columns)
            {
                // A positive Length forces a text database type of that length, whatever DataType
                // says. The declared DataType is still passed as the column's logical type.
                if (col.Length > 0)
                {
                    // columns with a length are created as text columns of that length
                    dt.AddColumn(col.Name, col.DataType, queryGenerator.GetDatabaseType(ColumnDataType.String, col.Length), col.Length);
                } 
                else
                {
                    dt.AddColumn(col.Name, col.DataType, queryGenerator.GetDatabaseType(col.DataType, 0), 0);
                }
            }

            if (runQuery)
            {
                List<string> queryList = new();

                // A key column with a null or empty name gives no primary key, so the table is
                // still created.
                PrimaryKeyIndex? primaryKeyIndex = string.IsNullOrEmpty(column?.Name) ? null : new PrimaryKeyIndex(column?.Name);
                // The last argument is the negation of DeleteExistingTable, so the generator is
                // asked to keep an existing table unless the definition asks for it to be deleted.
                queryGenerator.GetQueryStrings_CreateTable(queryList, dt, primaryKeyIndex, null, !dataImport.DeleteExistingTable);

                databaseAdapterObjects.DatabaseAccess.Execute(queryList);
            }

            return dt;
        }

        #endregion

        #region TempTableExists

        /// <summary>
        /// Check if temp table exists in database
        /// </summary>
        /// <param name="databaseAdapterObjects">Database adapter object by specific database ID</param>
        /// <param name="dataImport">Data import object</param>
        /// <returns></returns>
        public static bool TempTableExists(DatabaseAdapterObjects databaseAdapterObjects, DataImport dataImport)
        {
            try
            {
                // The lookup uses only DataImportSchema, with none of the fallbacks
                // CreateDatabaseTable uses. Table names are compared ignoring case, and a null
                // table name counts as no match.
                return databaseAdapterObjects.DatabaseMapping.GetTableList(databaseAdapterObjects.QueryGenerator.DataImportSchema).Any(t => t.TableName?.Equals(dataImport.TableName, StringComparison.InvariantCultureIgnoreCase) ?? false);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                // The exception is logged and then rethrown with its original stack trace, so
                // callers still see the failure.
                throw;
            }
        }

        #endregion

        #region RefreshCatalog

        /// <summary>
        /// Refresh database catalog
        /// </summary>
        /// <param name="connectionStrings">Connection strings to the operation database</param>
        /// <param name="databaseAdapterObjects">Database adapter object by specific database ID</param>
        public static void RefreshCatalog(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseAdapterObjects)
        {
            using DatabaseObjectsDataContext databaseObjectsDataContext = new DatabaseObjectsDataContext(connectionStrings.OperationDatabase, false);
            databaseAdapterObjects.DatabaseMapping.RefreshDatabaseMappings(databaseObjectsDataContext,
                databaseAdapterObjects.QueryGenerator.DefaultSchema,
                databaseAdapterObjects.QueryGenerator.WriteSchema,
                databaseAdapterObjects.QueryGenerator.AdditionalSchema,
                databaseAdapterObjects.QueryGenerator.DataImportSchema,
                databaseAdapterObjects.QueryGenerator.PIIVaultSchema,
                databaseAdapterObjects.DatabaseID);
        }

        #endregion

        /// <summary>
        /// Splits one line into fields. Quotes group text that may contain the delimiter, and a
        /// doubled quote inside a quoted field yields one literal quote. CR and LF outside quotes
        /// are dropped. Example with a comma delimiter: a,"b,c",d gives [a, "b,c" without quotes,
        /// d].
        /// </summary>
        public static string[] ParseLine(string csv, char delimiter)
        {
            List<string> cols = new List<string>();
            string currentCol = "";
            bool quote = false;

            for (int i = 0; i < csv.Length; i++)
            {
                char c = csv[i];
                // for reading " that são dobradas "" 
                char nextChar = i == (csv.Length - 1) ? ' ' : csv[i + 1];

                // Quotes are always processed. The delimiter, CR and LF are special only outside a
                // quoted field; inside one they are kept as text.
                if ((c == '"' || c == delimiter || c == '\r' || c == '\n') && (c == '"' || !quote))
                {
                    if (c == ' ')
                    {
                        continue;
                    }
                    else
                    {
                        if (c == '"')
                        {
                            if (quote && nextChar == '"')
                            {
                                // Skips the second quote of a doubled pair, so only one quote
                                // character is added to the field.
                                i = i + 1;
                                currentCol += c;
                            }
                            else
                            {
                                if (quote)
                                {
                                    // A closing quote ends the field at once. When the delimiter
                                    // follows, it is consumed here so that no extra empty field is
                                    // added.
                                    cols.Add(currentCol);
                                    if (nextChar == delimiter)
                                    {
                                        i = i + 1; // ignorar a próxima ',' ou blank
                                    }
                                    currentCol = "";
                                    quote = false;
                                }
                                else
                                {
                                    quote = true;
                                }
                            }
                        }
                        else if (c == delimiter)
                        {
                            cols.Add(currentCol);
                            currentCol = "";
                        }
                    }
                }
                else
                {
                    currentCol += c;
                }

                // On the last character the pending field is flushed. A line ending in a delimiter
                // therefore yields a trailing empty field, and an empty line yields an empty
                // array.
                if (csv.Length - i == 1)
                {
                    cols.Add(currentCol);
                    currentCol = "";
                }
            }
            return cols.ToArray();
        }

        /// <summary>
        /// Reads a .csv file from given input filePath and returns a list of DataImportColumn objects extracted from the file.
        /// If file's first row does not contain column names or contains column names with invalid chars, generates 
        /// column names in the format "Column{number}".
        /// If file does not contain columns to read, DataType is derived from the MaxLinesToRead parameter from the first 1000 lines
        /// </summary>
        /// <param name="filePath">Path to csv file on the server side to read</param>
        /// <param name="separator">Separator character used while reading columns from csv file</param>
        /// <param name="hasHeaderRow">Added for reference for later stages of the data import process</param>
        /// <param name="maxLineToRead">Max lines to read from csv file, default to 1000</param>
        /// <returns></returns>
        public static List<DataImportColumn> ExtractColumnsFromFile(string filePath, char separator, out bool hasHeaderRow, int maxLineToRead = 1000)
        {
            // The out parameter is set before the reader is opened, so it has a value on every
            // path.
            try
            {
                hasHeaderRow = false;
                using StreamReader sr = new StreamReader(filePath);
                return ExtractColumnsFromStream(sr, separator, ref hasHeaderRow, maxLineToRead);
            }
            catch (System.IO.IOException)
            {
                // I/O errors pass through unchanged so callers can tell file-access failures
                // apart. Every other failure is wrapped with a message.
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRexException.WithMessage("Failed to extract columns from file", ex);
            }
        }

        /// <summary>
        /// Reads at most maxLineToRead lines. The first line decides between header and data. Each
        /// later line can only widen a column's type, and text lengths only grow.
        /// </summary>
        public static List<DataImportColumn> ExtractColumnsFromStream(StreamReader sr, char separator, ref bool hasHeaderRow, int maxLineToRead = 1000)
        {
            int lineNumber = 1;
            List<DataImportColumn> columns = new();
            do
            {
                string? line = sr.ReadLine();
                if (line == null)
                {
                    break;
                }

                string[] fields = ParseLine(line, separator);
                int fieldCounter = 0;

                if (lineNumber == 1)
                {
                    // When any field on the first line is numeric, a date or longer than 50
                    // characters, the line is treated as data and the columns are named Column1,
                    // Column2 and so on.
                    columns = GenerateColumnsWithNames(fields, out hasHeaderRow);

                    // Stash the original physical position so values can be re-aligned
                    // to columns by index, not just by name.
                    for (int ord = 0; ord < columns.Count; ord++)
                    {
                        columns[ord].SourceOrdinal = ord;
                    }

                    if (!hasHeaderRow)
                    {
                        foreach (DataImportColumn column in columns)
                        {
                            // Each column comes from one of these same fields, so indexing by
                            // fieldCounter cannot overrun here.
                            string rawValue = fields[fieldCounter].Trim('"');
                            if (!string.IsNullOrEmpty(rawValue) && !rawValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                            {
                                column.DataType = GetDataType(rawValue);
                                if (column.DataType == ColumnDataType.String && rawValue.Length > column.Length)
                                {
                                    column.Length = rawValue.Length;
                                }
                            }
                            fieldCounter++;
                        }
                    }
                }
                else
                {
                    foreach (DataImportColumn column in columns)
                    {
                        // Short rows leave the remaining columns untouched. Extra fields beyond
                        // the column count are ignored.
                        if (fieldCounter < fields.Length)
                        {
                            string rawValue = fields[fieldCounter].Trim('"');
                            // Empty and "null" values never change a column's type or length.
                            if (!string.IsNullOrEmpty(rawValue) && !rawValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                            {
                                // With a header, the first data line sets the starting type
                                // directly. Later lines only widen it.
                                if (lineNumber == 2 && hasHeaderRow)
                                {
                                    column.DataType = GetDataType(rawValue);
                                    if (column.DataType == ColumnDataType.String && rawValue.Length > column.Length)
                                    {
                                        column.Length = rawValue.Length;
                                    }
                                }
                                else if (lineNumber <= maxLineToRead)
                                {
                                    ColumnDataType currType = column.DataType;
                                    ColumnDataType newType = GetDataType(rawValue);

                                    // Types only widen: integer to decimal, and any number mixed
                                    // with a date to text. A text column with Length 0 has held no
                                    // real text yet, so it can still become a more specific type.
                                    if (newType == ColumnDataType.String && currType != ColumnDataType.String)
                                    {
                                        // a string value took the column as a text value
                                        column.DataType = ColumnDataType.String;
                                    }
                                    else if (newType == ColumnDataType.Decimal && currType == ColumnDataType.Integer)
                                    {
                                        // an int took the column as a decimal
                                        column.DataType = ColumnDataType.Decimal;
                                    }
                                    else if (newType == ColumnDataType.DateTime && currType == ColumnDataType.Integer ||
                                             newType == ColumnDataType.DateTime && currType == ColumnDataType.Decimal)
                                    {
                                        // a datetime value got in an integer or decimal column
                                        column.DataType = ColumnDataType.String;
                                    }
                                    else if (newType == ColumnDataType.DateTime && currType == ColumnDataType.String && column.Length == 0)
                                    {
                                        // if column.Length == 0 this means we dont have a single text value in that column so far
                                        // a datetime type value got in such a column
                                        // set the column to datetime type
                                        column.DataType = ColumnDataType.DateTime;
                                    }
                                    else if (newType == ColumnDataType.BigInteger && currType == ColumnDataType.String && column.Length == 0)
                                    {
                                        // a long type value got in a text column without text values
                                        // set the column to long type
                                        column.DataType = ColumnDataType.BigInteger;
                                    }
                                    else if (newType == ColumnDataType.Integer && currType == ColumnDataType.String && column.Length == 0)
                                    {
                                        // a integer value got in a text column without text values
                                        column.DataType = ColumnDataType.Integer;
                                    }
                                    else if (newType == ColumnDataType.Decimal && currType == ColumnDataType.String && column.Length == 0)
                                    {
                                        // a decimal value got in a text column without text values
                                        column.DataType = ColumnDataType.Decimal;
                                    }

                                    // Length tracks the longest value seen only while the column
                                    // is text. Values read before the column became text are not
                                    // counted.
                                    if (column.DataType == ColumnDataType.String && rawValue.Length > column.Length)
                                    {
                                        column.Length = rawValue.Length;
                                    }
                                }
                            }
                            fieldCounter++;
                        }
                    }
                }
                lineNumber++;
            }
            while (lineNumber <= maxLineToRead);

            return columns;
        }

        /// <summary>
        /// Extract data from the file with the path given as string.
        /// Return the generated columns out parameter, with the DataRows being generated based on the
        /// Raw row values, and validated data for better design of data import view.
        /// </summary>
        /// <param name="filePath">Path to read file from the server side</param>
        /// <param name="separator">Separator character to be used to read the file</param>
        /// <param name="maxRows">Max rows to be validated</param>
        /// <param name="dataImportColumns">List of columns based on which we will validate
        ///                                 row fields</param>
        /// <param name="columns">Out parameter to return the list of columns generated from the file</param>
        /// <param name="dataRows">Out parameter to return the list of validated data rows from thefile</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static bool ExtractDataFromFile(string filePath, char separator, List<DataImportColumn> dataImportColumns, int maxRows, bool hasHeaderRow, out List<DataImportColumn> columns, out List<DataImportRow> dataRows)
        {
            try
            {
                columns = new List<DataImportColumn>();
                dataRows = new List<DataImportRow>();

                int lineNumber = 1;

                using StreamReader sr = new StreamReader(filePath);
                if (!ExtractDataFromFileStream(sr, separator, maxRows, dataImportColumns, ref columns, dataRows, hasHeaderRow, lineNumber))
                {
                    return false;
                }
            }
            catch (System.IO.IOException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // A plain Exception is thrown here, unlike ExtractColumnsFromFile, which wraps
                // failures in PelneRexException.
                throw new Exception("Failed to extract data from file", ex);
            }
            return true;
        }

        /// <summary>
        /// Returns false when the definition's names produce a different number of columns. Lines
        /// up to maxRows are read and turned into rows; values are read by resolved file position,
        /// not by position in the definition.
        /// </summary>
        public static bool ExtractDataFromFileStream(StreamReader sr, char separator, int maxRows, List<DataImportColumn> dataImportColumns, ref List<DataImportColumn> columns, List<DataImportRow> dataRows, bool definitionHasHeaderRow, int lineNumber = 1)
        {
            int[]? sourceOrdinals = null;

            do
            {
                string? line = sr.ReadLine();
                if (line == null)
                {
                    break;
                }

                string[] fields = ParseLine(line, separator);
                int fieldCounter = 0;

                if (lineNumber == 1)
                {
                    // Build the columns from the definition's names, but DO NOT pair them by position
                    // against the file's fields - the user's header set may differ from
                    // the saved definition's, and naive positional pairing would then mislabel
                    // values. Definition columns are paired to file columns by Name or by
                    // their stored ordinal via ResolveSourceOrdinals below.
                    string[] definitionNames = dataImportColumns.Select(c => c.Name).ToArray();
                    // Definition names that do not look like headers are renamed Column1, Column2
                    // and so on. The name comparison below then fails, and type and length checks
                    // are skipped for those columns.
                    columns = GenerateColumnsWithNames(definitionNames, out bool definitionListLooksLikeHeaders);
                    if (dataImportColumns.Count != columns.Count)
                    {
                        return false;
                    }

                    // The first line is handed over as the header fields. Matching by name happens
                    // only when definitionHasHeaderRow is true; otherwise stored SourceOrdinals
                    // are used.
                    sourceOrdinals = ResolveSourceOrdinals(dataImportColumns, fields, definitionHasHeaderRow);

                    // Only consume the first line as a row of data when the definition has no
                    // header row or its column names do not look like header names.
                    if (!definitionHasHeaderRow || !definitionListLooksLikeHeaders)
                    {
                        DataImportRow rowDefinition = new DataImportRow();
                        foreach (DataImportColumn column in columns)
                        {
                            DataImportColumn corresponding = dataImportColumns[fieldCounter];
                            int fileIndex = sourceOrdinals[fieldCounter];
                            // A column whose resolved position is beyond the row's fields gets an
                            // empty value rather than an error.
                            string value = fileIndex < fields.Length ? fields[fileIndex].Trim('"') : string.Empty;
                            DataImportRowValue rowValue = new DataImportRowValue
                            {
                                ColumnID = column.ID,
                                Value = value
                            };
                            if (column.Name == corresponding.Name)
                            {
                                ColumnDataType currType = GetDataType(value);
                                bool isNull = value.Equals("null", StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(value);
                                // Empty or "null" values pass for non-text columns. A text
                                // column takes any value, a number column a narrower number.
                                if (!FitsDataType(currType, corresponding.DataType) && !(isNull && corresponding.DataType != ColumnDataType.String))
                                {
                                    rowValue.IsValid = false;
                                    rowValue.InvalidReason = "Incorrect data type";
                                }
                                // When both checks fail, the reasons are joined with a newline so
                                // neither is lost.
                                if (value.Length > corresponding.Length && corresponding.DataType == ColumnDataType.String)
                                {
                                    rowValue.IsValid = false;
                                    if (!string.IsNullOrEmpty(rowValue.InvalidReason))
                                    {
                                        rowValue.InvalidReason += Environment.NewLine + "Incorrect data length";
                                    }
                                    else
                                    {
                                        rowValue.InvalidReason = "Incorrect data length";
                                    }
                                }
                            }
                            rowDefinition.Values.Add(rowValue);
                            fieldCounter++;
                        }
                        dataRows.Add(rowDefinition);
                    }
                }
                else
                {
                    // Lazy-resolve in case reading did not start at the first line.
                    if (sourceOrdinals is null)
                    {
                        // The header flag is false here, so positions come from stored
                        // SourceOrdinals only.
                        sourceOrdinals = ResolveSourceOrdinals(dataImportColumns, fields, false);
                    }

                    DataImportRow rowDefinition = new DataImportRow();
                    foreach (DataImportColumn column in columns)
                    {
                        DataImportColumn corresponding = dataImportColumns[fieldCounter];
                        int fileIndex = sourceOrdinals[fieldCounter];
                        string value = fileIndex < fields.Length ? fields[fileIndex].Trim('"') : string.Empty;
                        DataImportRowValue rowValue = new DataImportRowValue
                        {
                            ColumnID = column.ID,
                            Value = value
                        };
                        // per line validations
                        if (lineNumber <= maxRows
                            && column.Name == corresponding.Name)
                        {
                            ColumnDataType currType = GetDataType(value);
                            // The output column takes the definition's type only when names match.
                            // Otherwise it keeps the default type.
                            column.DataType = corresponding.DataType;
                            bool isNull = value.Equals("null", StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(value);
                            if (!FitsDataType(currType, corresponding.DataType) && !(isNull && corresponding.DataType != ColumnDataType.String))
                            {
                                rowValue.IsValid = false;
                                rowValue.InvalidReason = "Incorrect data type";
                            }
                            if (value.Length > corresponding.Length && corresponding.DataType == ColumnDataType.String)
                            {
                                rowValue.IsValid = false;
                                if (!string.IsNullOrEmpty(rowValue.InvalidReason))
                                {
                                    rowValue.InvalidReason += Environment.NewLine + "Incorrect data length";
                                }
                                else
                                {
                                    rowValue.InvalidReason = "Incorrect data length";
                                }
                            }
                        }

                        rowDefinition.Values.Add(rowValue);
                        fieldCounter++;
                    }
                    dataRows.Add(rowDefinition);
                }
                lineNumber++;
            }
            while (lineNumber <= maxRows);

            return true;
        }

        #region DataImportHelper functions

        /// <summary>
        /// Header detection looks at all names together. If any name fails, every column is renamed
        /// by position and the raw names are dropped.
        /// </summary>
        private static List<DataImportColumn> GenerateColumnsWithNames(string[] columnNames, out bool hasHeaderRow)
        {
            List<DataImportColumn> columns = new();
            hasHeaderRow = CheckHeaderRow(columnNames);

            int counter = 1;
            foreach (string columnName in columnNames)
            {
                string finalColumnName = NormalizeColumnName(columnName);
                if (!hasHeaderRow)
                {
                    finalColumnName = "Column" + counter;
                    counter++;
                }
                columns.Add(new DataImportColumn { Name = finalColumnName });
            }
            return columns;
        }

        /// <summary>
        /// Normalize column name for header-detection equality and downstream file lookup
        /// </summary>
        /// <param name="rawName">Raw column name</param>
        /// <returns>Column name with spaces replaced by underscores if any spaces were found</returns>
        private static string NormalizeColumnName(string rawName)
        {
            // Empty / space-free names are returned as-is.
            if (string.IsNullOrEmpty(rawName) || !rawName.Contains(" "))
            {
                return rawName;
            }

            // Replace spaces with underscores, e.g., "Unsubscribe Date" -> "Unsubscribe_Date".
            return rawName.Replace(" ", "_");
        }

        /// <summary>
        /// Resolves, for each definition column, the position inside a row to read its
        /// value from. Two cases:
        /// <list type="bullet">
        /// <item><description><b>hasHeaderRow == true and header fields given</b>: match each
        /// definition column's <c>Name</c> to a header field (with spaces replaced by underscores)
        /// by case-insensitive equality. Definition columns with no match fall back to their
        /// own position.</description></item>
        /// <item><description><b>otherwise</b>: use the <c>SourceOrdinal</c> stored on the
        /// definition column, falling back to its own position when it is negative.</description></item>
        /// </list>
        /// </summary>
        public static int[] ResolveSourceOrdinals(IReadOnlyList<DataImportColumn> definitionColumns,
            string[]? headerFields, bool hasHeaderRow)
        {
            int[] sourceOrdinals = new int[definitionColumns.Count];

            if (hasHeaderRow && headerFields != null)
            {
                // Header names are matched ignoring case, after quotes are trimmed and spaces are
                // turned into underscores. The first occurrence of a duplicate name wins, and
                // empty names are skipped.
                Dictionary<string, int> headerNameToOrdinal = new(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < headerFields.Length; i++)
                {
                    string key = NormalizeColumnName(headerFields[i].Trim('"'));
                    if (!string.IsNullOrEmpty(key) && !headerNameToOrdinal.ContainsKey(key))
                    {
                        headerNameToOrdinal[key] = i;
                    }
                }

                for (int i = 0; i < definitionColumns.Count; i++)
                {
                    int resolved;
                    // An unmatched definition column falls back to its own index, which may point
                    // at an unrelated file column or past the end of the row.
                    sourceOrdinals[i] = headerNameToOrdinal.TryGetValue(definitionColumns[i].Name, out resolved) ? resolved : i;
                }
            }
            else
            {
                for (int i = 0; i < definitionColumns.Count; i++)
                {
                    int v = definitionColumns[i].SourceOrdinal;
                    // A negative SourceOrdinal means no stored position, so the column's own index
                    // is used.
                    sourceOrdinals[i] = v >= 0 ? v : i;
                }
            }
            return sourceOrdinals;
        }

        private static bool CheckHeaderRow(string[] columnNames)
        {
            foreach (string name in columnNames)
            {
                // if any of the values is not a valid column name do not treat as header row
                if (name.Length > 50 || GetDataType(name) != ColumnDataType.String)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether a value of the parsed type is legal in a column of the given type: any value in
        /// a text column, and an integer in a long or decimal column or a long in a decimal one.
        /// </summary>
        private static bool FitsDataType(ColumnDataType valueType, ColumnDataType columnType)
        {
            return valueType == columnType
                || columnType == ColumnDataType.String
                || columnType == ColumnDataType.Decimal && (valueType == ColumnDataType.Integer || valueType == ColumnDataType.BigInteger)
                || columnType == ColumnDataType.BigInteger && valueType == ColumnDataType.Integer;
        }

        /// <summary>
        /// Determines column data type based on what kind of data type the value can be parsed to
        /// </summary>
        /// <param name="value">Value to check which data type it is</param>
        /// <returns>ColumnDataType enum value representing how the input value needs to be treated</returns>
        private static ColumnDataType GetDataType(string value)
        {
            // Order matters: the narrowest numeric type wins. "5" is Integer, 3000000000 is Long,
            // and "1.5" is Decimal. Parsing uses the current culture.
            if (int.TryParse(value, out _))
            {
                return ColumnDataType.Integer;
            }
            if (long.TryParse(value, out _))
            {
                return ColumnDataType.BigInteger;
            }
            if (decimal.TryParse(value, out _))
            {
                return ColumnDataType.Decimal;
            }
            if (DateTime.TryParse(value, out _))
            {
                return ColumnDataType.DateTime;
            }
            return ColumnDataType.String;
        }
        #endregion
    }
}

/*
 * Translates MySQL column types to and from the ColumnDataType codes used elsewhere, and decides
 * which MySQL types carry a usable length. The string constants do two jobs: they are the switch
 * labels matched against the type names that schema queries report, and they are the type names
 * written into generated column definitions. ConvertToNORTALIADataType turns a DATA_TYPE and
 * COLUMN_TYPE pair into a code. ConvertFromNORTALIADataType builds a column definition from a
 * code, a length and nullability through SqlTokenName format strings. GetActualColumnSize decides
 * whether a reported length is kept; all three methods are stateless and can be called in any
 * order.
 */
using PelneRex.Azure.Execution.AzureDatabaseMySQL.NonTranslatable;
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.ComponentModel;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    [Localizable(false)]
    internal static class AzureDatabaseMySQLDataTypes
    {
        /// <summary>
        /// Bit is read back as Bool whatever its declared width, because ConvertToNORTALIADataType
        /// matches the bare type name only.
        /// </summary>
        public const string Bit = "bit";

        #region Boolean

        public const string Bool = "bool";
        public const string Boolean = "boolean";

        #endregion Boolean

        #region Integer

        public const string Tinyint = "tinyint";
        public const string Smallint = "smallint";
        public const string Mediumint = "mediumint";
        public const string Int = "int";
        public const string Integer = "integer";
        public const string Bigint = "bigint";
        public const string Serial = "serial";

        #endregion Integer

        #region Decimal

        public const string Decimal = "decimal";
        public const string Dec = "dec";
        public const string Numeric = "numeric";
        public const string Float = "float";
        public const string Double = "double";
        public const string Real = "real";

        #endregion Decimal

        #region Date/Time

        public const string Date = "date";
        /// <summary>
        /// Unlike the other constants this one carries a precision suffix, so DDL written for
        /// DateTime columns asks for three fractional-second digits. The read path receives the
        /// bare "datetime" DATA_TYPE, so it is matched by prefix in the default branch of
        /// ConvertToNORTALIADataType rather than as a case label.
        /// </summary>
        public const string Datetime = "datetime(3)";
        public const string Timestamp = "timestamp";
        public const string Time = "time";
        public const string Year = "year";

        #endregion Date/Time

        #region String

        public const string Char = "char";
        public const string Varchar = "varchar";
        public const string Binary = "binary";
        public const string Varbinary = "varbinary";
        public const string Tinyblob = "tinyblob";
        public const string Blob = "blob";
        public const string Mediumblob = "mediumblob";
        public const string Longblob = "longblob";
        public const string Tinytext = "tinytext";
        public const string Text = "text";
        public const string Mediumtext = "mediumtext";
        public const string Longtext = "longtext";
        public const string Enum = "enum";
        public const string Set = "set";
        public const string Json = "json";
        #endregion String


        /// <summary>
        /// Returns the ColumnDataType cast to int. Null or empty input gives None, and any type not
        /// listed below falls through to Binary unless it is a leading part of "datetime(3)".
        /// </summary>
        public static int ConvertToNORTALIADataType(string mysqlDataType, string columnType)
        {
            if (string.IsNullOrEmpty(mysqlDataType))
            {
                return (int)ColumnDataType.None;
            }

            // COLUMN_TYPE is checked first, ignoring case, because MySQL reports a boolean as
            // DATA_TYPE tinyint with COLUMN_TYPE tinyint(1). So ("tinyint", "tinyint(1)") gives
            // Bool, while ("tinyint", "tinyint(4)") reaches the switch and gives Integer; a null
            // columnType just fails this check.
            if ("tinyint(1)".Equals(columnType, StringComparison.InvariantCultureIgnoreCase))
                return (int)ColumnDataType.Bool;

            // Labels are compared ordinally and case-sensitively, so type names must arrive in
            // lower case like the constants. For example, "INT" is not a prefix of "datetime(3)"
            // and ends up as Binary.
            switch (mysqlDataType)
            {
                case Bool:
                case Boolean:
                case Bit:
                    return (int)ColumnDataType.Bool;
                case Year:
                case Tinyint:
                case Integer:
                case Int:
                case Smallint:
                case Mediumint:
                    return (int)ColumnDataType.Integer;
                case Bigint:
                case Serial:
                    return (int)ColumnDataType.BigInteger;
                case Real:
                case Decimal:
                case Numeric:
                case Dec:
                case Double:
                case Float:
                    // Floating-point and fixed-point types share the single Decimal code, so the
                    // distinction is lost on read.
                    return (int)ColumnDataType.Decimal;
                case Date:
                    return (int)ColumnDataType.Date;
                case Time:
                    return (int)ColumnDataType.Time;
                case Timestamp:
                    return (int)ColumnDataType.DateTime;
                case Char:
                case Text:
                case Json:
                case Varchar:
                case Tinytext:
                case Longtext:
                case Mediumtext:
                    return (int)ColumnDataType.String;
                case Enum:
                case Blob:
                case Tinyblob:
                case Longblob:
                case Mediumblob:
                case Set:
                case Binary:
                case Varbinary:
                    // Enum and set are grouped with the binary types rather than with String.
                    return (int)ColumnDataType.Binary;
                default:
                    // Any input that is a leading part of "datetime(3)" maps to DateTime, which
                    // covers both "datetime" and "datetime(3)"; "date" never gets here because its
                    // own label matches first. Other unknown names, e.g. "geometry", become
                    // Binary.
                    if (Datetime.StartsWith(mysqlDataType))
                        return (int)ColumnDataType.DateTime;
                    else
                        return (int)ColumnDataType.Binary;
            }
        }

        /// <summary>
        /// Builds the SQL type text for one column. When isNullable is false the NOT NULL token is
        /// put into each format; otherwise an empty string is.
        /// </summary>
        public static string ConvertFromNORTALIADataType(ColumnDataType dataType, int length, bool isNullable)
        {
            var notNullKeyword = string.Empty;
            if (!isNullable)
                notNullKeyword = SqlTokenName.CONST_NOTNULL;

            switch (dataType)
            {
                case ColumnDataType.String:
                    // Zero or negative lengths use the default string format. Lengths from 1 to
                    // 2048 give varchar of that length, so 300 becomes Varchar with "300", and
                    // anything above 2048 becomes text with no length.
                    if (length <= 0)
                    {
                        return string.Format(SqlTokenName.FRMT_DBTYPE_STRING_DEFAULT, notNullKeyword);
                    }
                    else if (length <= 2048)
                    {
                        return string.Format(SqlTokenName.FRMT_DBTYPE, Varchar, length.ToString(), notNullKeyword);
                    }
                    else
                    {
                        return string.Format(SqlTokenName.FRMT_DBTYPE_NOLENGTH, Text, notNullKeyword);
                    }
                case ColumnDataType.Bool:
                    {
                        // Booleans are written as tinyint(1), which ConvertToNORTALIADataType reads
                        // back as Boolean.
                        return string.Format(SqlTokenName.FRMT_DBTYPE, Tinyint, 1, notNullKeyword);
                    }
                case ColumnDataType.Integer:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_INT_DEFAULT, notNullKeyword);
                case ColumnDataType.BigInteger:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_BIGINT_DEFAULT, notNullKeyword);
                case ColumnDataType.Decimal:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_DECIMAL_DEFAULT, notNullKeyword);
                case ColumnDataType.Date:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_NOLENGTH, Date, notNullKeyword);
                case ColumnDataType.Time:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_NOLENGTH, Time, notNullKeyword);
                case ColumnDataType.DateTime:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_NOLENGTH, Datetime, notNullKeyword);
                // Binary, None and any other unlisted code fall back to the default string type,
                // so a Binary code does not round-trip to a binary MySQL type.
                default:
                    return string.Format(SqlTokenName.FRMT_DBTYPE_STRING_DEFAULT, notNullKeyword);
            }
        }

        /// <summary>
        /// Returns the parsed length for the types in the first group and 0 for everything else,
        /// including unknown names. Convert.ToInt32 returns 0 for a null string and throws
        /// FormatException on non-numeric text.
        /// </summary>
        public static int GetActualColumnSize(string mysqlDataType, string length)
        {
            switch (mysqlDataType)
            {
                case Tinyint:
                case Integer:
                case Decimal:
                case Numeric:
                case Varchar:
                case Smallint:
                case Mediumint:
                case Varbinary:
                case Int:
                case Dec:
                case Bigint:
                case Serial:
                case Double:
                case Binary:
                case Float:
                case Real:
                case Char:
                case Json:
                    return Convert.ToInt32(length);
                case Boolean:
                case Tinyblob:
                case Tinytext:
                case Longblob:
                case Longtext:
                case Timestamp:
                case Bit:
                case Set:
                case Year:
                case Text:
                case Bool:
                case Date:
                case Time:
                case Blob:
                case Enum:
                // This label is "datetime(3)", which a bare "datetime" type name never equals, so
                // datetime columns get 0 through the default path.
                case Datetime:
                case Mediumblob:
                case Mediumtext:
                default:
                    return 0;
            }
        }
    }
}

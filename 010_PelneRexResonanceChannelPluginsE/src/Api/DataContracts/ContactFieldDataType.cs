/*
 * Maps the program's column types onto the five data type names the service accepts for new
 * fields, and checks a name against that set. Numeric columns become number and date columns
 * become date. Email addresses keep their own type, and XML or JSON stores become large text.
 * Every other column type falls back to text.
 */
using System;
using System.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The data types a new contact field can have, and the one each column type is created as.
    /// </summary>
    public static class ContactFieldDataType
    {
        public const string Text = "text";
        public const string LargeText = "largeText";
        public const string Date = "date";
        public const string Number = "number";
        public const string EmailAddress = "emailAddress";

        /// <summary>
        /// Contains compares ordinally and case-sensitively, so a name must match exactly; for
        /// example, Text in capitals fails the check.
        /// </summary>
        private static readonly string[] Supported = { Text, LargeText, Date, Number, EmailAddress };

        public static string Convert(ColumnDataType? columnDataType)
        {
            switch (columnDataType)
            {
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                case ColumnDataType.Decimal:
                case ColumnDataType.Money:
                case ColumnDataType.Double:
                    return Number;
                case ColumnDataType.Date:
                case ColumnDataType.DateTime:
                case ColumnDataType.DateTimeOffset:
                case ColumnDataType.BirthDate:
                    return Date;
                case ColumnDataType.EmailAddress:
                    return EmailAddress;
                case ColumnDataType.XML:
                case ColumnDataType.JsonStore:
                    return LargeText;
                // Also reached for null, because a null ColumnDataType? matches no case. For
                // example, String gives text.
                default:
                    return Text;
            }
        }

        public static void ThrowIfDataTypeNotSupported(string dataType)
        {
            if (!Supported.Contains(dataType))
            {
                throw new EloquaPelneRexException($"Contact field data type '{dataType}' is not supported");
            }
        }
    }
}

/*
 * Static helpers that map a column data type to the CLR type used for meta properties and pick the
 * blank value for a meta item's override.
 */
using System;

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        /// <summary>
        /// Date, Time and DateTime all map to DateTime; Binary and any type not listed fall back to
        /// String.
        /// </summary>
        internal static Type GetMetaPropertyType(ColumnDataType dataType)
        {
            switch (dataType)
            {
                case ColumnDataType.Integer: return typeof(Int32);
                case ColumnDataType.BigInteger: return typeof(Int64);
                case ColumnDataType.Date: return typeof(DateTime);
                case ColumnDataType.Time: return typeof(DateTime);
                case ColumnDataType.DateTime: return typeof(DateTime);
                case ColumnDataType.String: return typeof(String);
                case ColumnDataType.Double: return typeof(double);
                case ColumnDataType.Binary: return typeof(String);
            }
            return typeof(String);
        }

        /// <summary>
        /// Example: a nullable Integer item gets DBNull, a nullable String item gets an empty
        /// string, and any non-nullable item gets an empty string.
        /// </summary>
        internal static object GetMetaOverrideBlankValue(IMetaItem metaItem)
        {
            // if it's text type, always use empty string.
            // otherwise, try use DBNull for nullable fields, or empty string for non-nullable.
            if (!metaItem.AllowNullValues ||
                metaItem.DataType == ColumnDataType.String)
            {
                return string.Empty;
            }
            return System.DBNull.Value;
        }
    }
}

/*
 * Holds the results a process produces, in shapes that DataContractSerializer can write out and
 * read back. A ResultSet is a titled table of ResultRow entries, each with a label, a long value,
 * an optional total and extra string cells matched by position to the set's AdditionalColumns.
 * Both rows and sets carry keyed RowInfo metadata, where any object is stored as a string plus a
 * numeric type code and read back through typed getters that parse the string.
 * ThreadSafeStringBuilder sits beside these as a locked text buffer. Disposing a set disposes its
 * rows and nulls its lists, so neither may be used afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Wraps a StringBuilder so that each call runs under one private lock; a single call is
    /// atomic, but a sequence such as reading Length and then calling Insert is not, unless the
    /// caller adds its own locking.
    /// </summary>
    public class ThreadSafeStringBuilder
    {
        public ThreadSafeStringBuilder()
        {
            _stringBuilder = new StringBuilder();
        }

        public ThreadSafeStringBuilder(int capacity)
        {
            _stringBuilder = new StringBuilder(capacity);
        }

        public void Append(string value)
        {
            lock (_lockObject)
            {
                _stringBuilder.Append(value);
            }
        }

        public void AppendLine(string value)
        {
            lock (_lockObject)
            {
                _stringBuilder.AppendLine(value);
            }
        }

        /// <summary>
        /// The index must lie between 0 and the current Length, as StringBuilder.Insert requires,
        /// or it throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, string value)
        {
            lock (_lockObject)
            {
                _stringBuilder.Insert(index, value);
            }
        }

        public override string ToString()
        {
            lock (_lockObject)
            {
                return _stringBuilder.ToString();
            }
        }

        public int Length
        {
            get
            {
                lock (_lockObject)
                {
                    return _stringBuilder.Length;
                }
            }
        }

        private readonly object _lockObject = new object();

        private readonly StringBuilder _stringBuilder;
    }
    /// <summary>
    /// One table row: Value is what ResultSet.TotalValue sums, while Total is a separate figure
    /// that ResultSet fills only in its three-argument AddRow.
    /// </summary>
    [DataContract]
    public class ResultRow : IDisposable
    {
        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public long Value { get; set; }

        [DataMember]
        public long Total { get; set; }

        [DataMember]
        public List<string> AdditionalRowValues { get; set; } = new List<string>();

        [DataMember]
        public List<RowInfo> RowInformation { get; set; } = new List<RowInfo>();

        /// <summary>
        /// Adds or replaces a metadata entry whose key matches case-insensitively; on a match the
        /// first key spelling is kept and value, category and type code are overwritten. Null
        /// stores an empty string with type 0. Example: passing 42 gives Value "42" and type 1, so
        /// LongValue later returns 42 and DoubleValue returns null.
        /// </summary>
        public RowInfo AddRowInformation(string key, object value, string category)
        {
            var sValue = string.Empty;
            var iFieldType = 0;
            if (value != null)
            {
                if (value is System.String)
                {
                    sValue = value as System.String;
                }
                else if (value is System.Int32 || value is System.Int64)
                {
                    iFieldType = 1;
                    sValue = value.ToString();
                }
                else if (value is System.Double || value is System.Decimal)
                {
                    iFieldType = 2;
                    sValue = value.ToString();
                }
                else if (value is System.Guid)
                {
                    iFieldType = 3;
                    sValue = value.ToString();
                }
                else if (value is DateTime dtValue)
                {
                    iFieldType = 4;
                    // Read back by DateTimeValue through DateTime.TryParse, which accepts this
                    // culture-independent form.
                    sValue = dtValue.ToString("s"); // ISO 8601
                }
                else
                {
                    // Any other type keeps type 0 and can only be read back as plain text.
                    sValue = value.ToString();
                }
            }

            var oItem = RowInformation.Where(ri => ri.Key.ToLower() == key.ToLower()).FirstOrDefault();
            if (oItem == null)
            {
                oItem = new RowInfo() { Key = key, Value = sValue, Category = category, FieldTypeInt = iFieldType };
                RowInformation.Add(oItem);
            }
            else
            {
                oItem.Value = sValue;
                oItem.Category = category;
                oItem.FieldTypeInt = iFieldType;
            }

            return oItem;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Clears and nulls both lists and swallows any error; a second call is harmless because
        /// the null-conditional calls skip the nulled lists, but AddRowInformation must not be
        /// called afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.AdditionalRowValues?.Clear();
                    this.AdditionalRowValues = null;
                    this.RowInformation?.Clear();
                    this.RowInformation = null;
                }
            }
            catch (Exception)
            {
                // Ignore any errors when disposing
            }
        }
    }
    /// <summary>
    /// A keyed value kept as a string; FieldTypeInt records the type it came from so the typed
    /// getters know how to parse it, and Breakdown can hold nested RowInfo entries.
    /// </summary>
    [DataContract]
    public class RowInfo
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public List<RowInfo> Breakdown { get; set; }

        [DataMember]
        public bool IsClickableLink { get; set; }

        /// <summary>
        /// Internal, yet marked DataMember, so DataContractSerializer still writes and reads it and
        /// the type code survives a round trip.
        /// </summary>
        [DataMember]
        internal int FieldTypeInt
        {
            get; set;
        }

        /// <summary>
        /// Codes 1 to 4 map to Long, Double, Guid and DateTime; 0 and any other value read as
        /// String.
        /// </summary>
        public RowInfoValueType ValueType
        {
            get
            {
                switch (this.FieldTypeInt)
                {
                    case 1:
                        return RowInfoValueType.Long;
                    case 2:
                        return RowInfoValueType.Double;
                    case 3:
                        return RowInfoValueType.Guid;
                    case 4:
                        return RowInfoValueType.DateTime;
                }

                return RowInfoValueType.String;
            }
        }

        /// <summary>
        /// Each typed getter returns null unless ValueType matches and the string parses. A Decimal
        /// stored as type 2 comes back as a double and may lose precision, and number text is
        /// written and parsed with the current culture, so text written under another culture may
        /// fail to parse and give null.
        /// </summary>
        public long? LongValue
        {
            get
            {

                if (ValueType == RowInfoValueType.Long && long.TryParse(Value, out long longValue))
                {
                    return longValue;
                }

                return null;
            }
        }

        public double? DoubleValue
        {
            get
            {
                if (ValueType == RowInfoValueType.Double && double.TryParse(Value, out double doubleValue))
                {
                    return doubleValue;
                }

                return null;
            }
        }

        public Guid? GuidValue
        {
            get
            {
                if (ValueType == RowInfoValueType.Guid && Guid.TryParse(Value, out Guid guidValue))
                {
                    return guidValue;
                }

                return null;
            }
        }

        public DateTime? DateTimeValue
        {
            get
            {
                if (ValueType == RowInfoValueType.DateTime && DateTime.TryParse(Value, out DateTime dateTimeValue))
                {
                    return dateTimeValue;
                }

                return null;
            }
        }
    }

    /// <summary>
    /// A named table: the title properties head the fixed columns, and AdditionalColumns names the
    /// extra cells each row holds by position.
    /// </summary>
    [DataContract]
    public class ResultSet : IDisposable
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string LabelTitle { get; set; }

        [DataMember]
        public string ValueTitle { get; set; }

        [DataMember]
        public bool HasTotalColumn { get; set; }

        [DataMember]
        public string TotalTitle { get; set; }

        [DataMember]
        public List<ResultRow> Rows { get; set; } = new List<ResultRow>();

        [DataMember]
        public List<string> AdditionalColumns { get; set; } = new List<string>();

        [DataMember]
        public List<RowInfo> ResultSetInformation { get; set; } = new List<RowInfo>();

        /// <summary>
        /// Same add-or-replace rule as ResultRow.AddRowInformation, but with no DateTime case: a
        /// DateTime gets type 0 and its current-culture ToString text, so DateTimeValue returns
        /// null for it.
        /// </summary>
        public RowInfo AddResultSetInformation(string key, object value, string category)
        {
            var sValue = string.Empty;
            var iFieldType = 0;
            if (value != null)
            {
                if (value is System.String)
                {
                    sValue = value as System.String;
                }
                else
                {
                    if (value is System.Int32 || value is System.Int64)
                    {
                        iFieldType = 1;
                    }
                    else if (value is System.Double || value is System.Decimal)
                    {
                        iFieldType = 2;
                    }
                    else if (value is System.Guid)
                    {
                        iFieldType = 3;
                    }
                    sValue = value.ToString();
                }
            }

            var oItem = ResultSetInformation.Where(ri => ri.Key.ToLower() == key.ToLower()).FirstOrDefault();
            if (oItem == null)
            {
                oItem = new RowInfo() { Key = key, Value = sValue, Category = category, FieldTypeInt = iFieldType };
                ResultSetInformation.Add(oItem);
            }
            else
            {
                oItem.Value = sValue;
                oItem.Category = category;
                oItem.FieldTypeInt = iFieldType;
            }

            return oItem;
        }

        /// <summary>
        /// Appends with Total left at 0.
        /// </summary>
        public ResultRow AddRow(string label, long value)
        {
            var row = new ResultRow() { Label = label, Value = value };
            Rows.Add(row);
            return row;
        }


        /// <summary>
        /// The index must be between 0 and Rows.Count, as List.Insert requires; rows from that
        /// position on shift down by one.
        /// </summary>
        public ResultRow InsertRow(string label, long value, int index)
        {
            var row = new ResultRow() { Label = label, Value = value };
            Rows.Insert(index, row);
            return row;
        }

        public ResultRow AddRow(string label, long value, long total)
        {
            var row = new ResultRow() { Label = label, Value = value, Total = total };
            Rows.Add(row);
            return row;
        }

        /// <summary>
        /// The caller's list is stored as is, not copied, so later changes to it show in the row;
        /// its order must follow AdditionalColumns.
        /// </summary>
        public ResultRow AddRow(string label, long value, List<string> additionalValues)
        {
            var row = new ResultRow() { Label = label, Value = value, AdditionalRowValues = additionalValues };
            Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Matches Label exactly and case-sensitively, returning the first of any duplicates, or
        /// null when none match.
        /// </summary>
        public ResultRow GetRow(string label)
        {
            var rows = from rw in Rows where rw.Label == label select rw;
            if (!rows.Any())
            {
                return null;
            }

            return rows.First();
        }

        /// <summary>
        /// Finds the column's position in AdditionalColumns and reads the row's cell at that
        /// position. Example: columns ["A","B"] and row cells ["1"] give "1" for "A" but null for
        /// "B", since index 1 is past the row's only cell; an unknown column also gives null.
        /// </summary>
        public string GetAdditionalRowValue(ResultRow row, string columnName)
        {
            var index = AdditionalColumns.IndexOf(columnName);
            if (index < 0) { return null; }
            if (row.AdditionalRowValues.Count <= index) { return null; }
            return row.AdditionalRowValues[index];
        }

        /// <summary>
        /// Sums Value over all rows, ignoring Total; an empty set gives 0, and a sum past
        /// long.MaxValue throws OverflowException because LINQ's Sum over long is checked.
        /// </summary>
        public long TotalValue
        {
            get
            {
                var values = from row in Rows select row.Value;
                return values.Sum();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes each row before clearing the list, then nulls all three lists and swallows any
        /// error; afterwards AddRow, GetRow and TotalValue must not be called because Rows is null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.Rows != null)
                    {
                        foreach (var row in this.Rows)
                        {
                            row.Dispose();
                        }
                        this.Rows.Clear();
                        this.Rows = null;
                    }
                    this.ResultSetInformation?.Clear();
                    this.ResultSetInformation = null;
                    this.AdditionalColumns?.Clear();
                    this.AdditionalColumns = null;
                }
            }
            catch (Exception)
            {
                // Ignore any errors when disposing
            }
        }
    }

    /// <summary>
    /// Pairs a block instance ID with its results for serialization.
    /// </summary>
    [DataContract]
    public class BlockInstanceResults
    {
        [DataMember]
        public Guid BlockInstanceID { get; set; }

        [DataMember]
        public InstanceResults Results { get; set; }
    }

    /// <summary>
    /// Groups the result sets for one activity ID; unlike the types above it has no DataContract
    /// attributes.
    /// </summary>
    public class InstanceActivityResults
    {
        public Guid ActivityID { get; set; }

        public List<ResultSet> Results { get; set; } = new List<ResultSet>();
    }
}

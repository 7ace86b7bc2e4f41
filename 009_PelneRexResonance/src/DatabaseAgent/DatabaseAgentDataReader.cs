/*
 * Exposes a result set held by the database agent as a forward-only DbDataReader. The constructor
 * asks the agent for the column layout and resolves each column's .NET type. Read then walks the
 * rows of the current batch and asks the agent for the next batch when the current one is used up;
 * an empty or missing batch ends the stream. Each row is converted into an object array of typed
 * values, with DBNull for missing or null entries, and the typed getters convert from that array.
 * Close tells the agent to close the reader.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// Reads the result of an execute-reader command from the database agent: the columns come
    /// from the reader's layout (name and .NET type), the rows in batches of at most the
    /// client's FetchSize, each row a JSON object keyed by column name (or an array in column
    /// order). Closing the reader closes it on the agent (and the connection when the command
    /// asked for CloseConnection).
    /// </summary>
    public class DatabaseAgentDataReader : DbDataReader
    {
        private readonly DatabaseAgentConnection _connection;
        private readonly bool _closeConnection;
        private readonly List<ReaderColumn> _columns;
        private readonly Type[] _types;
        private JArray? _batch;
        /// <summary>
        /// A value of -1 means the current batch has been fetched but none of its rows has been
        /// returned yet.
        /// </summary>
        private int _batchIndex = -1;
        private bool _isFinished;
        private bool _isClosed;
        private object[]? _current;

        public DatabaseAgentDataReader(DatabaseAgentConnection connection, bool closeConnection)
        {
            _connection = connection;
            _closeConnection = closeConnection;
            // The layout is fetched once, during construction. A null layout gives a reader with
            // zero columns.
            _columns = connection.Client.Reader_Layout(connection.ConnectionID) ?? new List<ReaderColumn>();
            _types = new Type[_columns.Count];
            for (int i = 0; i < _columns.Count; i++)
            {
                // The layout's type name is resolved with Type.GetType; a name that does not
                // resolve falls back to string.
                _types[i] = Type.GetType(_columns[i].DataType) ?? typeof(string);
            }
        }

        /// <summary>Makes sure a row stands at the batch position, fetching the next batch when the current one is used up.</summary>
        private bool EnsureBatch()
        {
            // Once the stream has ended or the reader is closed, no further fetch is made.
            if (_isFinished || _isClosed)
            {
                return false;
            }
            // The current batch still has an unread row after the current position.
            if (_batch != null && _batchIndex + 1 < _batch.Count)
            {
                return true;
            }
            _batch = _connection.Client.Reader_Read(_connection.ConnectionID);
            // The position is reset to -1 so that the increment in Read lands on row 0 of the new
            // batch.
            _batchIndex = -1;
            if (_batch == null || _batch.Count == 0)
            {
                _isFinished = true;
                return false;
            }
            return true;
        }

        public override bool Read()
        {
            if (!EnsureBatch())
            {
                _current = null;
                return false;
            }
            // Example: a batch of 3 rows is read at positions 0, 1 and 2. On the fourth Read, 2 +
            // 1 < 3 is false, so the next batch is fetched.
            _batchIndex++;
            JToken row = _batch![_batchIndex];
            var values = new object[_columns.Count];
            for (int i = 0; i < _columns.Count; i++)
            {
                // An object row is looked up by column name and an array row by position. A
                // missing key, or an array shorter than the column list, yields null, which
                // becomes DBNull.
                JToken? token = row is JObject obj ? obj[_columns[i].ColumnName] : row is JArray array && i < array.Count ? array[i] : null;
                values[i] = ToValue(token, _types[i]);
            }
            _current = values;
            return true;
        }

        private static object ToValue(JToken? token, Type type)
        {
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return DBNull.Value;
            }
            // byte[] columns arrive as base64 text and are decoded here rather than through
            // ToObject.
            if (type == typeof(byte[]) && token.Type == JTokenType.String)
            {
                return Convert.FromBase64String((string)token!);
            }
            // ToObject throws if the token cannot be converted to the column's type.
            return token.ToObject(type) ?? DBNull.Value;
        }

        private object[] Current => _current ?? throw new InvalidOperationException("No row has been read.");

        /// <summary>
        /// This may fetch the first batch without moving past it; because the position stays at -1,
        /// the next Read still returns that batch's first row.
        /// </summary>
        public override bool HasRows => (_batch != null && _batch.Count > 0) || EnsureBatch();

        public override int FieldCount => _columns.Count;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override int RecordsAffected => -1;

        public override bool IsClosed => _isClosed;

        public override int Depth => 0;

        /// <summary>
        /// Only a single result set is supported.
        /// </summary>
        public override bool NextResult() => false;

        public override string GetName(int ordinal) => _columns[ordinal].ColumnName;

        public override int GetOrdinal(string name)
        {
            // The lookup ignores case and takes the first column whose name matches.
            int index = _columns.FindIndex(c => string.Equals(c.ColumnName, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return index;
        }

        public override Type GetFieldType(int ordinal) => _types[ordinal];

        public override string GetDataTypeName(int ordinal) => _types[ordinal].Name;

        public override object GetValue(int ordinal) => Current[ordinal];

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            Array.Copy(Current, values, count);
            return count;
        }

        public override bool IsDBNull(int ordinal) => Current[ordinal] == DBNull.Value;

        /// <summary>
        /// Convert.ChangeType throws InvalidCastException on DBNull, so callers must check IsDBNull
        /// before using the typed getters.
        /// </summary>
        private T Get<T>(int ordinal) => (T)Convert.ChangeType(Current[ordinal], typeof(T), CultureInfo.InvariantCulture);

        public override bool GetBoolean(int ordinal) => Get<bool>(ordinal);

        public override byte GetByte(int ordinal) => Get<byte>(ordinal);

        public override char GetChar(int ordinal) => Get<char>(ordinal);

        public override DateTime GetDateTime(int ordinal) => Get<DateTime>(ordinal);

        public override decimal GetDecimal(int ordinal) => Get<decimal>(ordinal);

        public override double GetDouble(int ordinal) => Get<double>(ordinal);

        public override float GetFloat(int ordinal) => Get<float>(ordinal);

        /// <summary>
        /// A stored Guid is returned as it is; any other value is parsed from its invariant string
        /// form.
        /// </summary>
        public override Guid GetGuid(int ordinal) => Current[ordinal] is Guid g ? g : Guid.Parse(Convert.ToString(Current[ordinal], CultureInfo.InvariantCulture)!);

        public override short GetInt16(int ordinal) => Get<short>(ordinal);

        public override int GetInt32(int ordinal) => Get<int>(ordinal);

        public override long GetInt64(int ordinal) => Get<long>(ordinal);

        public override string GetString(int ordinal) => Convert.ToString(Current[ordinal], CultureInfo.InvariantCulture)!;

        public override long GetBytes(int ordinal, long dataOffset, byte[]? buffer, int bufferOffset, int length)
        {
            // The cast fails unless the column value was decoded as byte[]. With a null buffer,
            // only the total length is reported.
            var bytes = (byte[])Current[ordinal];
            if (buffer == null)
            {
                return bytes.Length;
            }
            // Example: 10 bytes with dataOffset 8 and length 5 copies min(5, 2) = 2 bytes. An
            // offset past the end copies 0 bytes.
            int count = (int)Math.Max(0, Math.Min(length, bytes.Length - dataOffset));
            Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[]? buffer, int bufferOffset, int length)
        {
            string text = GetString(ordinal);
            if (buffer == null)
            {
                return text.Length;
            }
            // The same clamping as GetBytes, applied to the value's string form.
            int count = (int)Math.Max(0, Math.Min(length, text.Length - dataOffset));
            text.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override DataTable GetSchemaTable()
        {
            // Only the four schema columns are filled in, and every column is reported as allowing
            // DBNull.
            var schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < _columns.Count; i++)
            {
                schema.Rows.Add(_columns[i].ColumnName, i, _types[i], true);
            }
            return schema;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override void Close()
        {
            // Repeated calls do nothing, so the agent is told only once.
            if (_isClosed)
            {
                return;
            }
            _isClosed = true;
            _connection.Client.Reader_Close(_connection.ConnectionID);
            // The owning connection is closed only when the command asked for it.
            if (_closeConnection)
            {
                _connection.Close();
            }
        }
    }
}

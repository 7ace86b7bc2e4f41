/*
 * Provides a key/value cache, counters, visitor JSON storage and message history on top of SQL
 * Server stored procedures, fulfilling two cache interfaces. Each public operation packs its
 * arguments into named parameters and hands them to one of three private helpers. Each helper
 * opens a fresh connection per attempt, runs the named procedure and retries up to three times
 * when HandleException judges a SqlException transient. The connection string is stored once by
 * InitializeAsync and read by every call, so that method has to run first. Failures are traced and
 * rethrown, except in InitializeAsync, which swallows them, and GetStatusStatsAsync, which writes
 * each probe's failure into an HTML report.
 */
using Microsoft.Data.SqlClient;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    public class SQLServerCache : IWebCacheJSON, IWebCacheMessageHistory
    {
        /// <summary>
        /// Assigned only by InitializeAsync and read by every helper and by the status probe; it
        /// stays null until InitializeAsync runs.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Built on the first call to HandleException and reused after that.
        /// </summary>
        private List<int> _errorCodes;

        public Task InitializeAsync(List<KeyValueConfig> settings)
        {
            // Any exception here is traced and swallowed, so a bad setting does not show up until
            // the first connection attempt.
            try
            {
                _connectionString = WebConfigurationHelper.GetKeyValue("ConnectionString", settings, string.Empty);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Always false, so callers must check it and not call MGetAsync, which always throws.
        /// </summary>
        public bool SupportsMGET { get { return false; } }

        public Task<Dictionary<string, string>> MGetAsync(List<string> keys)
        {
            throw new NotSupportedException();
        }

        public async Task<string> GetAsync(string key)
        {
            try
            {
                // The key comes first here, which picks the overload that binds only @cachekey,
                // not the one that takes a parameter dictionary.
                object? o = await ExecuteGetProcAsync(key, "nortalia_realtimecache_get").ConfigureAwait(false);

                // ExecuteScalarAsync returns DBNull.Value for a SQL NULL and null when no row
                // comes back, and both end up as null for the caller.
                if (o == DBNull.Value) { return null; }
                else if (o is string str) { return str; }

                // A non-string scalar is turned into text with ToString, so a numeric column still
                // yields a string.
                return o != null ? o.ToString() : null;
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task PutAsync(string key, string value, int duration)
        {
            try
            {
                // Duration is counted in days, since it feeds AddDays. A value of 0 or -5 becomes
                // 1, so the expiry is one day from now in UTC.
                if (duration <= 0) { duration = 1; }

                await ExecuteNonQueryProcAsync("nortalia_realtimecache_upsert", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                    { "@cachevalue", value == null ? null : value },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration) },
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task DeleteAsync(string key)
        {
            try
            {
                await ExecuteNonQueryProcAsync("nortalia_realtimecache_delete", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task DeleteJSONAsync(string key)
        {
            try
            {
                // Uses the visitor delete procedure, which pairs with putvisitor and getvisitor,
                // not the plain delete used by DeleteAsync.
                await ExecuteNonQueryProcAsync("nortalia_realtimecache_deletevisitor", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task<long> GetIncrementAsync(string key)
        {
            try
            {
                // Uses the dictionary overload, so the parameter names are given here.
                object? o = await ExecuteGetProcAsync("nortalia_realtimecache_getincrement", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                }).ConfigureAwait(false);

                // SQL NULL or no row reads as 0. A long is returned as is. Any other type goes
                // through Convert.ToInt64, so an int 5 becomes 5L, and a value that cannot convert
                // throws and is traced below.
                if (DBNull.Value.Equals(o) || o == null) { return 0; }
                else if (o is long l) { return l; }

                return Convert.ToInt64(o);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task<long> IncrementAsync(string key, int increment, int duration)
        {
            try
            {
                // Unlike PutAsync, duration is not clamped here, so a duration of 0 sends the
                // current UTC time as @expirydate. The return value is whatever scalar the
                // procedure selects.
                object? o = await ExecuteGetProcAsync("nortalia_realtimecache_increment", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                    { "@increment", increment },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration) },
                }).ConfigureAwait(false);

                if (DBNull.Value.Equals(o) || o == null) { return 0; }
                else if (o is long l) { return l; }

                return Convert.ToInt64(o);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task<long> InitializeIncrementAsync(string key, long value, int duration)
        {
            try
            {
                // The starting value is sent under the @increment parameter name, the same name
                // IncrementAsync uses for its step.
                object? o = await ExecuteGetProcAsync("nortalia_realtimecache_initializeincrement", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                    { "@increment", value },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration) },
                }).ConfigureAwait(false);

                if (DBNull.Value.Equals(o) || o == null) { return 0; }
                else if (o is long l) { return l; }

                return Convert.ToInt64(o);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task<object> GetJSONAsync(string key)
        {
            try
            {
                // The raw scalar is returned without being deserialized. The caller decides how to
                // read it, and both DBNull and a missing row become null.
                object? o = await ExecuteGetProcAsync(key, "nortalia_realtimecache_getvisitor").ConfigureAwait(false);

                if (o == DBNull.Value) { return null; }

                return o;
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task PutJSONAsync(string key, IWebSerializor value, int duration, bool compress)
        {
            try
            {
                // A null value or an empty key makes this return without writing anything and
                // without an error.
                if (value == null || string.IsNullOrEmpty(key)) { return; }

                if (duration <= 0) { duration = 1; }

                await ExecuteNonQueryProcAsync("nortalia_realtimecache_putvisitor", new Dictionary<string, object>()
                {
                    { "@cachekey", key },
                    { "@cachevalue", SerializorHelper.Serialize(value, compress, SerializorMode.JSON, false) },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration) },
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// Builds an HTML fragment that reports a connection check and then a round trip through
        /// each cache operation. Every probe catches its own exception, so one failure does not
        /// stop the probes after it.
        /// </summary>
        public async Task<string> GetStatusStatsAsync()
        {
            try
            {
                StringBuilder builder = new StringBuilder(512);
                builder.AppendLine("<div><p>SQL Server Cache Status: <br>");

                bool isConnected = true;

                // The connection is opened on its own first. If that fails, the operation probes
                // are skipped and only the closing tags follow.
                try
                {
                    using (SqlConnection connection = new SqlConnection(_connectionString))
                    {
                        await connection.OpenAsync().ConfigureAwait(false);
                    }

                    builder.AppendLine("Connection Status: OK <br>");
                }
                catch (Exception e)
                {
                    builder.AppendLine($"Connection Status: FAILED ({e.Message}) <br>");
                    isConnected = false;
                }

                // Every probe shares this key, so the order matters. The key is written, read and
                // deleted, then reused as a counter and finally as a visitor entry, which leaves a
                // visitor row behind for one day.
                string testKey = "CacheStatusTestKey";
                string testValue = "{ \"istest\" = true }";

                if (isConnected)
                {
                    try
                    {
                        // Inner methods trace before rethrowing, so a failed probe shows up both
                        // in the report and in the trace output.
                        await PutAsync(testKey, testValue, 1).ConfigureAwait(false);
                        builder.AppendLine("PUT Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"PUT Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        // Only the absence of an exception counts as OK; the value read back is
                        // not compared with testValue.
                        await GetAsync(testKey).ConfigureAwait(false);
                        builder.AppendLine("GET Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"GET Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        await DeleteAsync(testKey).ConfigureAwait(false);
                        builder.AppendLine("DELETE Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"DELETE Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        await InitializeIncrementAsync(testKey, 1, 1).ConfigureAwait(false);
                        builder.AppendLine("INCREMENT - INITIALIZE Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"INCREMENT - INITIALIZE Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        await GetIncrementAsync(testKey).ConfigureAwait(false);
                        builder.AppendLine("INCREMENT - GET Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"INCREMENT - GET Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        await IncrementAsync(testKey, 1, 1).ConfigureAwait(false);
                        builder.AppendLine("INCREMENT - ADD Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"INCREMENT - ADD Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        // A default WebVisitor serves as the IWebSerializor, with compression off.
                        await PutJSONAsync(testKey, new WebVisitor(), 1, false).ConfigureAwait(false);
                        builder.AppendLine("PUT VISITOR Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"PUT VISITOR Test: FAILED ({e.Message}) <br>");
                    }

                    try
                    {
                        await GetJSONAsync(testKey).ConfigureAwait(false);
                        builder.AppendLine("GET VISITOR Test: OK <br>");
                    }
                    catch (Exception e)
                    {
                        builder.AppendLine($"GET VISITOR Test: FAILED ({e.Message}) <br>");
                    }
                }

                // Appended on every path, connected or not, so the fragment is always closed.
                builder.AppendLine("</p></div>");

                return builder.ToString();
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        public async Task PutMessageHistoryAsync(List<WebMessageCache> messages, int duration)
        {
            try
            {
                // A null or empty list returns without touching the database.
                if (messages == null || !messages.Any()) { return; }

                // Each message gets its own procedure call, connection and retry cycle. If one
                // fails, the messages written before it stay written and the exception propagates.
                foreach (WebMessageCache message in messages)
                {
                    // Only the serialized message is sent; no key or expiry parameter is bound.
                    await ExecuteNonQueryProcAsync("nortalia_realtimecache_putmessagehistory", new Dictionary<string, object>()
                    {
                        { "@cachevalue", SerializorHelper.Serialize(message, false, SerializorMode.JSON, false) },
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(SQLServerCache).FullName}{Environment.NewLine}{ex}");
                throw;
            }
        }

        private async Task<object> ExecuteGetProcAsync(string key, string procname)
        {
            int attempt = 1;

            while (attempt <= 3)
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(_connectionString))
                    {
                        await connection.OpenAsync().ConfigureAwait(false);

                        using (SqlCommand cmd = new SqlCommand(procname, connection))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@cachekey", key);
                            // The timeout is 120 seconds per command.
                            cmd.CommandTimeout = 120;

                            return await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The "attempt >= 3" check ends the loop by rethrowing. A success returns from
                    // inside the try, so the return after the loop is never reached.
                    if (attempt >= 3 || !HandleException(ex)) { throw; }

                    attempt++;
                    // The 50 ms pause blocks the current thread rather than awaiting a delay.
                    Thread.Sleep(50);
                }
            }

            return null;
        }

        /// <summary>
        /// Same retry loop as the key-only overload, but every dictionary entry becomes a
        /// parameter, with the dictionary key used as the parameter name.
        /// </summary>
        private async Task<object> ExecuteGetProcAsync(string procname, Dictionary<string, object> paramValues)
        {
            int attempt = 1;

            while (attempt <= 3)
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(_connectionString))
                    {
                        await connection.OpenAsync().ConfigureAwait(false);

                        using (SqlCommand cmd = new SqlCommand(procname, connection))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 120;

                            foreach (KeyValuePair<string, object> param in paramValues)
                            {
                                cmd.Parameters.AddWithValue(param.Key, param.Value);
                            }

                            return await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (attempt >= 3 || !HandleException(ex)) { throw; }

                    attempt++;
                    Thread.Sleep(50);
                }
            }

            return null;
        }

        /// <summary>
        /// Same retry pattern as ExecuteGetProcAsync, with the procedure's result discarded.
        /// </summary>
        private async Task ExecuteNonQueryProcAsync(string procname, Dictionary<string, object> paramValues)
        {
            int attempt = 1;

            while (attempt <= 3)
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(_connectionString))
                    {
                        await connection.OpenAsync().ConfigureAwait(false);

                        using (SqlCommand cmd = new SqlCommand(procname, connection))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 120;

                            foreach (KeyValuePair<string, object> param in paramValues)
                            {
                                cmd.Parameters.AddWithValue(param.Key, param.Value);
                            }

                            await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
                            // Leaves the loop after a successful run. Without it the procedure
                            // would run again on every remaining attempt.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (attempt >= 3 || !HandleException(ex)) { throw; }

                    attempt++;
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Decides whether a failure is worth retrying. Only SqlException qualifies, and anything
        /// else returns false, so the caller rethrows at once.
        /// </summary>
        private bool HandleException(Exception ex)
        {
            SqlException sqlException = ex as SqlException;

            if (sqlException == null) { return false; }

            if (_errorCodes == null)
            {
                _errorCodes = new List<int>() { -2, 2, 26, 40, 1204, 1205, 10053, 4060, 10928, 10929, 18452, 40197, 40501, 40544, 40549, 40550, 40551, 40552, 40553, 40613, 49918, 49919, 49920, 41302, 40615, 11001 };
            }

            // An error counts as transient when its Number is in the list or its message contains
            // the transport-level text. For example, a SqlException with Number 1205 is retried,
            // while one with Number 547 and no such text is not.
            if (!_errorCodes.Contains(sqlException.Number) && !sqlException.Message.Contains("A transport-level error has occurred"))
            {
                return false;
            }

            return true;
        }
    }
}

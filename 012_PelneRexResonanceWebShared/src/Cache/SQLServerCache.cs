using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Linq;
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    /// <summary>
    /// Class that implements caching using sql server as the underlying
    /// mechanism for persistance.
    /// 
    /// Intended to work only in conjunction with the realtime service process.
    /// </summary>
    public class SQLServerCache : IWebCacheJSON, IWebCache, IWebCacheMessageHistory
    {
        /// <summary>
        /// Empty when initialization fails or no setting is supplied; every call then fails at
        /// connection open.
        /// </summary>
        private String _connectionString;

        /// <summary>
        /// Built lazily on first SQL error and then reused.
        /// </summary>
        private List<int> _errorCodes;

        /// <summary>
        /// Initialization method
        /// </summary>
        /// <param name="settings">IWebCache requires a settings dictionary allowing some configuration to be made in the client config.</param>
        public void Initialize(List<KeyValueConfig> settings)
        {
            try
            {
                // Failures are only traced, so the cache can exist uninitialized without the
                // caller knowing.
                _connectionString = WebConfigurationHelper.GetKeyValue<String>("ConnectionString", settings, string.Empty);
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
            }
        }

        /// <summary>
        /// Return true or false to indicate whether this cache mechanism
        /// supports MGET and the multi value get command.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMGET => false;

        /// <summary>
        /// Obtain an item from the cache.
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <returns>The data or null if the hash bucket was not found</returns>
        public string Get(string key)
        {
            try
            {
                // The key-only overload sends just @cachekey to the procedure.
                var retValue = ExecuteGetProc(key, "nortalia_realtimecache_get");
                // Both a missing row (null from ExecuteScalar) and a stored SQL NULL come back as
                // null.
                if (retValue == System.DBNull.Value)
                {
                    return null;
                }
                else
                {
                    if (retValue is string)
                    {
                        return (string)retValue;
                    }
                    else
                    {
                        return retValue?.ToString();
                    }
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Put a value in the cache
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <param name="value">value (data) to store in the cache</param>
        /// <param name="duration">The life of the item in the cache, this value is specified in days</param>
        public void Put(string key, string value, int duration)
        {
            try
            {
                // Prevent zero length durations...since we are only interface based upon days the most will ever be 1 day.
                if (duration <= 0)
                {
                    // Durations are whole days, so zero or negative becomes one day; for example,
                    // duration 0 expires one day from now in UTC.
                    duration = 1;
                }
                var dic = new Dictionary<String, Object>()
                    {
                        { "@cachekey", key},
                        { "@cachevalue", value == null ? null : value},
                        { "@expirydate", DateTime.UtcNow.AddDays(duration)}
                    };
                
                // Upsert means putting an existing key replaces its value and expiry.
                ExecuteNonQueryProc("nortalia_realtimecache_upsert", dic);
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Delete a value from the cache
        /// </summary>
        /// <param name="key">key to identify the object to delete</param>
        public void Delete(string key)
        {
            try
            {
                var dic = new Dictionary<String, Object>()
                {
                    { "@cachekey", key}
                };
                ExecuteNonQueryProc("nortalia_realtimecache_delete", dic);
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Delete a value from the JSON cache
        /// </summary>
        /// <param name="key">key to identify the object to delete</param>
        public void DeleteJSON(string key)
        {
            try
            {
                var dic = new Dictionary<String, Object>()
                {
                    { "@cachekey", key}
                };
                // The visitor store uses separate procedures from the plain key/value entries, so
                // Delete does not remove it.
                ExecuteNonQueryProc("nortalia_realtimecache_deletevisitor", dic);
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Obtain the current value stored in an increment "bucket"
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <returns>The value of the increment, or 0 if the hash bucket was not found.</returns>
        public long GetIncrement(string key)
        {
            try
            {
                var dic = new Dictionary<String, Object>()
                {
                    { "@cachekey", key}
                };
                // A missing bucket reads as 0 rather than null.
                var retValue = ExecuteGetProc("nortalia_realtimecache_getincrement", dic);
                if (System.DBNull.Value.Equals(retValue) || retValue == null)
                {
                    return 0L;
                }
                else
                {
                    if (retValue is Int64)
                    {
                        return (Int64)retValue;
                    }
                    else
                    {
                        // Non-Int64 scalars such as int or decimal are converted; a non-numeric
                        // value would throw here.
                        return Convert.ToInt64(retValue);
                    }
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Increment an "bucket" value in the cache.  The type returned is Long.
        /// 
        /// If the item is not found the bucket is created with a base value or zero (before increment), and the duration provided expiry period.
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <param name="increment">The amount the get stored in a bucket until initialization.</param>
        /// <param name="duration">The life of the item in the cache, this value is specified in days. Allows expire if no activity in that number of days</param>
        public long Increment(String key, int increment, int duration)
        {
            try
            {
                var dic = new Dictionary<String, Object>()
                {
                    { "@cachekey", key},
                    { "@increment", increment },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration)}
                };
                // The new value after the increment is returned, e.g. a fresh bucket incremented
                // by 1 returns 1.
                var retValue = ExecuteGetProc("nortalia_realtimecache_increment", dic);
                if (System.DBNull.Value.Equals(retValue) || retValue == null)
                {
                    return 0L;
                }
                else
                {
                    if (retValue is Int64)
                    {
                        return (Int64)retValue;
                    }
                    else
                    {
                        return Convert.ToInt64(retValue);
                    }
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Initialize an increment base value in the cache to the value specified.
        /// 
        /// If the item is not found the bucket is created with a base value or zero (before increment), and the duration provided expiry period.
        /// 
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <param name="value">The amount the get stored in a bucket until initialization.</param>
        /// <param name="duration">The life of the item in the cache, this value is specified in days. Allows expire if no activity in that number of days</param>
        public long InitializeIncrement(String key, long value, int duration)
        {
            try
            {
                var dic = new Dictionary<String, Object>()
                {
                    { "@cachekey", key},
                    { "@increment", value },
                    { "@expirydate", DateTime.UtcNow.AddDays(duration)}
                };
                var retValue = ExecuteGetProc("nortalia_realtimecache_initializeincrement", dic);
                if (System.DBNull.Value.Equals(retValue) || retValue == null)
                {
                    return 0L;
                }
                else
                {
                    if (retValue is Int64)
                    {
                        return (Int64)retValue;
                    }
                    else
                    {
                        return Convert.ToInt64(retValue);
                    }
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Obtain a visitor item from the cache.
        /// 
        /// If the object is not found null is returned.
        /// Otherwise the stored value is returned as read from the database.
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <returns>The stored value or null</returns>
        public object GetJSON(string key)
        {
            try
            {
                // Whatever type the database returns is handed back unchanged, unlike Get which
                // converts to string.
                var retValue = ExecuteGetProc(key, "nortalia_realtimecache_getvisitor");
                if (retValue == System.DBNull.Value)
                {
                    return null;
                }
                else
                {
                    return retValue;
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Put a value in the cache as JSON.
        /// 
        /// The IWebSerializor object is serialized to a JSON string before it is stored.
        /// </summary>
        /// <param name="key">key to identify the object to return</param>
        /// <param name="value">value (data) to store in the cache</param>
        /// <param name="duration">The life of the item in the cache, this value is specified in days</param>
        public void PutJSON(string key, IWebSerializor value, int duration)
        {
            try
            {
                // Null values and empty keys are ignored without error.
                if (value == null || String.IsNullOrEmpty(key))
                {
                    return;
                }

                // Prevent zero length durations...since we are only interface based upon days the most will ever be 1 day.
                if (duration <= 0)
                {
                    duration = 1;
                }
                var dic = new Dictionary<String, Object>()
                    {
                        { "@cachekey", key},
                        { "@cachevalue", SerializorHelper.Serialize(value, false, SerializorMode.JSON, false) },
                        { "@expirydate", DateTime.UtcNow.AddDays(duration)}
                    };
                ExecuteNonQueryProc("nortalia_realtimecache_putvisitor", dic);
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Get the running stats for the cache to appear in the xrm diagnostic page
        /// </summary>
        /// <returns></returns>
        public string GetStatusStats()
        {
            try
            {
                // The result is an HTML fragment for the diagnostic page, not plain text.
                var retValue = new StringBuilder(512);
                retValue.AppendLine("<div><p>SQL Server Cache Status: <br>");

                // test connection...
                bool continueP = true;
                try
                {
                    using (SqlConnection conn = new SqlConnection(_connectionString))
                    {
                        conn.Open();
                    }
                    retValue.AppendLine("Connection Status: OK <br>");
                }
                catch (Exception exce)
                {
                    retValue.AppendLine(string.Format("Connection Status: FAILED ({0}) <br>", exce.Message));
                    continueP = false;
                }

                var key = "CacheStatusTestKey";
                var v = "{ \"istest\" = true }";
                // Skipped entirely when the connection cannot open, so only the connection line is
                // reported.
                if (continueP)
                {
                    try
                    {
                        // Each operation is tried independently so one failure does not hide the
                        // others; all use the same test key.
                        Put(key, v, 1);
                        retValue.AppendLine("PUT Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("PUT Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        Get(key);
                        retValue.AppendLine("GET Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("GET Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        Delete(key);
                        retValue.AppendLine("DELETE Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("DELETE Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        // Uses the same test key as the plain entry deleted just above, so the
                        // counter is written after that delete.
                        InitializeIncrement(key, 1L, 1);
                        retValue.AppendLine("INCREMENT - INITIALIZE Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("INCREMENT - INITIALIZE Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        GetIncrement(key);
                        retValue.AppendLine("INCREMENT - GET Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("INCREMENT - GET Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        Increment(key, 1, 1);
                        retValue.AppendLine("INCREMENT - ADD Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("INCREMENT - ADD Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        PutJSON(key, new WebVisitor(), 1);
                        // The OK text matches the plain PUT test; only the failure text names the
                        // visitor test.
                        retValue.AppendLine("PUT Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("PUT VISITOR Test: FAILED ({0}) <br>", exce.Message));
                    }

                    try
                    {
                        GetJSON(key);
                        // Same OK text as the plain GET test.
                        retValue.AppendLine("GET Test: OK <br>");
                    }
                    catch (Exception exce)
                    {
                        retValue.AppendLine(string.Format("GET VISITOR Test: FAILED ({0}) <br>", exce.Message));
                    }
                }

                retValue.AppendLine("</p></div>");
                return retValue.ToString();
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// Perform multi-value get. Not supported by this cache mechanism.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Dictionary<string, string> MGet(List<string> keys)
        {
            throw new NotSupportedException();
        }

        public void PutMessageHistory(List<WebMessageCache> messages, int duration)
        {
            try
            {
                // Null or empty lists do nothing; duration is not passed to the procedure.
                if (messages == null || !messages.Any())
                {
                    return;
                }
                
                foreach (var item in messages)
                {
                    // One procedure call, with its own connection and retries, per message.
                    ExecuteNonQueryProc("nortalia_realtimecache_putmessagehistory", new Dictionary<string, object>() {
                        { "@cachevalue", SerializorHelper.Serialize(item, false, SerializorMode.JSON, false) }
                    });
                }
            }
            catch (Exception exce)
            {
                Trace.TraceError(typeof(SQLServerCache).FullName + Environment.NewLine + exce);
                throw;
            }
        }

        /// <summary>
        /// A new connection per attempt; the pool makes this cheap, and a retry cannot reuse a
        /// broken connection.
        /// </summary>
        private object ExecuteGetProc(string key, string procname)
        {
            int i = 1;
            // At most three attempts with 50 ms between them; only transient SQL errors are
            // retried.
            while (i <= 3)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(_connectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(procname, conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@cachekey", key);

                            var x = cmd.ExecuteScalar();
                            return x;
                        }
                    }
                }
                catch (Exception exce)
                {
                    // The final attempt, or any non-transient error, rethrows with its original
                    // stack.
                    if (i >= 3 || !HandleException(exce))
                    {
                        throw;
                    }
                    i += 1;
                    Thread.Sleep(50);
                }
            }
            // Only reached if the loop exits without returning or throwing, which the retry logic
            // prevents.
            return null;
        }

        private object ExecuteGetProc(string procname, Dictionary<string, object> paramValues)
        {
            int i = 1;
            while (i <= 3)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(_connectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(procname, conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;

                            // Parameter names come from the dictionary keys and must include the @
                            // prefix the procedure expects.
                            foreach (var p in paramValues)
                            {
                                cmd.Parameters.AddWithValue(p.Key, p.Value);
                            }
                            
                            var x = cmd.ExecuteScalar();
                            return x;
                        }
                    }
                }
                catch (Exception exce)
                {
                    if (i >= 3 || !HandleException(exce))
                    {
                        throw;
                    }
                    i += 1;
                    Thread.Sleep(50);
                }
            }
            return null;
        }

        private void ExecuteNonQueryProc(string procname, Dictionary<string, object> paramValues)
        {
            int i = 1;
            while (i <= 3)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(_connectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(procname, conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;

                            foreach (var p in paramValues)
                            {
                                cmd.Parameters.AddWithValue(p.Key, p.Value);
                            }
                            
                            cmd.ExecuteNonQuery();
                            // Break ends the retry loop after one successful execution.
                            break;
                        }
                    }
                }
                catch (Exception exce)
                {
                    if (i >= 3 || !HandleException(exce))
                    {
                        throw;
                    }
                    i += 1;
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Returns true only for SqlException numbers in the transient list or transport-level
        /// errors; all other exceptions are not retried.
        /// </summary>
        private bool HandleException(Exception ex)
        {
            SqlException sqlEx = ex as SqlException;
            if (sqlEx == null)
            {
                return false;
            }

            if (_errorCodes == null)
            {
                // Lazy setup is not synchronized; concurrent first calls may each build an equal
                // list, which is harmless.
                _errorCodes = new List<int>()
                {
                    //Note -2 / TimeoutException is the timeout command exception
                    -2,  //TimeoutException
                    2,   //TimeoutException
                    26,  //TimeoutOrCantFindServer
                    40,  //TimeoutOrCantFindServer
                    1204,//TimeoutOrCantFindServer
                    1205,//TimeoutOrCantFindServer
                    10053,//TimeoutOrCantFindServer
                    4060,//InvalidDatabaseName
                    10928,//InvalidServiceTier
                    10929,//InvalidServiceTier
                    18452,//InvalidCredentials
                    40197,//LoginLockedDown
                    40501,//LoginIGB
                    40544,//InvalidServiceTier
                    40549,//CircuitBreaker
                    40550,//CircuitBreaker
                    40551,//CircuitBreaker
                    40552,//CircuitBreaker
                    40553,//CircuitBreaker
                    40613,//CircuitBreaker
                    49918,//CircuitBreaker
                    49919,//CircuitBreaker
                    49920,//CircuitBreaker
                    40615,//CannotAccessDatabase
                    11001 //NameResolutionFailed
                };
            }
            // The transport-level text check catches dropped connections whose number is not
            // listed; this only works with English messages.
            if (!_errorCodes.Contains(sqlEx.Number) && !sqlEx.Message.Contains("A transport-level error has occurred"))
            {
                return false;
            }
            return true;
        }

    }
}

/*
 * Writes structured log entries to a database and counts errors per client over a rolling
 * one-minute window. DatabaseLogger inserts each Log entry through a logging context opened from
 * the LoggingDatabase setting, and does nothing when that setting is blank. The two options-setup
 * classes bind PelneRexLoggerOptions from the configuration of the database or Loggly provider,
 * and DatabaseLoggerProvider creates the loggers. ErrorLogCounter keeps counts and window start
 * times in two static dictionaries shared by all threads; GetCurrentCounts reports only clients
 * whose window is still open.
 */
using Npgsql;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Logging;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PelneRex.Shared.Logging
{
    public sealed class DatabaseLogger : PelneRexLoggerBase<PelneRexLoggerOptions>
    {
        public DatabaseLogger() : base()
        {
        }

        public DatabaseLogger(DatabaseLoggerProvider provider, string category) : base(provider, category)
        {
        }

        public DatabaseLogger(string name) : base(name)
        {
        }

        public override bool IsConfigurationEnabled()
        {
            // Database logging is on only when LoggingDatabase holds a non-blank value; an empty
            // or whitespace value turns it off.
            return !string.IsNullOrWhiteSpace(AppSettingsConfig.LoggingDatabase);
        }

        public override void LogJsonMessage(PelneRex.Shared.DataModels.Logging.Log logJson)
        {
            if (logJson != null)
            {
                if (IsConfigurationEnabled())
                {
                    // A new context is opened and disposed for every message, so each entry is
                    // saved by its own SaveChanges call; errors from opening or saving are not
                    // caught here and reach the caller.
                    using (var context = ContextHelper.GetLoggingContext(AppSettingsConfig.LoggingDatabase))
                    {
                        context.Log.Add(logJson);
                        context.SaveChanges();
                    }
                }
            }
        }
    }

    public sealed class DatabaseLoggerOptionsSetup : ConfigureFromConfigurationOptions<PelneRexLoggerOptions>
    {
        public DatabaseLoggerOptionsSetup(ILoggerProviderConfiguration<DatabaseLoggerProvider> providerConfiguration)
            : base(providerConfiguration.Configuration)
        {
        }
    }

    public sealed class LogglyLoggerOptionsSetup : ConfigureFromConfigurationOptions<PelneRexLoggerOptions>
    {
        public LogglyLoggerOptionsSetup(ILoggerProviderConfiguration<Logging.ApiServices.LogglyLoggerProvider> providerConfiguration)
            : base(providerConfiguration.Configuration)
        {
        }
    }

    /// <summary>
    /// The alias lets this provider's configuration section be keyed as "Database" instead of the
    /// full type name.
    /// </summary>
    [ProviderAlias("Database")]
    public sealed class DatabaseLoggerProvider : PelneRexLoggerProviderBase<DatabaseLogger, PelneRexLoggerOptions>
    {
        /// <summary>
        /// Used by DI extension to resolve current logger settings
        /// </summary>
        /// <param name="dbSettings"></param>
        public DatabaseLoggerProvider(IOptionsMonitor<PelneRexLoggerOptions> dbSettings) : base(dbSettings.CurrentValue)
        {
        }

        /// <summary>
        /// Used by console configuration (See LoggerProvider) to initialize and apply active option
        /// </summary>
        /// <param name="dbSettings"></param>
        public DatabaseLoggerProvider(PelneRexLoggerOptions dbSettings) : base(dbSettings)
        {
        }
    }
    public static class ErrorLogCounter
    {
        private const int WindowMinutes = 1;
        private static readonly ConcurrentDictionary<Guid, int> _errorCounts = new();
        private static readonly ConcurrentDictionary<Guid, DateTime> _windowStart = new();

        // Re-entrancy guard — LoggerHelper can call itself during a catch
        // block, which would cause infinite recursion and a crash.
        [ThreadStatic]
        private static bool _isProcessing;

        /// <summary>
        /// A first error at 10:00:00 starts the window with count 1, and one at 10:00:40 makes it
        /// 2. One at 10:01:05 is a minute past the start, so the count resets to 1 and the window
        /// restarts at 10:01:05. The guard flag is per thread, so only nested calls on the same
        /// thread are skipped.
        /// </summary>
        public static void IncrementError(Guid clientId)
        {
            if (clientId == Guid.Empty || _isProcessing) return;

            try
            {
                _isProcessing = true;

                var now = DateTime.UtcNow;
                var windowStart = _windowStart.GetOrAdd(clientId, now);

                if ((now - windowStart).TotalMinutes >= WindowMinutes)
                {
                    _errorCounts[clientId] = 1;
                    _windowStart[clientId] = now;
                    return;
                }

                _errorCounts.AddOrUpdate(clientId, 1, (_, current) => current + 1);
            }
            catch
            {
                // Never let instrumentation throw — it would mask the
                // original exception being logged by the caller.
            }
            finally
            {
                _isProcessing = false;
            }
        }

        /// <summary>
        /// Builds a new dictionary holding only clients whose window started less than a minute
        /// ago; an expired client keeps its stored count but is left out until its next error
        /// restarts the window.
        /// </summary>
        public static Dictionary<Guid, int> GetCurrentCounts()
        {
            var now = DateTime.UtcNow;
            var result = new Dictionary<Guid, int>();

            foreach (var kvp in _errorCounts)
            {
                if (_windowStart.TryGetValue(kvp.Key, out var windowStart))
                {
                    if ((now - windowStart).TotalMinutes < WindowMinutes)
                    {
                        result[kvp.Key] = kvp.Value;
                    }
                }
            }

            return result;
        }
    }
}

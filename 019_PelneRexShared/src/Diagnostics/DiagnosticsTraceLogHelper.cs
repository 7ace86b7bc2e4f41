/*
 * Switches diagnostic tracing on and off for the current process. Enabling opens every level from
 * Trace to Fatal on one NLog rule, records an active DiagnosticsPackaging row for this session,
 * process name and process ID, runs dotnet-gcdump once and launches dotnet-counters in the
 * background. Disabling stops the counters, takes an end dump and closes the levels again, and in
 * a finally block marks the row inactive. The only shared state is the static handle to the
 * counters process. Both public methods catch their own exceptions, so a failing step skips the
 * later steps in its try block.
 */
using Microsoft.EntityFrameworkCore;

using NLog;

using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Shared.Diagnostics
{
    public static class DiagnosticsTraceLogHelper
    {
        // NLog name specified in LogConfig.xml
        private const string NORTALIATraceLogRuleName = "nortalia-trace-file";

        // Executable names for .NET Diagnostic tools
        private const string DotNetCountersExe = "dotnet-counters";
        private const string GcDumpExe = "dotnet-gcdump";

        /// <summary>
        /// Lets DisableDotNetCounters kill the process that EnableDotNetCounters started; null when
        /// none is tracked. Because the field is static, the whole process shares this one handle.
        /// </summary>
        private static Process _countersProcess;

        /// <summary>
        /// Enable NLog file tracing, NLog level 0 to 5, Trace to Fatal
        /// </summary>
        public static void EnableTraceLogging(PulseContext context, Guid sessionID, string systemName)
        {
            try
            {
                LoggerHelper.Log("Enabling NLog Diagnostics file trace logging.", TraceEventType.Information);

                // Set GDC Log Path - LogConfig.xml -> GetLogFileNameToUse() method
                string logDirectory = AppSettingsConfig.ClusterConfiguration.FileOutput.Directory;
                // Both values are set before the levels open, so the first trace event already
                // finds them in the global context.
                NLog.GlobalDiagnosticsContext.Set("logDirectory", logDirectory);
                NLog.GlobalDiagnosticsContext.Set("diagSessionId", sessionID);

                // If no rule has this name, loggingRule is null and the loop throws; the catch
                // handles that, and every later step is skipped.
                NLog.Config.LoggingRule loggingRule = NLog.LogManager.Configuration.FindRuleByName(NORTALIATraceLogRuleName);

                // Loop trough NLog, 0 to 5 is the default range, Trace to Fatal
                for (int i = LogLevel.Trace.Ordinal; i <= LogLevel.Fatal.Ordinal; ++i)
                {
                    loggingRule.EnableLoggingForLevel(LogLevel.FromOrdinal(i));
                }

                // Loggers that already exist keep their old level settings until this call applies
                // the changed rule to them.
                NLog.LogManager.ReconfigExistingLoggers();

                // Runs before the dump and the counters, so the row exists even when those tools
                // are switched off or fail, because their failures are caught inside their own
                // methods.
                AddForPackageMonitoring(context, sessionID, systemName);

                // Blocks until the dotnet-gcdump process exits, so the counters start only
                // afterwards.
                TakeGcDump(sessionID, systemName, isStart: true);

                EnableDotNetCounters(sessionID, systemName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Disable NLog file tracing
        /// </summary>
        public static void DisableTraceLogging(PulseContext context, Guid sessionID, string systemName)
        {
            try
            {
                // Uses the default 60-second wait, so the counters are normally gone before the
                // end dump runs.
                DisableDotNetCounters();

                TakeGcDump(sessionID, systemName, isStart: false);

                NLog.Config.LoggingRule loggingRule = NLog.LogManager.Configuration.FindRuleByName(NORTALIATraceLogRuleName);

                for (int i = LogLevel.Trace.Ordinal; i <= LogLevel.Fatal.Ordinal; ++i)
                {
                    loggingRule.DisableLoggingForLevel(LogLevel.FromOrdinal(i));
                }

                NLog.LogManager.ReconfigExistingLoggers();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            finally
            {
                // In finally, so the row is marked inactive even when the counters, the dump or
                // the NLog changes throw.
                CanPackage(context, sessionID, systemName);
            }
        }

        /// <summary>
        /// Inserts and saves the row at once; exceptions are not caught here, so they end
        /// EnableTraceLogging's try block before the dump and the counters.
        /// </summary>
        private static void AddForPackageMonitoring(PulseContext context, Guid sessionID, string systemName)
        {
            LoggerHelper.Log("Adding " + systemName + " service to diagnostics monitoring.", TraceEventType.Information);

            DiagnosticsPackaging diag = new();
            diag.ID = sessionID;
            diag.ProcessName = systemName;
            diag.ProcessID = Environment.ProcessId;
            diag.IsActive = true;

            context.DiagnosticsPackaging.Add(diag);
            context.SaveChangesWithConcurrencyHandling();
        }

        private static void CanPackage(PulseContext context, Guid sessionID, string systemName)
        {
            try
            {
                // SingleOrDefault throws when more than one row matches; the catch below handles
                // that and IsActive stays unchanged. When no row matches, nothing is saved.
                DiagnosticsPackaging? diag = context.DiagnosticsPackaging.SingleOrDefault(dp => dp.ID == sessionID && dp.ProcessName == systemName && dp.ProcessID == Environment.ProcessId);

                if (diag != null)
                {
                    diag.IsActive = false;

                    context.SaveChangesWithConcurrencyHandling();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.LogException("Error occured trying to disable diagnostics monitoring while changing packaging flag", ex);
                LoggerHelper.HandleException(ex);
            }
        }

        private static void EnableDotNetCounters(Guid sessionID, string systemName)
        {
            var logDirectory = AppSettingsConfig.ClusterConfiguration.FileOutput.Directory;
            var useDotNetTools = AppSettingsConfig.ClusterConfiguration.Diagnostics.UseDotNetTools;

            LoggerHelper.Log($"{DotNetCountersExe} is enabled: {useDotNetTools.UseCounters}", TraceEventType.Information);

            // Ensure we don't already have dotnet-counters process running
            DisableDotNetCounters(0);

            // The earlier call with timeout 0 kills any tracked counters process without waiting.
            // It runs even when UseCounters is off, so turning counters off still stops a leftover
            // process.
            if (useDotNetTools.UseCounters)
            {
                try
                {
                    LoggerHelper.Log("Preparing dotnet-counters command on " + systemName + ".", TraceEventType.Information);

                    var cmdPath = Path.Combine(useDotNetTools.Path, DotNetCountersExe);

                    // .NET Core runtime event list: https://github.com/dotnet/diagnostics/blob/main/src/Tools/dotnet-counters/dotnet-counters-schema.json
                    var outputPath = Path.Combine(logDirectory, sessionID.ToString(), $"{systemName}-counters-{DateTime.Now.ToString("yyyy-MM-dd")}");
                    // Used only when CounterProviderList is empty or missing; a non-empty list
                    // replaces it entirely, so entries A and B become "A,B".
                    var providerList = "System.Runtime,Microsoft.AspNetCore.Hosting,Microsoft.AspNetCore.Diagnostics,Microsoft.Extensions.Diagnostics.ResourceMonitoring";

                    if (useDotNetTools?.CounterProviderList?.Count > 0)
                    {
                        providerList = string.Join(",", useDotNetTools.CounterProviderList);
                    }

                    // Attaches by process ID, samples every 30 seconds and writes JSON to <log
                    // directory>/<session ID>/<systemName>-counters-<local yyyy-MM-dd>. The output
                    // path is quoted so it stays one argument; the provider list is not quoted.
                    var arguments = $@" collect --process-id {Environment.ProcessId} --refresh-interval 30 --format json --output ""{outputPath}"" --counters {providerList}";

                    ProcessStartInfo psi = new(cmdPath)
                    {
                        Arguments = arguments,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };

                    LoggerHelper.Log($"Executing {DotNetCountersExe}: {cmdPath} {psi.Arguments}", TraceEventType.Information);

                    // Not waited on: the tool keeps running until DisableDotNetCounters kills it.
                    _countersProcess = Process.Start(psi);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    LoggerHelper.LogException($"Error occured trying to execute {DotNetCountersExe}", ex);
                }
            }
        }

        /// <summary>
        /// timeout is in seconds: 60 by default and 0 from EnableDotNetCounters. The field is
        /// cleared only when Kill and WaitForExit both succeed, so after an exception the old
        /// handle remains for the next attempt.
        /// </summary>
        private static void DisableDotNetCounters(int timeout = 60)
        {
            if (_countersProcess != null)
            {
                LoggerHelper.Log($"{DotNetCountersExe} process is running, disabling now", TraceEventType.Information);

                try
                {
                    _countersProcess.Kill();
                    _countersProcess.WaitForExit(TimeSpan.FromSeconds(timeout));
                    _countersProcess = null;
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    LoggerHelper.LogException($"Error occured trying to stop {DotNetCountersExe}", ex);
                }
            }
        }

        /// <summary>
        /// Runs dotnet-gcdump once against this process and waits for it with no timeout; isStart
        /// changes only the file name, and no handle is kept.
        /// </summary>
        private static void TakeGcDump(Guid sessionID, string systemName, bool isStart)
        {
            var logDirectory = AppSettingsConfig.ClusterConfiguration.FileOutput.Directory;
            var useDotNetTools = AppSettingsConfig.ClusterConfiguration.Diagnostics.UseDotNetTools;

            LoggerHelper.Log($"{GcDumpExe} is enabled: {useDotNetTools.UseGcDump}", TraceEventType.Information);

            if (useDotNetTools.UseGcDump)
            {
                try
                {
                    LoggerHelper.Log("Preparing dotnet-gcdump command on " + systemName + ".", TraceEventType.Information);

                    var cmdPath = Path.Combine(useDotNetTools.Path, GcDumpExe);
                    // With systemName "Worker", enable writes Worker-start-<local yyyy-MM-dd> and
                    // disable writes Worker-end-<local yyyy-MM-dd> in the same session folder.
                    var outputPath = Path.Combine(logDirectory, sessionID.ToString(), $"{systemName}-{(isStart ? "start" : "end")}-{DateTime.Now.ToString("yyyy-MM-dd")}");

                    var arguments = $@" collect --process-id {Environment.ProcessId} --output ""{outputPath}""";

                    ProcessStartInfo psi = new(cmdPath)
                    {
                        Arguments = arguments,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };

                    LoggerHelper.Log($"Executing {GcDumpExe}: {cmdPath} {psi.Arguments}", TraceEventType.Information);

                    var gcDumpProcess = Process.Start(psi);

                    // Wait until process exits before continuing
                    gcDumpProcess?.WaitForExit();
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so the caller goes on without a dump.
                    LoggerHelper.HandleException(ex);
                    LoggerHelper.LogException($"Error occured trying to execute {GcDumpExe}", ex);
                }
            }
        }
    }
}

/*
 * Extension methods on IPluginTrace that turn a message into an indented JSON trace record and
 * also hand it to LoggerHelper.Log under the "Plugin Trace" category. Both public methods act only
 * when the tracer is non-null and TraceEnabled is true. They share WriteTraceEntry and differ only
 * in the event type they pass.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PelneRex.Shared;

public static class PluginLoggerHelper
{
    private const string Category = "Plugin Trace";

    public static void TraceVerboseInformation(this IPluginTrace pluginTrace, object entry)
    {
        if (pluginTrace is not null && pluginTrace.TraceEnabled == true)
        {
            WriteTraceEntry(pluginTrace, entry, TraceEventType.Information);
        }
    }

    public static void TraceVerboseWarning(this IPluginTrace pluginTrace, object entry)
    {
        if (pluginTrace is not null && pluginTrace.TraceEnabled == true)
        {
            WriteTraceEntry(pluginTrace, entry, TraceEventType.Warning);
        }
    }

    private static void WriteTraceEntry(IPluginTrace pluginTrace, object entry, TraceEventType eventType)
    {
        // Null entries and blank text are dropped before any JSON is built.
        var str = entry?.ToString();
        if (string.IsNullOrWhiteSpace(str))
        {
            return;
        }

        try
        {
            // The concrete tracer's type names the record, and the helper's own type stands in
            // when no tracer is given.
            var traceType = pluginTrace?.GetType() ?? typeof(PluginLoggerHelper);
            // Splitting on both CR and LF with empty entries removed turns "a\r\nb" into
            // ["a","b"], so each text line becomes one JSON array item.
            var arr = str.Split(new[] { '\n', '\r' }, System.StringSplitOptions.RemoveEmptyEntries);
            var lines = new JArray(arr);

            var logEntry = new Dictionary<string, object>
            {
                { "Message", lines },
                { "Version", LoggerHelper.PelneRexInteractionVersion },
                { "FileVersion", LoggerHelper.PelneRexInteractionFileVersion },
                { "ProductVersion", LoggerHelper.PelneRexInteractionProductVersion },
                { "DateTime", DateTime.UtcNow.ToString("s") },
                { "TypeName", traceType.Name },
                { "TypeFullName", traceType.FullName },
            };

            var logObject = JObject.FromObject(logEntry);

            Trace.TraceInformation(logObject.ToString(Newtonsoft.Json.Formatting.Indented));

            // LoggerHelper gets the original text along with the structured record.
            LoggerHelper.Log(str, logObject, Category, eventType);
        }
        catch (Exception ex)
        {
            // Any failure while building or writing the record is traced as an error and not
            // rethrown to the caller.
            Trace.TraceError(ex.ToString());
        }
    }
}

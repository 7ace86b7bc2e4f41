using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Logging.Correlation;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Log = PelneRex.Shared.DataModels.Logging.Log;
using MsLogLevel = Microsoft.Extensions.Logging.LogLevel;

namespace PelneRex.Shared;

/// <summary>
/// The product's logging entry point. Every message and handled exception becomes one log record
/// (<see cref="NORTALIALogEntry"/>) that is written through the loggers built by
/// <see cref="Initialize"/>; when none of them is enabled for the level, the record goes to the
/// system trace so it is never lost.
/// </summary>
public static class LoggerHelper
{
    public enum HandleLoggerType
    {
        Business
    }

    /// <summary>
    /// The category (policy name) of handled business exceptions.
    /// </summary>
    public const string HandledBusinessName = "Business Error";

    private const string DefaultCategory = "General";
    private const int MaxMessageLength = 1500;

    public static readonly string PelneRexInteractionVersion = GetAssemblyVersion();
    public static readonly string PelneRexInteractionFileVersion = GetAssemblyFileVersion();
    public static readonly string PelneRexInteractionProductVersion = GetAssemblyProductVersion();

    private static readonly JsonSerializer ExceptionSerializer = JsonSerializer.Create(new JsonSerializerSettings
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        // A property that cannot be read is skipped rather than failing the whole exception.
        Error = (sender, args) => args.ErrorContext.Handled = true,
        Converters = { new IsoDateTimeConverter() }
    });

    private static readonly object InitializeLock = new object();
    private static ILoggerFactory _loggerFactory;
    private static ILogger _logger;

    /// <summary>
    /// Builds the loggers once: the database logger, which writes only when the LoggingDatabase
    /// setting is given. Later calls do nothing.
    /// </summary>
    public static void Initialize()
    {
        if (_logger != null)
        {
            return;
        }

        lock (InitializeLock)
        {
            if (_logger == null)
            {
                _loggerFactory = LoggerFactory.Create(builder =>
                {
                    builder.SetMinimumLevel(MsLogLevel.Trace);
                    builder.AddProvider(new DatabaseLoggerProvider(new PelneRexLoggerOptions()));
                });
                _logger = _loggerFactory.CreateLogger("PelneRex");
            }
        }
    }

    /// <summary>The program's logger (see <see cref="Initialize"/>), for code that logs through ILogger.</summary>
    public static ILogger Logger
    {
        get
        {
            Initialize();
            return _logger;
        }
    }

    public static bool HandleException(this Exception exception)
    {
        return HandleException(exception, HandledBusinessName);
    }

    public static bool HandleException(this Exception exception, HandleLoggerType loggerType)
    {
        return HandleException(exception, HandledBusinessName);
    }

    /// <summary>
    /// Logs the exception under the policy's name. The policies only log: the result (rethrow
    /// recommended) is always false and the caller decides whether to throw.
    /// </summary>
    public static bool HandleException(this Exception exception, string policyName)
    {
        if (exception == null)
        {
            return false;
        }

        var json = ToJSON(exception, true);
        Write(exception.Message, json, TraceEventType.Error,
            string.IsNullOrWhiteSpace(policyName) ? HandledBusinessName : policyName, exception);
        return false;
    }

    /// <summary>
    /// As <see cref="HandleException(Exception, string)"/>; no policy replaces the exception, so
    /// <paramref name="exceptionToThrow"/> is null.
    /// </summary>
    public static bool HandleException(Exception exception, out Exception exceptionToThrow, string policyName)
    {
        exceptionToThrow = null;
        return HandleException(exception, policyName);
    }

    /// <summary>
    /// Logs a web application's unhandled request error (its server's last error) under the business
    /// policy; false when there is none.
    /// </summary>
    public static bool TryHandleWebApplicationError(System.Web.HttpApplication application)
    {
        var exception = application?.Server.GetLastError();
        if (exception == null)
        {
            return false;
        }
        HandleException(exception.GetBaseException(), "Business Exception Policy");
        return true;
    }

    public static void LogException(string message, Exception exception)
    {
        var json = exception == null ? null : ToJSON(exception, true);
        Write(message, json, TraceEventType.Error, HandledBusinessName, exception);
    }

    public static void Log(string message, TraceEventType eventType = TraceEventType.Information, string category = DefaultCategory)
    {
        Write(message, null, eventType, category, null);
    }

    public static void Log(string message, string category, TraceEventType eventType)
    {
        Write(message, null, eventType, category, null);
    }

    public static void Log(string message, JObject json, TraceEventType eventType, string category = DefaultCategory)
    {
        Write(message, json, eventType, category, null);
    }

    public static void Log(string message, JObject json, string category, TraceEventType eventType)
    {
        Write(message, json, eventType, category, null);
    }

    /// <summary>
    /// Adds a troubleshooting entry to the exception's Data and returns the same exception, so it
    /// can be thrown in one statement.
    /// </summary>
    public static TException AddTraceData<TException>(TException exception, string key, string value) where TException : Exception
    {
        if (exception != null && key != null)
        {
            exception.Data[key] = value;
        }

        return exception;
    }

    /// <summary>
    /// The exception as JSON: its serialized properties (Data included), stack lines as an array,
    /// and the time and machine it was logged on. With <paramref name="addMetadata"/> the product
    /// versions are added to Data first. Never throws.
    /// </summary>
    public static JObject ToJSON(Exception exception, bool addMetadata = true)
    {
        if (exception == null)
        {
            return null;
        }

        try
        {
            if (addMetadata)
            {
                AddIfMissing(exception.Data, "AssemblyVersion", PelneRexInteractionVersion);
                AddIfMissing(exception.Data, "AssemblyFileVersion", PelneRexInteractionFileVersion);
                AddIfMissing(exception.Data, "AssemblyInformationalVersion", PelneRexInteractionProductVersion);
            }

            JObject json;
            try
            {
                json = JObject.FromObject(exception, ExceptionSerializer);
                json.Remove(nameof(Exception.HResult));
                json.Remove("WatsonBuckets");
                SplitLines(json, "StackTraceString");
            }
            catch (Exception)
            {
                json = new JObject
                {
                    ["ExceptionMessage"] = exception.Message,
                    ["Exception"] = exception + string.Empty
                };
            }

            var utcNow = DateTime.UtcNow;
            json["UtcDateTime"] = utcNow;
            json["LocalDateTime"] = utcNow.ToLocalTime();
            json["MachineName"] = Environment.MachineName;
            json["AppDomainName"] = AppDomain.CurrentDomain.FriendlyName;
            return json;
        }
        catch (Exception internalException)
        {
            return new JObject
            {
                ["ExceptionMessage"] = exception.Message,
                ["InternalException"] = internalException.Message
            };
        }
    }

    public static string ToJSONString(Exception exception)
    {
        return ToJSON(exception, true)?.ToString(Formatting.Indented) ?? string.Empty;
    }

    /// <summary>
    /// A log record for the message: the JSON (or the message alone) as its formatted text, the
    /// event type as severity, the tenant from the JSON's "ClientID" and the current correlation ID.
    /// </summary>
    public static Log GetDbLog(string message, JObject json, TraceEventType eventType)
    {
        var process = Process.GetCurrentProcess();
        var formatted = json ?? new JObject { ["Message"] = message };
        Guid? clientId = null;
        if (json != null && Guid.TryParse(json.Value<string>("ClientID") ?? json.Value<string>("ClientId"), out var id))
        {
            clientId = id;
        }

        return new Log
        {
            EventId = 0,
            Priority = 0,
            ClientId = clientId,
            CorrelationId = CorrelationIdContext.GetCorrelationId(),
            Message = message?.Length > MaxMessageLength ? message.Substring(0, MaxMessageLength) : message,
            FormattedMessage = formatted.ToString(Formatting.Indented),
            Severity = eventType.ToString(),
            Timestamp = DateTime.UtcNow,
            MachineName = Environment.MachineName,
            AppDomainName = AppDomain.CurrentDomain.FriendlyName,
            ProcessId = process.Id.ToString(CultureInfo.InvariantCulture),
            ProcessName = process.ProcessName,
            Title = $"{process.ProcessName} Logging",
            Win32ThreadId = Environment.CurrentManagedThreadId.ToString(CultureInfo.InvariantCulture),
            ThreadName = Thread.CurrentThread.Name
        };
    }

    /// <summary>
    /// One log record as a single line of JSON.
    /// </summary>
    public static string ConvertDBLogToJson(Log log)
    {
        return JsonConvert.SerializeObject(log, Formatting.None);
    }

    public static string ConvertLogItemToJson(LogItem item)
    {
        return JsonConvert.SerializeObject(item, Formatting.Indented);
    }

    private static void Write(string message, JObject json, TraceEventType eventType, string category, Exception exception)
    {
        try
        {
            var entry = new NORTALIALogEntry
            {
                Category = string.IsNullOrWhiteSpace(category) ? DefaultCategory : category,
                LogDetails = GetDbLog(message, json, eventType)
            };

            if ((eventType == TraceEventType.Error || eventType == TraceEventType.Critical)
                && entry.LogDetails.ClientId.HasValue)
            {
                ErrorLogCounter.IncrementError(entry.LogDetails.ClientId.Value);
            }

            Initialize();
            var level = ToLogLevel(eventType);
            if (_logger.IsEnabled(level))
            {
                _logger.Log(level, new EventId(0, entry.Category), entry, exception,
                    (state, error) => state.LogDetails.Message);
            }
            else
            {
                Trace.WriteLine(entry.LogDetails.FormattedMessage, entry.Category);
            }
        }
        catch (Exception internalException)
        {
            // Logging never throws into the caller.
            Trace.TraceError(message + Environment.NewLine + internalException);
        }
    }

    internal static MsLogLevel ToLogLevel(TraceEventType eventType)
    {
        switch (eventType)
        {
            case TraceEventType.Critical:
                return MsLogLevel.Critical;
            case TraceEventType.Error:
                return MsLogLevel.Error;
            case TraceEventType.Warning:
                return MsLogLevel.Warning;
            case TraceEventType.Verbose:
                return MsLogLevel.Debug;
            default:
                return MsLogLevel.Information;
        }
    }

    internal static TraceEventType ToTraceEventType(MsLogLevel logLevel)
    {
        switch (logLevel)
        {
            case MsLogLevel.Critical:
                return TraceEventType.Critical;
            case MsLogLevel.Error:
                return TraceEventType.Error;
            case MsLogLevel.Warning:
                return TraceEventType.Warning;
            case MsLogLevel.Trace:
            case MsLogLevel.Debug:
                return TraceEventType.Verbose;
            default:
                return TraceEventType.Information;
        }
    }

    private static void AddIfMissing(System.Collections.IDictionary data, string key, string value)
    {
        if (data[key] == null && !string.IsNullOrWhiteSpace(value))
        {
            data[key] = value;
        }
    }

    private static void SplitLines(JObject json, string propertyName)
    {
        var text = json.Value<string>(propertyName);
        if (!string.IsNullOrWhiteSpace(text))
        {
            json[propertyName] = new JArray(text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    private static string GetAssemblyVersion()
    {
        return typeof(LoggerHelper).Assembly.GetName().Version + string.Empty;
    }

    private static string GetAssemblyFileVersion()
    {
        return typeof(LoggerHelper).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version
            ?? GetAssemblyVersion();
    }

    private static string GetAssemblyProductVersion()
    {
        var assembly = typeof(LoggerHelper).Assembly;
        return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version
            ?? string.Empty;
    }
}

/*
 * Turns log entries and exceptions into JSON objects for real-time logging.
 * RealtimeLogMessage.GetJson builds the entry from category, visitor, timestamp, optional level,
 * message, details and, on request, the error. ParseLog picks between a log message and a bare
 * exception. Exceptions go through ToRealtimeJSON, which writes build and version tags into
 * Exception.Data and serializes with a serializer built once in the static constructor. It then
 * trims and reshapes the noisy fields and appends time and machine properties. Each step catches
 * its own failures, so a serialization problem yields a smaller fallback object instead of an
 * exception escaping into the logging path.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security;

namespace PelneRex.Resonance.Web.Shared.Logging
{
	/// <summary>
	/// One real-time log entry. Only GetJson decides which of these properties reach the output and
	/// under which keys.
	/// </summary>
	public class RealtimeLogMessage
	{
		public RealtimeLogCategory RealtimeCategory { get; set; }
		public string Message { get; set; }
		public string VisitorID { get; set; }
		/// <summary>
		/// This attribute belongs to System.Text.Json, so it affects only that serializer. GetJson
		/// adds the object explicitly under "Details".
		/// </summary>
		[System.Text.Json.Serialization.JsonIgnore]
		public JObject MessageJson { get; set; }
		public Exception Error { get; set; }

		/// <summary>
		/// Has the shape of a logger formatter that takes state and an exception. A non-null log
		/// wins and is rendered with its error included; otherwise the bare exception is used; with
		/// both null the result is an empty string.
		/// </summary>
		public static Func<RealtimeLogMessage, Exception, string> ParseLog = (log, ex) =>
		{
			if (log != null)
			{
				return log.GetJson(includeError: true).ToString(Formatting.Indented);
			}
			else if (ex != null)
			{
				return ex.ToRealtimeJSONString();
			}
			return string.Empty;
		};

		/// <summary>
		/// Builds a new JObject on each call. Keys for level, message and details appear only when
		/// they have values, so consumers must not assume a fixed set of keys.
		/// </summary>
		public JObject GetJson(LogLevel? logLevel = null, bool includeError = false)
		{
			var utcTimestamp = DateTimeOffset.UtcNow;
			var logData = new JObject
			{
				["Category"] = RealtimeCategory.ToString(),
				["VisitorID"] = VisitorID,
				["TimestampUTC"] = utcTimestamp,
				["TimestampUTC"] = utcTimestamp.ToLocalTime()
			};
			if (logLevel != null)
			{
				logData["LogLevel"] = logLevel.ToString();
			}
			if (!string.IsNullOrEmpty(Message))
			{
				logData["Message"] = Message;
			}
			if (MessageJson != null)
			{
				logData.Add("Details", MessageJson);
			}
			// The error is serialized only on request. ParseLog asks for it, while a plain call to
			// GetJson() leaves it out.
			if (includeError)
			{
				if (Error != null)
				{
					logData.Add("Error", Error.ToRealtimeJSON());
				}
			}
			return logData;
		}
	}

	public static class RealtimeLoggerExtensions
	{
		/// <summary>
		/// These statics stay empty, or null for the serializer, until the static constructor
		/// assigns them. If that constructor throws partway, the remaining fields keep these
		/// defaults because the exception is swallowed.
		/// </summary>
		static readonly string PelneRexInteractionVersion = string.Empty;
		static readonly string PelneRexInteractionFileVersion = string.Empty;
		static readonly string PelneRexInteractionProductVersion = string.Empty;
		static readonly JsonSerializer LogJsonSerializer = default;

		static RealtimeLoggerExtensions()
		{
			try
			{
				var executingType = typeof(RealtimeLoggerExtensions);
				PelneRexInteractionVersion = executingType.GetAssemblyVersion();
				PelneRexInteractionFileVersion = executingType.GetAssemblyFileVersion();
				PelneRexInteractionProductVersion = executingType.GetAssemblyProductVersion();
				// Reference loops are skipped. Each member error is marked handled, so
				// serialization carries on past it, and is written to Trace. Dates are written in
				// ISO format.
				LogJsonSerializer = JsonSerializer.Create(new JsonSerializerSettings
				{
					ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
					Error = (sender, args) =>
					{
						try
						{
							if (args != null && args.ErrorContext != null)
							{
								args.ErrorContext.Handled = true;
								System.Diagnostics.Trace.TraceError("Serializer Error handling:" + Environment.NewLine + args.CurrentObject + Environment.NewLine + args.ErrorContext?.Error);
							}
						}
						catch { /* Ignored */ }
						return;
					},
					Converters = { new IsoDateTimeConverter() }
				});
			}
			catch (Exception) { /* Ignored */ }
		}

		/// <summary>
		/// Indented text form of ToRealtimeJSON. If producing it throws, a one-key object holding
		/// only that failure's message is returned instead.
		/// </summary>
		internal static string ToRealtimeJSONString(this Exception exception)
		{
			try
			{
				return exception.ToRealtimeJSON().ToString(Formatting.Indented);
			}
			catch (Exception ex)
			{
				return new JObject { ["ExceptionMessage"] = JValue.CreateString(ex.Message) }.ToString(Formatting.Indented);
			}
		}

		/// <summary>
		/// Serializes an exception into a JObject and never throws to the caller. The three tiers
		/// are: full serialization, a fallback with message, ToString text and versions, and
		/// last-resort objects built only from messages.
		/// </summary>
		internal static JObject ToRealtimeJSON(this Exception exception, bool addMetadata = true)
		{
			try
			{
				// The build and version tags are added to the caller's exception Data; existing
				// Data entries are kept.
				if (addMetadata)
				{
					exception.AddPelneRexInteractionMetadata();
					exception.Data.AddPelneRexInteractionAssemblyMetadata();
				}

				JObject exceptionJson = null;
				// Serialization failure is caught here on its own so that control drops to the
				// fallback object below rather than to the outer catch.
				try { exceptionJson = JObject.FromObject(exception, LogJsonSerializer); }
				catch { /* Ignored */ }
				if (exceptionJson != null)
				{
					// Drops fields that only add noise to the log: the numeric HResult and the
					// Watson bucket data.
					exceptionJson.Remove(nameof(Exception.HResult));
					exceptionJson.Remove("WatsonBuckets");
					// Multi-line strings become arrays of lines so that each stack frame shows on
					// its own line in the JSON.
					ConvertStringToJArray(exceptionJson, "StackTraceString");
					ConvertStringToJArray(exceptionJson, "ExceptionMethod");

					var nullProperties = new[]
					{
						nameof(Exception.InnerException),
						"InvariantMessage",
						"RemoteStackTraceString",
						nameof(Exception.HelpLink),
						"HelpURL"
					};
					// These keys are removed only when they are empty. An inner exception or a
					// help link that has content stays in the output.
					foreach (var key in nullProperties) { RemoveNullPropertySafe(exceptionJson, key); }
				}
				else
				{
					// Use fallback when we cannot serialize the original exception.
					exceptionJson = new JObject
					{
						["ExceptionMessage"] = exception.Message,
						["Exception"] = exception + string.Empty,
						["AssemblyVersion"] = PelneRexInteractionVersion,
						["AssemblyFileVersion"] = PelneRexInteractionFileVersion,
						["AssemblyInformationalVersion"] = PelneRexInteractionProductVersion
					};
				}

				// Runs on both the serialized and the fallback object, so either one carries time
				// and machine fields.
				AddMachinePropertiesSafe(exceptionJson);
				return exceptionJson;
			}
			catch (Exception internalException)
			{
				try
				{

					// Second tier. Building this object calls exception.ToString, and if that also
					// throws, the catch below builds an object from messages only.
					var errorMsg = new JObject
					{
						["ExceptionMessage"] = exception.Message,
						["Exception"] = exception + string.Empty,
						["InternalException"] = internalException + string.Empty
					};
					System.Diagnostics.Trace.TraceError(errorMsg.ToString());
					return errorMsg;
				}
				catch (Exception internalException2)
				{
					var errorMsg2 = new JObject
					{
						["ExceptionMessage"] = exception.Message,
						["InternalExceptionMessage"] = internalException2.Message,
						["InternalException"] = "Internal Error: PelneRex.Shared.LoggerHelper.ToJSON"
					};
					System.Diagnostics.Trace.TraceError(errorMsg2.ToString());
					return errorMsg2;
				}
			}
		}

		/// <summary>
		/// Copies up to five build tags from the assembly's metadata attributes into
		/// Exception.Data, matching keys case-insensitively. Dots are stripped from the key, so
		/// "VSTS.Build.GIT.CommitID" is stored as "VSTSBuildGITCommitID". Existing Data entries are
		/// never overwritten.
		/// </summary>
		private static TException AddPelneRexInteractionMetadata<TException>(this TException exception) where TException : Exception
		{
			if (exception == null)
			{
				return exception;
			}
			try
			{
				var attributes = typeof(RealtimeLoggerExtensions).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().ToArray();
				if (attributes.Any())
				{
					// Record versions in the exception metadata
					var metadataTags = new[]
					{
						"VSTS.Build.Date",
						"VSTS.Build.DefinitionName",
						"VSTS.Build.GIT.BranchName",
						"VSTS.Build.GIT.CommitID",
						"VSTS.Build.Machine"
					};
					for (var ti = 0; ti < metadataTags.Length; ti++)
					{
						var tag = metadataTags[ti];
						var tagAttribute = attributes.FirstOrDefault(x => string.Equals(x.Key, tag, StringComparison.InvariantCultureIgnoreCase));
						if (tagAttribute != null)
						{
							var tagDataKey = tag.Replace(".", string.Empty);
							if (exception.Data[tagDataKey] == null)
							{
								exception.Data[tagDataKey] = tagAttribute.Value;
							}
						}
					}
				}
			}
			catch (Exception internalException)
			{
				// A failure is recorded in the exception's own Data instead of being thrown, so
				// logging carries on.
				exception.Data["AddPelneRexInteractionMetadataException"] = internalException.Message;
			}
			return exception;
		}

		/// <summary>
		/// Adds the three version strings to the dictionary. A key is set only when it is absent
		/// and the cached value is not blank.
		/// </summary>
		private static void AddPelneRexInteractionAssemblyMetadata(this System.Collections.IDictionary dictionary)
		{
			if (dictionary != null)
			{
				try
				{
					if (dictionary["AssemblyVersion"] == null && !string.IsNullOrWhiteSpace(PelneRexInteractionVersion))
					{
						dictionary["AssemblyVersion"] = PelneRexInteractionVersion;
					}
					if (dictionary["AssemblyFileVersion"] == null && !string.IsNullOrWhiteSpace(PelneRexInteractionFileVersion))
					{
						dictionary["AssemblyFileVersion"] = PelneRexInteractionFileVersion;
					}
					if (dictionary["AssemblyInformationalVersion"] == null && !string.IsNullOrWhiteSpace(PelneRexInteractionProductVersion))
					{
						dictionary["AssemblyInformationalVersion"] = PelneRexInteractionProductVersion;
					}
				}
				catch (Exception internalException)
				{
					dictionary["AddPelneRexInteractionAssemblyMetadataException"] = internalException.Message;
				}
			}
		}

		private static string GetAssemblyVersion(this Type type)
		{
			// Appending an empty string turns a null Version into "" rather than null.
			return type.Assembly.GetName().Version + string.Empty;
		}

		/// <summary>
		/// Prefers the file-version attribute and falls back to the assembly name's version when
		/// that attribute is absent.
		/// </summary>
		private static string GetAssemblyFileVersion(this Type type)
		{
			var assembly = type.Assembly;
			var attribute = (AssemblyFileVersionAttribute)assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false).FirstOrDefault();
			if (attribute != null)
			{
				return attribute.Version;
			}
			return assembly.GetName().Version + string.Empty;
		}

		private static string GetAssemblyProductVersion(this Type type)
		{
			var assembly = type.Assembly;
			// Use informational version first, then fileVersion, then fallback to empty.
			return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ??
				assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ??
				string.Empty;
		}

		/// <summary>
		/// Splits a string property on CR and LF with empty entries dropped. For example, "at
		/// A\r\nat B" becomes ["at A","at B"] and does not leave a blank line for the CRLF pair. A
		/// missing or blank property is left untouched.
		/// </summary>
		private static void ConvertStringToJArray(this JObject json, string propertyName)
		{
			if (!json.TryGetValue(propertyName, out var value))
			{
				return;
			}

			try
			{
				var valString = value?.ToObject<string>();
				if (!string.IsNullOrWhiteSpace(valString))
				{
					var valArray = valString.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
					var valJArray = new JArray(valArray);
					json[propertyName] = valJArray;
				}
			}
			catch { /* Ignored */ }
		}

		private static void RemoveNullPropertySafe(this JObject jsonObject, string propertyName)
		{
			try
			{
				// Removes a key when it is missing, null, an empty string or a container with no
				// child values; a non-empty plain string value is kept.
				var token = jsonObject[propertyName];
				if (token == null || token.Type == JTokenType.Null || (token is JValue ? string.IsNullOrEmpty(token.ToString()) : !token.HasValues)) jsonObject.Remove(propertyName);
			}
			catch { /* Ignored */ }
		}

		// Used to track down any exception when recording exceptions
		private static void AddMachinePropertiesSafe(this JObject json)
		{
			try
			{
				// The clock is read once, so every time field below describes the same instant.
				// UtcDate holds yyyyMMdd digits, and Timestamp follows the current culture, so its
				// format differs between machines.
				var utcTimestamp = DateTime.UtcNow;
				json["UtcDateTime"] = utcTimestamp;
				json["UtcDate"] = utcTimestamp.ToString("yyyyMMdd");
				json["UtcDateTimeTicks"] = utcTimestamp.Ticks;
				json["LocalDateTime"] = utcTimestamp.ToLocalTime();
				json["Timestamp"] = utcTimestamp.ToString(CultureInfo.CurrentCulture);
				json["MachineName"] = GetMachineNameSafe();
				json["AppDomainName"] = GetAppDomainNameSafe();
			}
			catch { /* Ignored */ }
		}

		/// <summary>
		/// Only InvalidOperationException and SecurityException become a message string. Any other
		/// exception propagates to the caller, where AddMachinePropertiesSafe's catch absorbs it.
		/// </summary>
		private static string GetMachineNameSafe()
		{
			try
			{
				// Restrict to first 256 chars in value
				return Environment.MachineName.Length > 256
					? Environment.MachineName.Substring(0, 256)
					: Environment.MachineName;
			}
			catch (InvalidOperationException ex)
			{
				return $"Unable to read intrinsic property.  Error message: {ex.Message}";
			}
			catch (SecurityException ex)
			{
				return $"Unable to read intrinsic property.  Error message: {ex.Message}";
			}
		}

		/// <summary>
		/// Any failure to read the domain name is returned as a message string, so the JSON field
		/// is always filled.
		/// </summary>
		private static string GetAppDomainNameSafe()
		{
			try
			{
				return AppDomain.CurrentDomain.FriendlyName;
			}
			catch (Exception ex)
			{
				return $"Unable to read intrinsic property.  Error message: {ex.Message}";
			}
		}
	}
}

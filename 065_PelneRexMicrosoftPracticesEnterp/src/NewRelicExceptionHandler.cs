/*
 * Sends each handled exception to the New Relic Logs HTTP API as a JSON log entry. Settings come
 * from two places: the set passed in at construction, and a newrelic.ini file in the application
 * base directory. A FileSystemWatcher reloads that file when it is written and clears it when it
 * is deleted, and whenever the file yields a set, that set wins. A shared lock guards the swap of
 * the file-based set, and each send works on a cloned snapshot. Handling turns the exception into
 * JSON with GetJObjectFromException, gathers attributes, wraps everything in the API's batch shape
 * and posts it on a background task, so failures are only traced.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic
{
    [ConfigurationElementType(typeof(NewRelicExceptionHandlerData))]
    public sealed class NewRelicExceptionHandler : JsonExceptionHandlerBase
    {
        public NewRelicExceptionHandler(
            NewRelicConfiguration newRelicConfigSection)
        {
            Contract.Assert(newRelicConfigSection != null, "NewRelicExceptionHandler.NewRelicExceptionHandler ==> logglyConfigSection != null");

            this.NewRelicConfigSection = newRelicConfigSection;

            // Resolved once here. Every entry sent by this instance carries this value unless an
            // attribute named hostname replaces it.
            this.Hostname = ResolveMachineName();

            //Create watcher to detect changes in ini file at runtime

            try
            {
                // Only Changed and Deleted are handled; no handler is attached for creation or
                // renames of the watched file.
                this.FileSystemWatcher = new FileSystemWatcher
                {
                    Path = AppDomain.CurrentDomain.BaseDirectory,
                    NotifyFilter = NotifyFilters.LastWrite,
                    Filter = SettingFileName,
                    EnableRaisingEvents = true
                };

                //Add event handlers.
                this.FileSystemWatcher.Changed += this.OnChanged;
                this.FileSystemWatcher.Deleted += this.OnDeleted;

                // Loads the file once at start-up. The call sits inside the try so it runs only if
                // the watcher was set up, since parsing builds its path from the watcher's Path.
                this.TryLoadIniConfiguration();
            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed; the handler keeps working with only the
                // constructor's set.
                string errMessage = typeof(NewRelicExceptionHandler).FullName + '.' + "NewRelicExceptionHandler" + Environment.NewLine + ex;
                Trace.TraceError(errMessage);
                Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", errMessage);
            };
        }

        public NewRelicConfiguration NewRelicConfigSection { get; }

        /// <summary>
        /// Null whenever the file is absent, deleted or unreadable, or has no usable key. It is
        /// written only while holding Sync.
        /// </summary>
        public NewRelicConfiguration NewRelicIniConfigSection { get; private set; }

        public string Hostname { get; }

        /// <summary>
        /// The file-based set takes precedence over the constructor's. The clone is taken under the
        /// lock so a reload racing with a send cannot swap the object mid-read, and the caller
        /// keeps a private snapshot.
        /// </summary>
        private NewRelicConfiguration GetEffectiveNewRelicConfigSection
        {
            get
            {
                lock (Sync)
                {
                    return (this.NewRelicIniConfigSection ?? this.NewRelicConfigSection).Clone();
                }
            }
        }

        private FileSystemWatcher FileSystemWatcher { get; }

        protected override void HandleExceptionImplementation(Exception exception, Guid handlingInstanceId)
        {
            NewRelicConfiguration config = this.GetEffectiveNewRelicConfigSection;
            Debug.WriteLine(config);

            // Null or unusable settings end handling silently: nothing is sent and no error is
            // raised.
            if (config?.IsValid() != true)
            {
                return;
            }

            if (config.IsNewRelicKeyDefaultValue())
            {
                return;
            }

            Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", "jsonObject = this.GetJObjectFromException(exception);");
            JObject jsonObject = this.GetJObjectFromException(exception);
            Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", jsonObject + string.Empty);

            // Attributes are merged in three passes, with later passes overwriting earlier ones
            // and names matched ignoring case: configured optional attributes, then top-level
            // exception fields, then build fields from Data. For example, an optional attribute
            // "exceptioncode:X" gets its value replaced by the exception's own ExceptionCode when
            // that field is present.
            var attributes = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            if (config.TryGetOptionalAttributes(out IDictionary<string, string> optionalAttributes))
            {
                foreach (var kvp in optionalAttributes)
                {
                    attributes[kvp.Key] = kvp.Value;
                }
            }

            // A field missing from the exception JSON is skipped; a present field is copied even
            // when its value is blank.
            string[] arrBasicAttributeNames = { "ExceptionCode", "ResourceGroupName", "ResourceFileName", "ResourceKey" };

            foreach (string sAttributeName in arrBasicAttributeNames)
            {
                JToken jAttributeToken = jsonObject[sAttributeName];

                if (jAttributeToken == null)
                {
                    continue;
                }

                attributes[sAttributeName] = jAttributeToken.Value<string>();
            }

            string[] arrAuditAttributeNames = { "AssemblyVersion", "VSTSBuildGITBranchName", "VSTSBuildMachine" };
            // Build fields are read from the Data object and copied only when they hold
            // non-whitespace text, so an empty value never replaces an earlier attribute.
            JToken jTokenDataElement = jsonObject["Data"];

            foreach (string sAttributeName in arrAuditAttributeNames)
            {
                JToken jAttributeToken = jTokenDataElement[sAttributeName];

                string jTokenValue = jAttributeToken?.Value<string>();

                if (!string.IsNullOrWhiteSpace(jTokenValue))
                {
                    attributes[sAttributeName] = jAttributeToken.Value<string>();
                }
            }

            // Owing to the way that the New Relic Logs library serialises the message (again) but as a 'string',
            //  We should reduce as much as we can the serialisation effort performed by this code.
            //  Therefore I am using a JsonConverter dedicated to serialise DateTime as ISO 8601.

            var converters =
                new JsonConverter[] { new IsoDateTimeConverter(), new StringEnumConverter(), new XmlNodeConverter(), new KeyValuePairConverter() };

            string url = config.OptionalHttpsEndpoint;
            Debug.WriteLine(url);

            // This 'string' will be identified entirely as the [message] attribute value.
            string message = jsonObject.ToString(Newtonsoft.Json.Formatting.None, converters);
            Debug.WriteLine(message);

            // The IJsonConverter implementations generate no JSON that contains a '\r\n' combination.
            // JSON generated will use the '\\t' char combination to indicate a tab char '\t'

            JContainer newRelicLogBody = this.CreateNewRelicJson(message, attributes);

            // Only this outer body is indented. The message was serialized compactly and travels
            // inside it as a single string value.
            string jsonAsString = newRelicLogBody.ToString(Newtonsoft.Json.Formatting.Indented);

            // The URL, body and key are captured in locals before the task starts, so the
            // background send uses this call's snapshot even if the file is reloaded in the
            // meantime.
            string insertKey = config.NewRelicInsertKey;

            // The task is not awaited: this method returns before the upload finishes, and any
            // upload failure is traced inside the task instead of reaching the caller.
            Task.Run(
                () =>
                    {
                        using (var wc = new WebClient
                                            {
                                                CachePolicy =
                                                    new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore)
                                            })
                        {
                            wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                            wc.Headers["X-Insert-Key"] = insertKey;

                            {
                                Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", "Sending data to: " + url);
                                try
                                {
                                    // UploadString posts the body. A malformed endpoint makes the
                                    // Uri constructor throw, and the general catch below traces it
                                    // like any other failure.
                                    string strResult = wc.UploadString(new Uri(url), jsonAsString);

                                    Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", strResult);
                                }
                                catch (WebException webException)
                                {
                                    Trace.TraceError(typeof(NewRelicExceptionHandler).FullName + '.' + "HandleExceptionImplementation" + Environment.NewLine + webException);
                                }
                                catch (Exception genericException)
                                {
                                    Trace.TraceError(typeof(NewRelicExceptionHandler).FullName + '.' + "HandleExceptionImplementation" + Environment.NewLine + genericException);
                                }
                            }
                        }
                    });
        }

        /// <summary>
        /// Static, so every handler instance in the process shares one lock, although each instance
        /// guards only its own file-based set.
        /// </summary>
        private static readonly object Sync = new object();

        private void OnDeleted(object sender, FileSystemEventArgs e)
        {
            lock (Sync)
            {
                // Deleting the file makes sends fall back to the constructor's set.
                this.NewRelicIniConfigSection = null;
            }
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // The watcher raises this on a thread-pool thread, so the reload relies on the locking
            // inside TryLoadIniConfiguration.
            this.TryLoadIniConfiguration();
        }

        /// <summary>
        /// Attempt to load new ini configuration file at runtime without user having to log-out or restart application
        /// </summary>
        private void TryLoadIniConfiguration()
        {
            // The file is read and parsed outside the lock so disk I/O doesn't block sends; only
            // the swap happens under Sync.
            NewRelicConfiguration newLogglyIniSetting = this.TryParseIniConfigurationFile();

            lock (Sync)
            {
                // A null parse result (no file, a missing or default key, or a read error) clears
                // the file-based set. A non-null set replaces the current one only if IsValid
                // passes; otherwise the previous set stays.
                if (newLogglyIniSetting == null)
                {
                    this.NewRelicIniConfigSection = null;
                    return;
                }

                // We shouldn't set the ini setting to an invalid configuration object
                if (newLogglyIniSetting.IsValid())
                {
                    this.NewRelicIniConfigSection = newLogglyIniSetting;
                }
            }
        }

        /// <summary>
        /// Load the configuration file and infer the contents
        /// </summary>
        /// <returns></returns>
        private NewRelicConfiguration TryParseIniConfigurationFile()
        {
            try
            {
                string newLogglyIniFilePath = Path.Combine(this.FileSystemWatcher.Path, SettingFileName);

                if (!File.Exists(newLogglyIniFilePath))
                {
                    return null;
                }

                var lines = File.ReadAllLines(newLogglyIniFilePath);
                // Keys match case-sensitively, so the file must spell names exactly as
                // newRelicInsertKey, optionalHttpsEndpoint and optionalAttributes. A repeated name
                // keeps its last value.
                var dicIniSettings = new NameValueCollection(StringComparer.InvariantCulture);

                foreach (string iniSettingLine in lines)
                {
                    if (string.IsNullOrWhiteSpace(iniSettingLine))
                    {
                        continue;
                    }

                    int eqIndex = iniSettingLine.IndexOf('=');

                    // The '=' must sit at index 2 or later in the raw line, so lines without '='
                    // (index -1) and keys shorter than two characters are skipped. Leading spaces
                    // count toward the index.
                    if (eqIndex < 2)
                    {
                        continue;
                    }

                    // Strips spaces and commas from both ends. For example, "  newRelicInsertKey =
                    // abc , " becomes "newRelicInsertKey = abc", which then splits into the key
                    // "newRelicInsertKey" and the value "abc".
                    var setting = iniSettingLine.Trim(' ', ',');

                    var sameparator = setting.Split('=');

                    // A value that contains '=' splits into three or more parts, and the whole
                    // line is dropped.
                    if (sameparator.Length != 2)
                    {
                        continue;
                    }

                    string propertyName = sameparator[0].Trim();
                    string propertyValue = sameparator[1].Trim();
                    dicIniSettings[propertyName] = propertyValue;
                }

                string newRelicInsertKey = dicIniSettings[NewRelicConfigurationNamesAndValues.NewRelicInsertKeyFieldName];
                
                // Without a real key the file yields nothing, so a file holding only an endpoint
                // has no effect.
                if (string.IsNullOrWhiteSpace(newRelicInsertKey) || 
                    string.Equals(newRelicInsertKey, NewRelicConfigurationNamesAndValues.NewRelicInsertKeyDefaultValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    return null;
                }

                var iniParams = new NewRelicConfiguration("IniConfig")
                {
                    NewRelicInsertKey = newRelicInsertKey
                };

                // A blank or missing endpoint or attribute text keeps the NewRelicConfiguration
                // defaults.
                string httpsEndpoint = dicIniSettings[NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointFieldName];

                if (!string.IsNullOrWhiteSpace(httpsEndpoint))
                {
                    iniParams.OptionalHttpsEndpoint = httpsEndpoint;
                }

                string optionalAttributes = dicIniSettings[NewRelicConfigurationNamesAndValues.OptionalAttributesFieldName];

                if (!string.IsNullOrWhiteSpace(optionalAttributes))
                {
                    iniParams.OptionalAttributes = optionalAttributes;
                }

                return iniParams;
            }
            catch (Exception ex)
            {
                string errMessage = typeof(NewRelicExceptionHandler).FullName + '.' + "NewRelicExceptionHandler" + Environment.NewLine + ex;
                Trace.TraceError(errMessage);
                Debugger.Log(0, "ExceptionHandling.Logging.NewRelic", errMessage);
            }

            return null;
        }

        /// <summary>
        /// To use NewRelic Logs API, the minimum message that must be sent has the following format
        /// [{
        ///    "logs":
        ///    [
        ///       {
        ///          "message":"I am a logging message"
        ///       }
        ///    ]
        /// }]
        /// </summary>
        /// <param name="message">Log message</param>
        /// <param name="attributes">Extra attributes for filtering</param>
        /// <returns></returns>
        private JContainer CreateNewRelicJson(string message, IDictionary<string, string> attributes)
        {
            // See https://docs.newrelic.com/docs/logs/log-api/introduction-log-api

            var common = new JObject();

            // Builds one batch: an array holding a single object whose common.attributes apply to
            // every entry in its logs array, which here holds exactly one entry.
            var jAttributes =
                new JObject
                    {
                        ["level"] = "error"
                    };
            
            // Hardcoded application fields
            jAttributes["logtype"] = "rpilogs";
            jAttributes["service"] = "NORTALIA Logging";
            jAttributes["hostname"] = this.Hostname;

            // Caller attributes are written after the fixed fields, so an attribute named level,
            // logtype, service or hostname replaces the fixed value. The name must match exactly,
            // since JObject keys are case-sensitive.
            foreach (KeyValuePair<string, string> kvp in attributes)
            {
                jAttributes[kvp.Key] = kvp.Value;
            }

            common["common"] = new JObject { ["attributes"] = jAttributes };

            // See: https://discuss.newrelic.com/t/timestamp-json-data-type-must-be-a-positive-numeric-value-representing-a-unix-timestamp/62036/3
            // > A unix timestamp is the number of seconds that have passed since January 1, 1970.
            // > For example, the unix timestamp 1440039766 is the same, in seconds, as 1440039766000 milliseconds
            DateTime utcNow = DateTime.UtcNow;
            // A DateTimeOffset built from a UTC DateTime has zero offset, so the result is whole
            // seconds since the Unix epoch, with fractions dropped.
            long timestamp = new DateTimeOffset(utcNow).ToUnixTimeSeconds();
            var msg =
                new JObject
                    {
                        ["timestamp"] = timestamp,
                        ["message"] = message
                    };

            var items = new JArray();
            items.Add(msg);

            common["logs"] = items;

            var logs = new JArray { common };
            return logs;
        }

        /// <summary>
        /// Name of the file that is watched and read in the application base directory.
        /// </summary>
        const string SettingFileName = "newrelic.ini";

        /// <summary>
        /// Falls back to fixed text when the machine name can't be read, so construction doesn't
        /// fail on it.
        /// </summary>
        private static string ResolveMachineName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (System.Security.SecurityException)
            {
                return @"Unknown - Permission Denied";
            }
            catch
            {
                return "Unknown";
            }
        }
    }
}

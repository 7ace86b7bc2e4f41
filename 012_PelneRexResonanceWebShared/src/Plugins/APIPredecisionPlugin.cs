/*
 * Calls an external service before a decision is made and stores its reply on the visitor. The
 * request body holds the selected visitor parameters plus the visitor ID. The raw reply can be
 * stored as one string parameter, and each top-level reply property can also be stored as its own
 * typed parameter. With UseCachedResult, the call is skipped while a stored result or marker
 * parameter is younger than CacheExpirySecs. Failures of the HTTP call are logged and rethrown,
 * while failures when storing results are logged and swallowed.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins;

[Localizable(false)]
public class APIPredecisionPlugin : IPredecisionPlugin
{
    // variables
    public string ServiceURL { get; set; }
    /// <summary>
    /// Name of the visitor parameter that receives the raw reply. It is also the parameter whose
    /// Updated time is checked for cache freshness. When empty, a "PluginResult" plus FactoryName
    /// marker is used instead.
    /// </summary>
    public string ResultParameter { get; set; }
    /// <summary>
    /// Property name under which visitorID is sent. A reply property with this name, compared
    /// ignoring case, is not copied back onto the visitor.
    /// </summary>
    public string IDParameter { get; set; }
    public List<string> AttributeList { get; set; }
    public bool UseCachedResult { get; set; }
    /// <summary>
    /// Null falls back to 300 seconds at run time. Plugins built by the factory always receive a
    /// value.
    /// </summary>
    public int? CacheExpirySecs { get; set; }
    public bool PersistResultPropertiesSeperately { get; set; }

    public APIPredecisionPlugin()
    {
    }

    /// <summary>
    /// Returns nothing; all results are side effects on the visitor's parameters.
    /// </summary>
    public async Task ExecuteAsync(string visitorID, string decisionContext, string decisionSlotName,
        string contentID, WebVisitor visitor, string apiContext)
    {
        TraceLogHelper.SendTraceInformation("[PRE-Decision Plugin - " + FactoryName + "] Starting Execute...",
            LogLevel.Information,
            null,
            RealtimeLogCategory.Plugin);

        if (string.IsNullOrWhiteSpace(ServiceURL))
        {
            TraceLogHelper.SendTraceInformation("[PRE-Decision Plugin - " + FactoryName + "] Failed to take off. ServiceURL was not provided",
                LogLevel.Warning,
                null,
                RealtimeLogCategory.Plugin);
            return;
        }

        // The ??= assignment writes the default into the property, so later runs on the same
        // instance see 300 as a set value.
        CacheExpirySecs ??= 300;

        TraceLogHelper.SendTraceInformation(
                $"[PRE-Decision Plugin - {FactoryName}]" +
                $"\nValue for UseCachedResult: {UseCachedResult} " +
                $"\nValue for CacheExpirySeconds: {CacheExpirySecs}" +
                $"\nValue for ResultParameter: {ResultParameter}" +
                $"\nValue for PersistResultPropertiesSeperately: {PersistResultPropertiesSeperately}" +
                $" \nValue for ServiceURL: {ServiceURL}" +
                $"\nValue for IDParameter: {IDParameter}" +
                $"\nValue for AttributeList: {string.Join(string.Empty, AttributeList.ToArray())}",
                LogLevel.Information,
                null,
                RealtimeLogCategory.Plugin
                );

        if (UseCachedResult)
        {
            // Picks the parameter whose age decides the cache. For example, with no
            // ResultParameter and FactoryName "Geo", the name checked is "PluginResultGeo".
            var chkUseCachedResultParam = ResultParameter;
            if (!string.IsNullOrWhiteSpace(ResultParameter))
            {
                chkUseCachedResultParam = ResultParameter;
            }
            else
            {
                chkUseCachedResultParam = "PluginResult" + FactoryName;
            }

            var cachedResultParam = visitor.GetParameterOnNameIgnoreSpaces(chkUseCachedResultParam);
            // If the parameter is missing, the cache is treated as empty and the call goes ahead.
            if (cachedResultParam != null)
            {
                // Uses local time, matching the Updated stamps written below. For example, a
                // parameter updated 100 seconds ago with an expiry of 300 gives 100 < 300, so the
                // call is skipped. At 300 seconds or more, the call is made.
                var secsSinceLastUpdated = DateTime.Now.Subtract(cachedResultParam.Updated).TotalSeconds;
                if (secsSinceLastUpdated < CacheExpirySecs)
                {
                    TraceLogHelper.SendTraceInformation($"[PRE-Decision Plugin - {FactoryName}]" +
                                                            $" result parameter was last updated {secsSinceLastUpdated} " +
                                                            $"seconds ago and cache expires after {CacheExpirySecs} seconds",
                        LogLevel.Information,
                        null,
                        RealtimeLogCategory.Plugin);

                    // no need to make plugin call
                    return;
                }
                else
                {
                    TraceLogHelper.SendTraceInformation($"[PRE-Decision Plugin - {FactoryName}]" +
                                                            $" result parameter was last updated {secsSinceLastUpdated} " +
                                                            $"seconds ago and has now expired",
                        LogLevel.Information,
                        null,
                        RealtimeLogCategory.Plugin);
                }
            }
        }

        JObject requestJson = null;
        if (AttributeList != null && visitor.Values != null)
        {
            requestJson = visitor.GetJsonDocOnParameters(AttributeList, true);
        }

        // Falls back to an empty object, so the visitor ID is still sent when no attributes were
        // selected.
        requestJson ??= new JObject();
        // JObject.Add throws if the document already holds a property with this name. Nothing in
        // this method catches that.
        requestJson.Add(IDParameter, visitorID);

        var strPreDecisionPackage = requestJson.ToString();

        if (TraceLogHelper.IsVerbose)
        {
            TraceLogHelper.SendVerboseEntry(visitorID,
                "API Plugin Service Package",
                string.Empty,
                strPreDecisionPackage,
                RealtimeLogCategory.Shared);
        }

        var svcClient = new ServiceClient(ServiceURL);
        string strSvcResult = null;
        try
        {
            strSvcResult = await svcClient.PerformAPIWebRequestAsync(string.Empty, APIRequestVerb.Post, strPreDecisionPackage, MediaType.JSON, MediaType.JSON).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex,
                "Error executing plugin when calling API: " + FactoryName,
                null,
                RealtimeLogCategory.Shared);
            // There is no outer handler in this method, so the exception reaches the caller.
            throw;
        }

        // A null reply stores nothing and writes no marker, so the next run calls the service
        // again.
        if (strSvcResult == null)
        {
            TraceLogHelper.SendTraceInformation($"[PRE-Decision Plugin - {FactoryName}] " +
                                                    $"The pre-decision result for the requested userId came out null, {visitorID}",
               LogLevel.Information,
               null,
               RealtimeLogCategory.Plugin);
            return;
        }

        if (TraceLogHelper.IsVerbose)
        {
            TraceLogHelper.SendVerboseEntry(visitorID,
                "API Plugin Service Response",
                string.Empty,
                strSvcResult,
                RealtimeLogCategory.Shared);
        }

        if (!string.IsNullOrWhiteSpace(ResultParameter))
        {
            try
            {
                // Stamping Updated to now is what the cache check above measures from.
                var oParam = visitor.SetValue(ResultParameter, strSvcResult, false);
                if (oParam != null)
                {
                    oParam.Updated = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    "Error executing plugin when setting results: " + FactoryName,
                    null,
                    RealtimeLogCategory.Shared);
            }
        }
        else if (UseCachedResult)
        {
            // mark this plugin as executed
            try
            {
                // Only the Updated time of this marker matters to the cache check; the stored
                // value is just true.
                var oParam = visitor.SetValue("PluginResult" + FactoryName, true, false);
                if (oParam != null)
                {
                    oParam.Updated = DateTime.Now;
                }
            }
            catch (System.Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    "Error executing plugin when setting results: " + FactoryName,
                    null,
                    RealtimeLogCategory.Shared);
            }
        }

        // This step runs whether or not the raw reply was also stored under ResultParameter.
        if (PersistResultPropertiesSeperately)
        {
            try
            {
                // JObject.Parse throws unless the reply is a JSON object, for example when it is
                // an array or plain text. The catch below then logs the reply text, and properties
                // already stored before the failure stay stored.
                foreach (var resultJProperty in JObject.Parse(strSvcResult).Properties().ToList())
                {
                    // The ID property is skipped only when IDParameter is set. With an empty
                    // IDParameter, every property is stored.
                    if (string.IsNullOrWhiteSpace(IDParameter)
                        || (!IDParameter.Equals(resultJProperty.Name, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Each JSON token type is converted to a matching CLR type. Null,
                        // Undefined, Raw, Bytes and other types fall to default and are not
                        // stored.
                        switch (resultJProperty.Value.Type)
                        {

                            case JTokenType.Object:
                                //property to be handled as JObject
                                visitor.SetValue(resultJProperty.Name, resultJProperty.Value, true);
                                break;
                            case JTokenType.Array:
                                //Commma seperated list
                                visitor.SetValue(resultJProperty.Name, ((JArray)resultJProperty.Value).Select(a => a.ToString()), true);
                                break;
                            case JTokenType.Uri:
                                visitor.SetValue(resultJProperty.Name, resultJProperty.Value.ToString(), true);
                                break;
                            case JTokenType.Integer:
                                // The explicit int conversion throws for integers outside the
                                // Int32 range. That exception jumps to the catch and skips any
                                // remaining properties.
                                visitor.SetValue(resultJProperty.Name, (int)resultJProperty.Value, true);
                                break;
                            case JTokenType.Float:
                                visitor.SetValue(resultJProperty.Name, (double)resultJProperty.Value, true);
                                break;
                            case JTokenType.String:
                                visitor.SetValue(resultJProperty.Name, (string)resultJProperty.Value, true);
                                break;
                            case JTokenType.Boolean:
                                visitor.SetValue(resultJProperty.Name, (bool)resultJProperty.Value, true);
                                break;
                            case JTokenType.Date:
                                visitor.SetValue(resultJProperty.Name, (DateTime)resultJProperty.Value, true);
                                break;
                            case JTokenType.Guid:
                                visitor.SetValue(resultJProperty.Name, (Guid)resultJProperty.Value, true);
                                break;
                            case JTokenType.TimeSpan:
                                visitor.SetValue(resultJProperty.Name, (TimeSpan)resultJProperty.Value, true);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    "Error executing plugin when setting results: " + FactoryName + ". " + strSvcResult,
                    null,
                    RealtimeLogCategory.Shared);
            }
        }
    }

    #region IRealtimePlugin Members

    /// <summary>
    /// Used as the label in log messages and to build the cache marker's parameter name.
    /// </summary>
    public string FactoryName { get; set; }
    #endregion
}

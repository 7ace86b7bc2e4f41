/*
 * Sends a decision result to an external HTTP service after the decision is made and returns the
 * service's reply as the new result. The properties are filled in by the factory before
 * ExecuteAsync runs. The JSON body holds either the selected visitor parameters with the result
 * nested under "Result", or just the serialized result. If the URL is missing, the reply is null,
 * the reply cannot be parsed, or any step throws, the incoming result is logged and returned
 * unchanged.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins;

[Localizable(false)]
public class APIPostDecisionPlugin : IDecisionContentPlugin
{
    // variables
    public string ServiceURL { get; set; }
    public List<string> AttributeList { get; set; }

    public APIPostDecisionPlugin()
    {
    }

    /// <summary>
    /// Every failure path ends by returning the incoming result, so a caller always gets a
    /// DecisionResult back. A reply that parses replaces the result entirely; nothing from the old
    /// result is merged into it.
    /// </summary>
    public async Task<DecisionResult> ExecuteAsync(string visitorID, WebVisitor visitorDetails, DecisionResult result)
    {
        try
        {
            TraceLogHelper.SendTraceInformation("[POST-Decision Plugin - " + FactoryName + "] Starting Execute...",
                LogLevel.Information,
                null,
                RealtimeLogCategory.Plugin);

            // A blank URL stops the run before any request body is built or sent.
            if (string.IsNullOrWhiteSpace(ServiceURL))
            {
                TraceLogHelper.SendTraceInformation("[PRE-Decision Plugin - " + FactoryName + "] Failed to take off. ServiceURL was not provided",
                    LogLevel.Warning,
                    null,
                    RealtimeLogCategory.Plugin);
                return result;
            }

            TraceLogHelper.SendTraceInformation(
                    $"[PRE-Decision Plugin - {FactoryName}]" +
                    $"\nValue for ServiceURL: {ServiceURL}" +
                    $"\nValue for AttributeList: {string.Join(string.Empty, AttributeList.ToArray())}",
                    LogLevel.Information,
                    null,
                    RealtimeLogCategory.Plugin
                );

            string strPostDecisionPackage = null;
            // The wrapped body is built only when there are attributes to pick and the visitor has
            // values. For example, with AttributeList ["Age"], the selected parameters are sent
            // with a "Result" property that holds the whole decision result.
            if (AttributeList != null && visitorDetails.Values != null)
            {
                var requestJson = visitorDetails.GetJsonDocOnParameters(AttributeList, true);
                requestJson.Add("Result", JObject.FromObject(result));
                strPostDecisionPackage = requestJson.ToString();
            }

            // Falls back to the bare serialized result when the wrapped body was skipped.
            if (string.IsNullOrEmpty(strPostDecisionPackage))
            {
                strPostDecisionPackage = JsonConvert.SerializeObject(result);
            }

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(visitorID,
                    "API Plugin Service Package",
                    string.Empty,
                    strPostDecisionPackage,
                    RealtimeLogCategory.Shared);
            }

            // A new client is built on every call from ServiceURL. The body is posted to that base
            // URL with an empty relative path, and JSON is used both ways.
            var svcClient = new ServiceClient(ServiceURL);
            string strSvcResult = null;
            try
            {
                strSvcResult = await svcClient.PerformAPIWebRequestAsync(string.Empty, APIRequestVerb.Post, strPostDecisionPackage, MediaType.JSON, MediaType.JSON).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    "Error executing plugin when calling API: " + FactoryName,
                    null,
                    RealtimeLogCategory.Shared);
                // The rethrow is caught by the outer handler, which logs the error a second time
                // and returns the incoming result. The exception therefore never reaches the
                // caller.
                throw;
            }

            if (strSvcResult == null)
            {
                TraceLogHelper.SendTraceInformation("[POST-Decision Plugin - " + FactoryName + "] The post decision result for the requested userId came out null, " + visitorID,
                   LogLevel.Information,
                   null,
                   RealtimeLogCategory.Plugin);

                return result;
            }

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(visitorID,
                    "API Plugin Service Response",
                    string.Empty,
                    strSvcResult,
                    RealtimeLogCategory.Shared);
            }

            try
            {
                // The reply must match the DecisionResult shape. If it cannot be parsed, control
                // falls through to the return below.
                return JsonConvert.DeserializeObject<DecisionResult>(strSvcResult);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    "[POST-Decision Plugin - " + FactoryName + "] Failed to parse the response into the correct result format",
                    null,
                    RealtimeLogCategory.Shared);
            }

            return result;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "APIPostDecisionPlugin.Execute", null, RealtimeLogCategory.Shared);
        }
        return result;
    }

    #region IRealtimePlugin Members

    /// <summary>
    /// Set by the factory and used only as the label in log messages.
    /// </summary>
    public string FactoryName { get; set; }
    #endregion
}

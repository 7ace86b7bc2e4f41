using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Moves visitor data between the web tier and the data services: sends the visitor's details
    /// and decision results to the cache output queue (Queues.CacheOutputQueuePath), and loads
    /// cached attribute list (CAL) data into a visitor profile.
    /// </summary>
    public class CacheDataTransferHelper
    {
        private const string DefaultCacheOutputQueuePath = "NORTALIAWebCacheData";

        /// <summary>
        /// Queues the visitor's details with the decision results (either may be null) when the
        /// cache output queue is enabled and the tracking mode is Standard; returns whether a
        /// message was queued. The visitor's LastDataTransferDate is set when it is.
        /// </summary>
        public Task<bool> SendDataAsync(string visitorID, string deviceID, WebVisitor visitor, string parentPagePublishID,
            List<DecisionResult> results, RequestDetails requestDetails, TrackingMode trackingMode)
        {
            try
            {
                var queues = WebConfigurationHelper.Configuration.Queues;
                if (trackingMode != TrackingMode.Standard || queues == null || !queues.CacheOutputQueueEnabled || string.IsNullOrWhiteSpace(visitorID))
                {
                    return Task.FromResult(false);
                }

                var queueName = string.IsNullOrWhiteSpace(queues.CacheOutputQueuePath) ? DefaultCacheOutputQueuePath : queues.CacheOutputQueuePath;

                var message = new JObject
                {
                    ["VisitorID"] = visitorID,
                    ["DeviceID"] = deviceID,
                    ["SessionID"] = visitor?.Session?.SessionID,
                    ["ParentPagePublishID"] = parentPagePublishID,
                    ["HostDomain"] = requestDetails?.HostDomain
                };
                if (visitor != null)
                {
                    message["Visitor"] = JObject.Parse(SerializorHelper.Serialize(visitor, false, SerializorMode.JSON, false));
                }
                if (results != null)
                {
                    message["DecisionResults"] = JArray.FromObject(results);
                }

                WebQueueAccess.SendMessage(queueName, message.ToString(Formatting.None), "WebCacheData",
                    WebConfigurationHelper.Configuration.AppSettings.MessageDaysExpiry, QueueType.DefaultClient);

                if (visitor != null)
                {
                    visitor.LastDataTransferDate = DateTime.Now;
                }
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Cache data transfer", visitorID, RealtimeLogCategory.Shared);
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Looks the value up in the cached attribute list (by ID when listID is given, else by
        /// name), applies the attributes to the visitor and, when saveToCache, saves the visitor.
        /// The result holds the list's ID and the master key value the attributes carry (or null).
        /// </summary>
        public async Task<CacheDataResult> RequestCacheDataAsync(WebVisitor visitor, string visitorID, Guid? listID, string calName,
            string lookupValue, RequestDetails requestDetails, bool saveToCache)
        {
            var client = new AgentServiceClient(WebConfigurationHelper.ClientID);
            var lookupResult = await client.GetCALDataAsync(new CALLookupRequest
            {
                CALID = listID,
                CALName = calName,
                LookupValue = lookupValue
            }).ConfigureAwait(false);
            requestDetails?.AddMetric("Cals", 1);

            var result = new CacheDataResult { ResultID = lookupResult?.CALID ?? listID ?? Guid.Empty };
            if (lookupResult != null)
            {
                result.MasterKeyValue = await ApplyAttributeLoadResultAsync(visitor, visitorID, lookupResult, lookupResult.LookupFieldName, lookupValue).ConfigureAwait(false);
            }

            if (saveToCache)
            {
                await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitor, string.Empty, false).ConfigureAwait(false);
            }
            return result;
        }

        /// <summary>
        /// Stores the looked-up attributes in the visitor's database values and returns the first
        /// non-blank value of an attribute that is the master key (IdentitySettings.MasterKeyName or
        /// an alias), or null when the attributes hold none.
        /// </summary>
        public Task<string> ApplyAttributeLoadResultAsync(WebVisitor visitor, string visitorID, CALLookupResult lookupResult, string lookupField, string lookupValue)
        {
            if (lookupResult?.Result == null || visitor == null)
            {
                return Task.FromResult<string>(null);
            }

            visitor.UpdateDatabaseValues(lookupResult);

            string masterKeyValue = null;
            foreach (var attribute in lookupResult.Result)
            {
                if (VisitorRegistrationHelper.IsMasterKey(attribute.Key) == MasterKeyStatus.MasterKey)
                {
                    masterKeyValue = attribute.Value?.FirstOrDefault(v => !string.IsNullOrWhiteSpace(v));
                    if (masterKeyValue != null)
                    {
                        break;
                    }
                }
            }

            TraceLogHelper.SendTraceInformation("Cached attributes applied for {0} = {1}", LogLevel.Information, visitorID, lookupField, lookupValue);
            return Task.FromResult(masterKeyValue);
        }
    }
}

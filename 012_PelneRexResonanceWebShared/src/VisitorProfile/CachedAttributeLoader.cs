/*
 * Background-thread entry that fetches lookup attributes and caches them. It accepts only a
 * CachedAttributeLoadArguments object and installs the configuration and logger that object
 * carries into the shared static helpers. It then asks the agent service for the named list's data
 * for one lookup value and copies each result pair into a load result. That result is serialized
 * to JSON and stored in the meta cache under the argument ID for one day. Failures are logged and
 * not rethrown.
 */
using System;
using System.Linq;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// For use as background thread process to perform the loading of not currently available attributes.
    /// </summary>
    public class CachedAttributeLoader
    {
        /// <summary>
        /// Used with background thread.
        /// </summary>
        /// <param name="threadContext">argument passed on thread start</param>
        public static void LoadAttributes(object threadContext)
        {
            // Any other argument type makes the method return without doing anything.
            if (threadContext is CachedAttributeLoadArguments)
            {
                CachedAttributeLoadArguments args = threadContext as CachedAttributeLoadArguments;
                if (args.Config != null)
                {
                    // Install the configuration and logger before any service call; a null in
                    // either leaves the current static value in place.
                    WebConfigurationHelper.Configuration = args.Config;
                }
                if (args.Logger != null)
                {
                    TraceLogHelper.Logger = args.Logger;
                }

                // Everything that can fail is inside this try, because an exception escaping a
                // thread's start method ends the process.
                try
                {
                    TraceLogHelper.SendTraceInformation("Data cache request. Lookup Name: {0}  Value: {1}",
                            global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, args.ListName, args.LookupValue);

                    // Load the attributes for the lookup
                    AgentServiceClient wsClient = new AgentServiceClient(args.ClientID);
                    // The service call blocks this thread; a failure here, or a null result, lands
                    // in the catch below and nothing is cached.
                    CALLookupResult lr = wsClient.GetCALData(new CALLookupRequest() { CALName = args.ListName, LookupValue = args.LookupValue });

                    TraceLogHelper.SendTraceInformation("Data cache request complete, persisting in the cache. Lookup Name: {0}  Value: {1}",
                            global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, args.ListName, args.LookupValue);

                    // Update Cache
                    BackgroundAttributeLoadResult hold = new BackgroundAttributeLoadResult
                    {
                        LookupField = lr.LookupFieldName,
                        LookupValue = args.LookupValue,
                        IsJson = lr.IsJsonDocument
                    };
                    // Each key in the lookup result becomes an attribute name paired with its
                    // values.
                    foreach (var item in lr.Result)
                    {
                        hold.DatabaseValues.Add(new DatabaseValue() { AttributeName = item.Key, AttributeValues = item.Value });
                    }

                    // The verbose log is built only when verbose tracing is on, so the usual path
                    // avoids building it.
                    if (TraceLogHelper.IsVerbose)
                        TraceLogHelper.SendVerboseEntry(args.VisitorID, "Cached Attribute Loader: Load Attributes", String.Empty, hold.GetVerboseLog(args.ID));
                    // The key is the argument ID, so a later read with that ID finds this result;
                    // the days override keeps it for 1 day.
                    WebCacheAccess.Instance.MetaWebCache.PutWithDaysOverride(args.ID, SerializorHelper.Serialize(hold, false, SerializorMode.JSON, false), 1);
                }
                catch (Exception exce)
                {
                    TraceLogHelper.SendTraceError(
                            "Error performing background attribute load. Lookup Name: {0}  Value: {1}",
                            exce,
                            args.VisitorID,
                            global::Microsoft.Extensions.Logging.LogLevel.Error,
                            args.ListName,
                            args.LookupValue);
                }
            }
        }
    }
}

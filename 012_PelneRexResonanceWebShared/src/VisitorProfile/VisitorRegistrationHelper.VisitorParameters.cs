/*
 * Keeps a visitor profile (WebVisitor) up to date as a page registration is handled, working on
 * the profile in place and reading shared settings from WebConfigurationHelper.Configuration. It
 * runs the registered visitor cache plugins, builds the Visitor object sent to the server with an
 * encrypted or raw ID and alternative key availability, applies incoming attributes and records
 * the database cache lookups they trigger on the event wrapper, and updates the stored location
 * within a configurable cache window. Private helpers apply a finished background attribute load
 * taken from the meta web cache and merge the current profile into the master profile stored under
 * a returned key. IsMasterKey classifies a field name as master key, other key or no key. Errors
 * are logged; PerformPluginProcessingAsync, SetVisitorParametersAsync and SetGeoLocationDetails
 * swallow them, GetVisitorObject, ProcessBackgroundLoadAsync and MergeMasterProfileAsync rethrow
 * them, and IsMasterKey falls back to NoKey.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public static partial class VisitorRegistrationHelper
    {
        /// <summary>
        /// Allow the "Visitor Registration Plugins" to handle requests to update the visitor
        /// cache.
        /// </summary>
        /// <param name="visitorID"></param>
        /// <param name="visitorDetails"></param>
        /// <param name="regDetails"></param>
        /// <param name="addAttributesOnly"></param>
        /// <returns></returns>
        public static async Task PerformPluginProcessingAsync(
            string visitorID,
            WebVisitor visitorDetails,
            VisitorPageRegistration regDetails,
            bool addAttributesOnly)
        {
            // The outer try covers fetching the plugin list, so a failure there is logged and the
            // method still completes normally for the caller.
            try
            {
                // Asks for the plugin factories filtered under "Visitor"; the second filter
                // argument is passed as null.
                List<IFilterableRealtimePluginFactory> preProcessingPlugins = RealtimePluginAccess.GetFilterablePlugins("Visitor", null);
                // Plugins run one at a time, each awaited before the next starts, in the order the
                // list is returned.
                foreach (var plugin in preProcessingPlugins)
                {
                    // Performs any pre-processing
                    try
                    {
                        // Factories whose plugin does not implement IVisitorCachePlugin are
                        // skipped without logging, because the as cast yields null.
                        IVisitorCachePlugin visitorCachePlugin = plugin.GetPlugin() as IVisitorCachePlugin;
                        if (visitorCachePlugin != null)
                        {
                            TraceLogHelper.SendTraceInformation(
                                "Running visitor cache plugin '{0}'",
                                LogLevel.Information,
                                visitorID,
                                new object[] { plugin.Name });

                            // The flag handed to the plugin is the inverse of addAttributesOnly,
                            // so a caller asking for attributes only makes the plugin receive
                            // false.
                            await visitorCachePlugin.ExecuteAsync(visitorID,
                                visitorDetails,
                                regDetails,
                                !addAttributesOnly).ConfigureAwait(false);

                            TraceLogHelper.SendTraceInformation(
                                "Completed visitor cache plugin '{0}'",
                                LogLevel.Information,
                                visitorID,
                                new object[] { plugin.Name });
                        }
                    }
                    catch (Exception eplg)
                    {
                        // Per-plugin catch: one failing plugin is logged under its name and the
                        // loop carries on with the next plugin.
                        TraceLogHelper.SendTraceError(eplg,
                            $"Visitor cache plugin preprocessing: {plugin.Name}",
                            visitorID,
                            RealtimeLogCategory.Shared);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex,
                    $"Visitor cache plugin preprocessing",
                    visitorID,
                    RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// prepare the visitor to be sent to the server
        /// </summary>
        /// <param name="visitorDetails"></param>
        /// <param name="visitorID"></param>
        /// <param name="deviceID"></param>
        /// <param name="impressionID"></param>
        /// <param name="disableVisitorIDHash"></param>
        /// <returns></returns>
        public static Visitor GetVisitorObject(WebVisitor visitorDetails,
            string visitorID,
            string deviceID,
            string impressionID,
            bool disableVisitorIDHash)
        {
            // Unlike the plugin method, any failure here is logged and then rethrown to the
            // caller.
            try
            {
                // A null profile is logged and replaced by an empty WebVisitor, so the steps below
                // read default values instead of throwing; the caller's own reference is not
                // changed.
                if (visitorDetails == null)
                {
                    TraceLogHelper.SendTraceInformation(
                        $"No visitor supplied to GetVisitorObject for visitor ID '{visitorID}'",
                        LogLevel.Information,
                        visitorID,
                        RealtimeLogCategory.Shared);

                    visitorDetails = new WebVisitor();
                }

                // The ID is encrypted through WebConfigurationHelper unless disableVisitorIDHash
                // is true, in which case the raw ID is sent; SessionID is null when the profile
                // has no session.
                Visitor vis = new Visitor()
                {
                    VisitorID = disableVisitorIDHash ? visitorID : WebConfigurationHelper.GetEncryptedVisitorID(visitorID),
                    DeviceID = deviceID,
                    ImpressionID = impressionID,
                    SessionID = visitorDetails.Session?.SessionID
                };

                vis.IsMasterKey = visitorDetails.IsMasterProfile;

                // HasAlternativeKey starts false and only becomes true when the profile has keys
                // and at least one configured alternative key is found among them.
                vis.HasAlternativeKey = false;
                // A null Keys collection makes the lifted comparison false, so profiles without
                // keys skip the block and Keys on the result is left as constructed.
                if (visitorDetails.Keys?.Count > 0)
                {
                    vis.Keys = new List<VistorKeyAvailability>();

                    // Without configured alternative keys the new list stays empty, so
                    // HasAlternativeKey stays false and Keys is reset to null below.
                    if (WebConfigurationHelper.Configuration?.IdentitySettings?.AlternativeKeys?.Count() > 0)
                    {
                        foreach (var key in WebConfigurationHelper.Configuration.IdentitySettings.AlternativeKeys)
                        {
                            // Blank configured names are skipped; each remaining configured entry
                            // adds one item, so a name repeated in configuration appears repeated
                            // here.
                            if (!string.IsNullOrWhiteSpace(key))
                            {
                                // IsKnown is a case-insensitive name match against the profile's
                                // keys, and keys with a null KeyName never match. Example:
                                // configured "Email" and "Phone" with a profile key "email" gives
                                // Email known and Phone unknown, so both entries are kept.
                                vis.Keys.Add(new VistorKeyAvailability()
                                {
                                    KeyName = key,
                                    IsKnown = visitorDetails.Keys.Any(k => k.KeyName?.Equals(key, StringComparison.InvariantCultureIgnoreCase) == true),
                                });
                            }
                        }
                    }

                    vis.HasAlternativeKey = vis.Keys.Any(k => k.IsKnown);
                    if (vis.HasAlternativeKey == false)
                    {
                        // When no alternative key is known the list is dropped, so Keys is only
                        // sent when at least one entry is known.
                        vis.Keys = null;
                    }
                }

                return vis;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("GetVisitorObject",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Applies incoming attributes to the profile and, for plain value assignments, requests
        /// cached data through each matching database mapping and records the resulting lookups on
        /// the event wrapper. A null profile throws inside the try and is only logged.
        /// </summary>
        public static async Task SetVisitorParametersAsync(string visitorID,
            WebVisitor visitorDetails,
            List<VisitorAttribute> visitorAttributes,
            WebEventsWrapper eventWrapper,
            RequestDetails requestDetails)
        {
            try
            {
                // An empty or null attribute list returns before LastActivity is touched, so such
                // calls leave the activity time unchanged.
                if (visitorAttributes == null || !visitorAttributes.Any())
                {
                    return;
                }

                // Mappings are fetched once per call and can hold several entries for the same
                // parameter name.
                var dbMappings = GetParameterTDataMappings();

                visitorDetails.LastActivity = DateTime.Now;

                foreach (var param in visitorAttributes)
                {
                    // Attributes without a name are ignored entirely.
                    if (string.IsNullOrWhiteSpace(param.Name))
                    {
                        continue;
                    }

                    // A value that is null or the literal "undefined", with no value list and no
                    // JSON, counts as empty; such an attribute is skipped unless its operator is
                    // Delete, so deletions go through without a value.
                    if ((param.Value == null || param.Value == "undefined") &&
                        param.ValueList?.Any() != true &&
                        param.ValueJSON == null)
                    {
                        if (param.UpdateOperator != ParameterOperator.Delete)
                        {
                            continue;
                        }
                    }

                    // Every attribute that passes the checks above is applied to the profile
                    // before any lookup is requested for it.
                    visitorDetails.UpdateParameter(param, true);

                    // Lookups are only requested for a non-blank Value with no operator or the
                    // enum's default operator; attributes carrying only a list or JSON never
                    // trigger lookups.
                    if (!string.IsNullOrWhiteSpace(param.Value) &&
                        (!param.UpdateOperator.HasValue || param.UpdateOperator.Value == default(ParameterOperator)))
                    {
                        // Only get mappings for parameter name (as there could be any number for each
                        // parameter if there are more DB instances)
                        var mappings = dbMappings.Where(mn =>
                            mn.ParameterName != null &&
                            mn.ParameterName.Equals(param.Name, StringComparison.InvariantCultureIgnoreCase)).ToList();

                        foreach (var mapping in mappings)
                        {
                            TraceLogHelper.SendTraceInformation(
                                "Requesting cache data for key {0}",
                                LogLevel.Information,
                                visitorID,
                                new object[] { param.Name });

                            // Each mapping issues its own awaited request using the mapping's
                            // CALName and the attribute's value, so several mappings mean several
                            // sequential requests.
                            var cachedData = await new CacheDataTransferHelper().RequestCacheDataAsync(
                                visitorDetails,
                                visitorID,
                                null,
                                mapping.CALName,
                                param.Value,
                                requestDetails,
                                false).ConfigureAwait(false);
                            // ResultID identifies the lookup and is what the event wrapper
                            // deduplicates on.
                            Guid lookupID = cachedData.ResultID;

                            // Without an event wrapper the requests are still made but no lookup
                            // is recorded.
                            if (eventWrapper != null)
                            {
                                if (eventWrapper.DatabaseLookups == null)
                                {
                                    eventWrapper.DatabaseLookups = new List<DatabaseCacheLookup>();
                                }

                                // A lookup already recorded is not added again, so when two
                                // attributes or mappings yield the same ID the first attribute's
                                // value is the one kept.
                                if (!eventWrapper.DatabaseLookups.Where(cal => cal.LookupID == lookupID).Any())
                                {
                                    eventWrapper.DatabaseLookups.Add(
                                        new DatabaseCacheLookup()
                                        {
                                            IsAlwaysRefreshFromDB = false,
                                            IsCachedTable = false,
                                            LookupID = lookupID,
                                            LookupValue = param.Value
                                        });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops processing of the remaining attributes, while attributes already
                // applied to the profile stay applied.
                TraceLogHelper.SendTraceError("SetVisitorParameters",
                    ex);
            }
        }

        public static void SetGeoLocationDetails(string visitorID,
            WebVisitor visitorDetails,
            GeolocationCoords geolocation)
        {
            try
            {
                // A null geolocation leaves the profile untouched.
                if (geolocation != null)
                {
                    // Because && binds tighter than ||, this holds when both coordinates are
                    // present or when a search string is present, whatever the coordinates.
                    if (!string.IsNullOrWhiteSpace(geolocation.Latitude) &&
                        !string.IsNullOrWhiteSpace(geolocation.Longitude) ||
                        !string.IsNullOrWhiteSpace(geolocation.SearchString))
                    {
                        TraceLogHelper.SendTraceInformation(
                            "{0} Setting geolocation settings",
                            new object[] { visitorID });

                        // The first known location is copied as received and stamped with the
                        // current local time.
                        if (visitorDetails.CurrentLocation == null)
                        {
                            visitorDetails.CurrentLocation = new WebGeolocation()
                            {
                                Longitude = geolocation.Longitude,
                                Latitude = geolocation.Latitude,
                                SearchString = geolocation.SearchString,
                                CoordinatesUpdated = DateTime.Now
                            };
                        }
                        else
                        {
                            // This branch handles a search-only update: a search string with at
                            // least one coordinate missing.
                            if (!String.IsNullOrWhiteSpace(geolocation.SearchString) &&
                                (String.IsNullOrWhiteSpace(geolocation.Latitude) ||
                                    String.IsNullOrWhiteSpace(geolocation.Longitude)))
                            {
                                // Stored coordinates are only considered for clearing when both
                                // are present.
                                if (!string.IsNullOrWhiteSpace(visitorDetails.CurrentLocation.Latitude) &&
                                    !string.IsNullOrWhiteSpace(visitorDetails.CurrentLocation.Longitude))
                                {
                                    // The stored coordinates are reset to the incoming, possibly
                                    // blank, ones when no geolocation settings exist, the cache
                                    // window has passed, or the search string changed. Example:
                                    // with CoordsCacheTimespanMinutes 30 and coordinates stored 45
                                    // minutes ago, the reset happens.
                                    if (WebConfigurationHelper.Configuration.GeolocationSettings == null ||
                                        DateTime.Now.Subtract(visitorDetails.CurrentLocation.CoordinatesUpdated).TotalMinutes >
                                            WebConfigurationHelper.Configuration.GeolocationSettings.CoordsCacheTimespanMinutes ||
                                        geolocation.SearchString != visitorDetails.CurrentLocation.SearchString)
                                    {
                                        visitorDetails.CurrentLocation.Reset(geolocation.Latitude, geolocation.Longitude);
                                    }
                                }
                                // The search string and timestamp are written in every search-only
                                // update, whether or not Reset ran, so each such update restarts
                                // the cache window.
                                visitorDetails.CurrentLocation.SearchString = geolocation.SearchString;
                                visitorDetails.CurrentLocation.CoordinatesUpdated = DateTime.Now;
                            }
                            else if (visitorDetails.CurrentLocation.Longitude != geolocation.Longitude ||
                                visitorDetails.CurrentLocation.Latitude != geolocation.Latitude)
                            {
                                // Changed coordinates replace the stored ones only without
                                // settings or once the window has passed; otherwise they are
                                // ignored and the timestamp is left alone. Example: with a
                                // 10-minute window and coordinates stored 4 minutes ago, the old
                                // coordinates are kept.
                                if (WebConfigurationHelper.Configuration.GeolocationSettings == null ||
                                    DateTime.Now.Subtract(visitorDetails.CurrentLocation.CoordinatesUpdated).TotalMinutes >
                                        WebConfigurationHelper.Configuration.GeolocationSettings.CoordsCacheTimespanMinutes)
                                {
                                    visitorDetails.CurrentLocation.Reset(geolocation.Latitude, geolocation.Longitude);
                                }
                            }
                            else if (visitorDetails.CurrentLocation.Longitude == geolocation.Longitude &&
                                visitorDetails.CurrentLocation.Latitude == geolocation.Latitude)
                            {
                                // Unchanged coordinates only refresh the timestamp, which extends
                                // the cache window.
                                visitorDetails.CurrentLocation.CoordinatesUpdated = DateTime.Now;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("SetGeoLocationDetails",
                    ex);
            }
        }

        /// <summary>
        /// Checks the meta web cache for a finished background load stored under the request ID.
        /// When found, the request is taken off the profile's pending list and the result is
        /// applied to the profile, returning the master key value reported by the apply step;
        /// otherwise null is returned. isFirstCheck only controls whether the waiting message is
        /// logged.
        /// </summary>
        private static async Task<string> ProcessBackgroundLoadAsync(
            WebVisitor visitorDetails,
            string visitorID, 
            BackgroundAttributeLoadRequest req, 
            bool isFirstCheck)
        {
            try
            {
                CacheDataTransferHelper calHelper = new CacheDataTransferHelper();
                string masterKeyValue = null;
                TraceLogHelper.SendTraceInformation(
                        "Checking if background load request is available for load id {0}",
                        LogLevel.Information,
                        visitorID,
                        new object[] { req.ID });

                var webCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                // A null result means the background load has not finished yet.
                string json = await webCache.GetAsync(req.ID, false);
                if (json != null)
                {
                    // The request is removed before the result is deserialized and applied, so an
                    // exception later in this branch still leaves it off the pending list.
                    visitorDetails.LoadRequests.Remove(req);

                    TraceLogHelper.SendTraceInformation(
                        "Background load is now available for load id {0}. Applying to visitor profile",
                        LogLevel.Information,
                        visitorID,
                        new object[] { req.ID });

                    // The stored JSON is deserialized into the load result, which supplies the
                    // lookup field, value and rows applied below.
                    BackgroundAttributeLoadResult res = SerializorHelper.Deserialize<BackgroundAttributeLoadResult>(json, false, SerializorMode.JSON);
                    // The verbose log is only built when verbose tracing is on.
                    if (TraceLogHelper.IsVerbose)
                    {
                        TraceLogHelper.SendVerboseEntry(visitorID,
                            "Cached Attribute Loader: Process Background Load",
                            String.Empty,
                            res.GetVerboseLog(req.ID),
                            RealtimeLogCategory.Shared);
                    }

                    // The load result is wrapped in a CALLookupResult so it goes through the same
                    // apply path as a direct lookup.
                    var result = new CALLookupResult()
                    {
                        LookupFieldName = res.LookupField,
                        IsJsonDocument = res.IsJson,
                        Result = res.GetResults()
                    };

                    masterKeyValue = await calHelper.ApplyAttributeLoadResultAsync(
                        visitorDetails,
                        visitorID,
                        result,
                        res.LookupField,
                        res.LookupValue).ConfigureAwait(false);
                }
                else
                {
                    if (isFirstCheck)
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Background load is not available for load id {0}. Waiting until it becomes available",
                            LogLevel.Information,
                            visitorID,
                            new object[] { req.ID });
                    }
                }

                // Null here means either the load is still pending or the apply step found no
                // master key value.
                return masterKeyValue;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("ProcessBackgroundLoad",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the profile stored under masterKeyValue and merges the current profile into it,
        /// returning that master profile; when tracking is off, or loading or merging fails, or
        /// nothing is stored, the current profile is returned instead.
        /// </summary>
        private static async Task<WebVisitor> MergeMasterProfileAsync(
            string masterKeyValue,
            string visitorID,
            WebVisitor visitorDetails,
            RequestDetails requestDetails,
            TrackingMode trackingMode)
        {
            try
            {
                // With NoTracking no cache read or merge happens and the profile passed in is
                // returned as is.
                if (trackingMode == TrackingMode.NoTracking)
                {
                    return visitorDetails;
                }

                WebVisitor newProfile = null;
                try
                {
                    TraceLogHelper.SendTraceInformation(
                        "New master key has been found in cached attributes, '{0}'",
                        LogLevel.Information,
                        visitorID,
                        new object[] { masterKeyValue });

                    // The master profile is read from the web cache using the master key value as
                    // its ID.
                    newProfile = await WebCacheAccess.Instance.GetWebVisitorAsync(masterKeyValue, false).ConfigureAwait(false);
                    if (newProfile != null)
                    {
                        // The current profile's data is merged into the loaded master profile,
                        // with a history entry recording the move from the current visitor ID to
                        // the master key.
                        await newProfile.MergeAsync(visitorDetails, new MergeHistory()
                        {
                            FromVisitorID = visitorID,
                            ToVisitorID = masterKeyValue,
                            MergeDate = DateTime.Now,
                            Direction = MergeDirection.MergeFrom,
                            IsToMaster = true,
                        }, trackingMode).ConfigureAwait(false);

                        // The merge metric is counted only after a successful merge and only when
                        // request details were supplied.
                        requestDetails?.AddMetric("MergeProfile", 1);

                        TraceLogHelper.SendTraceInformation(
                            "Loaded and merged profile with master profile '{0}'",
                            LogLevel.Information,
                            visitorID,
                            new object[] { masterKeyValue });
                    }
                }
                catch (Exception) { newProfile = null; /* Do not backgroud load here */ }

                // Any failure in the inner block, or no stored master profile, falls back to the
                // current profile, so the caller gets a profile back in those cases.
                if (newProfile == null)
                {
                    newProfile = visitorDetails;
                }
                return newProfile;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("MergeMasterProfile",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the specified field name is one of the master key.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        internal static MasterKeyStatus IsMasterKey(string fieldName)
        {
            try
            {
                // The master key name is read before any check, so missing configuration throws
                // here and the catch below returns NoKey.
                string IdentificationField = WebConfigurationHelper.Configuration.IdentitySettings.MasterKeyName;

                // A blank field name is never a key.
                if (string.IsNullOrWhiteSpace(fieldName))
                {
                    return MasterKeyStatus.NoKey;
                }

                if (!string.IsNullOrWhiteSpace(IdentificationField))
                {
                    // The comparison is case-insensitive and also tried with spaces removed from
                    // the field name. Example: MasterKeyName "EmailAddress" matches the field
                    // "Email Address".
                    if (IdentificationField.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) ||
                        IdentificationField.Equals(fieldName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase))
                    {
                        return MasterKeyStatus.MasterKey;
                    }
                }

#pragma warning disable CS0618 // Type or member is obsolete
                // Aliases are only consulted when a master key name is configured; they are
                // compared in lower case without removing spaces.
                if (!string.IsNullOrWhiteSpace(IdentificationField) && WebConfigurationHelper.Configuration.IdentitySettings.MasterKeyAliases != null)
                {
                    foreach (var alias in WebConfigurationHelper.Configuration.IdentitySettings.MasterKeyAliases)
                    {
                        if (alias != null && fieldName.ToLower() == alias.ToLower())
                        {
                            return MasterKeyStatus.MasterKey;
                        }
                    }
                }
#pragma warning restore CS0618 // Type or member is obsolete

                // Alternative keys are checked after the master key and aliases, so a name present
                // in both lists returns MasterKey; here spaces are removed from both sides before
                // a lower-case comparison.
                if (WebConfigurationHelper.Configuration.IdentitySettings.AlternativeKeys != null)
                {
                    foreach (var alias in WebConfigurationHelper.Configuration.IdentitySettings.AlternativeKeys)
                    {
                        if (alias != null && fieldName.Replace(" ", "").ToLower().Equals(alias.Replace(" ", "").ToLower()))
                        {
                            return MasterKeyStatus.OtherKey;
                        }
                    }
                }

                // This one fixed name is reported as OtherKey whatever the configuration says,
                // compared in lower case with spaces kept.
                if (fieldName.ToLower().Equals("rpiresolutionkey"))
                {
                    return MasterKeyStatus.OtherKey;
                }

                return MasterKeyStatus.NoKey;
            }
            catch (Exception)
            {
                // Any exception, such as missing identity settings, is treated as no key rather
                // than surfaced.
                return MasterKeyStatus.NoKey;
            }
        }
    }
}

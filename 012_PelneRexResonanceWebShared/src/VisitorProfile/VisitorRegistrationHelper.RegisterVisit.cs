using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.Cache;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public static partial class VisitorRegistrationHelper
    {
        public static async Task<RegisterVisitorResult> RegisterVisitAsync(
            VisitorDetails details,
            int numLocations = 0,
            int numFacets = 0,
            int numPages = 0,
            string impressionID = "",
            HttpRequestItems? request = null,
            bool saveProfile = true,
            bool addAttributesOnly = false,
            bool disableVisitorIDHash = false,
            VisitorEvents? visitorEvents = null)
        {
            try
            {
                var results = new RegisterVisitorResult();

                if (details == null)
                {
                    throw new InteractionException("Request details are null, ensure the request packet is valid");
                }

                var cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                if (cache == null)
                {
                    throw new InteractionException("Web cache not available");
                }

                if (string.IsNullOrWhiteSpace(impressionID))
                {
                    impressionID = System.Guid.NewGuid().ToString();
                }

                string visitorID = string.Empty;
                var deviceId = details.DeviceID;
                // initialise the list of visitor profiles to merge with the master profile
                var otherVisitorProfiles = new Dictionary<string, WebVisitor>();

                // check to see if the ID provided is a known visitor ID
                // make sure we persist the "Create new visitor" flag and also make sure that if the "Create new visitor" flag is true we disregard the visitor ID
                if (details.VisitorID == "undefined")
                {
                    details.VisitorID = string.Empty;
                    details.IsNewVisitor = true;
                }

                // bypass all tracking for no tracking mode
                if (details.TrackingMode == TrackingMode.NoTracking)
                {
                    TraceLogHelper.SendTraceInformation("Registering visit in no tracking mode", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                    details.IsNewVisitor = true;
                }
                // check to see if we should create a new visitor, we need a visitor ID if a new visit is not specified
                else if (!details.IsNewVisitor && string.IsNullOrWhiteSpace(details.VisitorID))
                {
                    TraceLogHelper.SendTraceInformation("No visitor ID assigned, treating as new visitor", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                    details.IsNewVisitor = true;
                }

                // the var masterWasFoundFromKey is used to check that if a master key was found and assigned to this profile,
                // if the profile is anonymous and its name is changed to known 
                // the current profile is given a new identifier (unless one is already provider) since we don't want it to be merged with the master key
                bool masterWasFoundFromKey = false;

                // a set of unique values to have visitor keys attached to this profile
                var otherKeyValuePairs = new Dictionary<string, string>();
                var visitorKeyEntries = new List<VisitorKey>();
                string masterId = null;

                // run through all the parameters on the current visit including master key and have a look to see if we can find a master id
                if (details.VisitorAttributes != null && details.VisitorAttributes.Any() && details.TrackingMode != TrackingMode.NoTracking)
                {
                    var masterKeyName = WebConfigurationHelper.Configuration.IdentitySettings.MasterKeyName;

                    masterId = string.Empty;
                    foreach (var param in details.VisitorAttributes)
                    {
                        // make sure the value is not null and that we are setting a value
                        // since deleting a record does not make sense here as we may want to delete a value from a profile at a later date
                        if (!string.IsNullOrWhiteSpace(param.Value) && (!param.UpdateOperator.HasValue || param.UpdateOperator == ParameterOperator.Set))
                        {
                            switch (IsMasterKey(param.Name))
                            {
                                case MasterKeyStatus.MasterKey: // the value is master key
                                    masterId = param.Value;
                                    visitorKeyEntries.Add(new VisitorKey { KeyName = masterKeyName, KeyValue = param.Value });
                                    break;
                                case MasterKeyStatus.OtherKey: // a unique key match for other visitor keys
                                    otherKeyValuePairs[param.Name.Trim().Replace(" ", "").ToLower()] = param.Value;
                                    visitorKeyEntries.Add(new VisitorKey { KeyName = param.Name, KeyValue = param.Value });
                                    break;
                            }
                        }
                    }

                    // run through the available unique keys and attempt to find a master key
                    // in a lot of cases the unique key will be email address, so lets use that
                    if (otherKeyValuePairs.Any())
                    {
                        var emailWasKey = string.Empty;
                        foreach (var emlKVPair in otherKeyValuePairs)
                        {
                            try
                            {
                                var id = await cache.GetAsync($"{emlKVPair.Key}{emlKVPair.Value}", false).ConfigureAwait(false);
                                if (id != null)
                                {
                                    var idValue = id as string;
                                    if (!string.IsNullOrWhiteSpace(idValue))
                                    {
                                        if (idValue.StartsWith("*rpiv*") && idValue.Length > 6)
                                        {
                                            var visitorIDOnly = idValue.Substring(6);
                                            if (string.IsNullOrWhiteSpace(details.VisitorID))
                                            {
                                                // we didn't have a visitor ID provided in the details, hence our matching a visitorid has, so set us to that,
                                                // this stops us from assigning to additional unknown profiles
                                                details.VisitorID = visitorIDOnly;
                                                TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to visitor id '{2}'", LogLevel.Information, visitorID, emlKVPair.Value, emlKVPair.Key, visitorIDOnly);
                                            }
                                            else if (!visitorIDOnly.Equals(details.VisitorID, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // we had a visitor ID provided in the details, but we matched another key to a different visitorid,
                                                // we need to merge the temporary visitorid into this master profile 
                                                try
                                                {
                                                    var otherProf = await WebCacheAccess.Instance.GetWebVisitorAsync(visitorIDOnly, false).ConfigureAwait(false);
                                                    if (otherProf != null)
                                                    {
                                                        TraceLogHelper.SendTraceInformation("Loaded anonymous profile from the cache for merging '{0}'", LogLevel.Information, details.VisitorID, visitorIDOnly);
                                                        otherVisitorProfiles[visitorIDOnly] = otherProf;

                                                        // make sure the profile gets saved to master key
                                                        if (!otherProf.IsMasterProfile)
                                                        {
                                                            otherProf.MasterKey = details.VisitorID;
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    // do nothing
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // we got a result so just assign the mastery key (if not already set)
                                            if (string.IsNullOrWhiteSpace(masterId))
                                            {
                                                masterId = idValue;
                                                emailWasKey = emlKVPair.Key;
                                                TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, visitorID, emlKVPair.Value, emlKVPair.Key, masterId);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // failure is ok if we can't find a master
                            }
                        }

                        // remove the email address from the key value pairs used to add/set against the current profile
                        if (!string.IsNullOrWhiteSpace(emailWasKey))
                        {
                            otherKeyValuePairs.Remove(emailWasKey);
                        }
                    }

                    // if we managed to find a master key, lets use it to then run through the unique keys and do another search
                    // that way we can merge all the profiles associated to a master ID into this profile when it's all merged together
                    if (!string.IsNullOrWhiteSpace(masterId))
                    {
                        visitorID = masterId;
                        masterWasFoundFromKey = true;

                        if (!details.IsNewVisitor && !string.IsNullOrWhiteSpace(details.VisitorID) && !details.VisitorID.Equals(visitorID))
                        {
                            // an anonymous visitor ID was provided, so merge its profile into the master profile
                            if (string.IsNullOrWhiteSpace(deviceId))
                            {
                                // set the device ID to the visitor ID, we are going to use that as the new device ID,
                                // no more anonymous devices
                                deviceId = details.VisitorID;
                            }

                            TraceLogHelper.SendTraceInformation("New master key has been found, '{0}'", LogLevel.Information, visitorID, masterId);

                            // get the anonymous visitor ID profile as well so we can merge it
                            try
                            {
                                var otherProf = await WebCacheAccess.Instance.GetWebVisitorAsync(details.VisitorID, false).ConfigureAwait(false);
                                if (otherProf != null)
                                {
                                    TraceLogHelper.SendTraceInformation("Loaded anonymous profile from the cache for merging '{0}'", LogLevel.Information, visitorID, details.VisitorID);
                                    otherVisitorProfiles[details.VisitorID] = otherProf;

                                    // make sure the profile gets saved to master key
                                    if (!otherProf.IsMasterProfile)
                                    {
                                        otherProf.MasterKey = visitorID;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // do nothing
                            }
                        }
                        else
                        {
                            details.IsNewVisitor = false;
                        }

                        // save all the unique master key attributes to our master key so they can be used for fast lookup later against all master visitors
                        // apparently we need all the other keys here, not just the unique ones as those are used to check and see if other master keys are in use already.
                        // For add and cache mode we don't persist the values at all because otherwise we would be flooding our cache with additional key spam
                        if (details.TrackingMode != TrackingMode.Preview)
                        {
                            foreach (var emlKVPair in otherKeyValuePairs)
                            {
                                try
                                {
                                    // save the master ID against the email address (or other name)
                                    await cache.PutAsync($"{emlKVPair.Key}{emlKVPair.Value}", masterId, false).ConfigureAwait(false);
                                    TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, visitorID, emlKVPair.Value, emlKVPair.Key, masterId);
                                }
                                catch (Exception)
                                {
                                    // do nothing
                                }
                            }
                        }
                        otherKeyValuePairs.Clear();
                        masterId = null;
                    }
                }

                // create a visitor ID if we didn't handle a new visitor and it doesn't exist
                if (string.IsNullOrEmpty(visitorID))
                {
                    if (details.IsNewVisitor)
                    {
                        visitorID = System.Guid.NewGuid().ToString();
                        TraceLogHelper.SendTraceInformation("New visitor id assigned", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                    }
                    else if (string.IsNullOrWhiteSpace(details.VisitorID))
                    {
                        throw new InteractionException("Visitor ID is required for known visitors");
                    }
                    else
                    {
                        visitorID = details.VisitorID;
                    }
                }

                // create a device id if needed
                if (string.IsNullOrWhiteSpace(deviceId))
                {
                    deviceId = System.Guid.NewGuid().ToString();
                }

                // figure out the published page ID
                int publishedId = 0;
                if (details.PagePublishedID != null)
                {
                    publishedId = (int)details.PagePublishedID.Value;
                }

                // load the visitor from cache and then attempt to merge any anonymous profiles in
                results.VisitorProfile = null;
                if (!details.IsNewVisitor)
                {
                    var visitorResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(visitorID, false, true).ConfigureAwait(false);
                    results.VisitorProfile = visitorResult.Visitor;

                    // we have an ID to force the visit to record the master id here in case we had to run less data
                    if (!string.IsNullOrEmpty(visitorResult.VisitorID))
                    {
                        visitorID = visitorResult.VisitorID;
                    }
                }

                if (results.VisitorProfile == null)
                {
                    results.VisitorProfile = new WebVisitor();
                }

                if (masterWasFoundFromKey)
                {
                    results.VisitorProfile.IsMasterProfile = true;
                }

                foreach (var id in visitorKeyEntries)
                {
                    results.VisitorProfile.SetKey(id, false);
                }

                // merge other profiles into this profile
                foreach (var anonProfile in otherVisitorProfiles)
                {
                    await results.VisitorProfile.MergeAsync(anonProfile.Value, new MergeHistory
                    {
                        FromVisitorID = anonProfile.Key,
                        ToVisitorID = visitorID,
                        Direction = MergeDirection.MergeFrom,
                        MergeDate = DateTime.Now,
                        IsToMaster = masterWasFoundFromKey
                    },
                    details.TrackingMode).ConfigureAwait(false);

                    request?.AddMetric("MergeProfile", 1);
                    TraceLogHelper.SendTraceInformation("Merged profile with master profile", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                }

                // persist all the other id values used to identify this profile
                if (otherKeyValuePairs.Any() && details.TrackingMode == TrackingMode.Standard)
                {
                    foreach (var emlKVPair in otherKeyValuePairs)
                    {
                        try
                        {
                            var visitorReference = string.Empty;
                            if (!results.VisitorProfile.IsMasterProfile)
                            {
                                visitorReference = "*rpiv*";
                                TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to anonymous visitor id '{2}'", LogLevel.Information, visitorID, emlKVPair.Value, emlKVPair.Key, visitorID);
                            }
                            else
                            {
                                TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, visitorID, emlKVPair.Value, emlKVPair.Key, visitorID);
                            }

                            // save the master ID against the email address (or other name)
                            await cache.PutAsync($"{emlKVPair.Key}{emlKVPair.Value}", $"{visitorReference}{visitorID}", false).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            // do nothing
                        }
                    }
                }

                // run through all the visitor attributes, if we have any
                DateTime? cachedAttributeLoadStart = null; // track the start of the attribute loads, these can take a while and we need to limit the amount of time we spend on it.
                if (details.VisitorAttributes != null && details.VisitorAttributes.Any())
                {
                    var paramMappings = GetParameterTDataMappings();
                    foreach (var param in details.VisitorAttributes)
                    {
                        if (!string.IsNullOrWhiteSpace(param.Name))
                        {
                            // we don't add parameters that don't have a value unless they are being deleted
                            if ((param.Value == null || param.Value == "undefined") && param.ValueList?.Any() != true && param.ValueJSON == null && param.UpdateOperator != ParameterOperator.Delete)
                            {
                                continue;
                            }

                            // add/update the attribute, do not overwrite the master key here
                            results.VisitorProfile.UpdateParameter(param, true);
                            if (string.IsNullOrWhiteSpace(param.Value) || (param.UpdateOperator != null && param.UpdateOperator != ParameterOperator.Set))
                            {
                                continue;
                            }

                            // Handle cached DB calls for lookup tables
                            if (!paramMappings.Where(m => string.Equals(m.Name, param.Name, StringComparison.OrdinalIgnoreCase)).Any())
                            {
                                continue;
                            }

                            var tablesToAttempt = paramMappings.Where(m => string.Equals(m.Name, param.Name, StringComparison.OrdinalIgnoreCase)).ToList();
                            if (WebConfigurationHelper.Configuration.AppSettings.CachedAttributeLoadTimeoutMS <= 0)
                            {
                                // run the request on the task thread waiting for the result
                                masterId = string.Empty;
                                foreach (var dbKey in tablesToAttempt)
                                {
                                    string masterIdInternal = string.Empty;
                                    TraceLogHelper.SendTraceInformation("Requesting cache data for key {0}", LogLevel.Information, visitorID, param.Name);
                                    var cacheResult = await new CacheDataTransferHelper().RequestCacheDataAsync(results.VisitorProfile, visitorID, firstName: dbKey.CALName, firstVal: param.Value, request: request, saveToCache: false).ConfigureAwait(false);
                                    if (string.IsNullOrWhiteSpace(masterId))
                                    {
                                        masterId = cacheResult.MasterKeyValue;
                                    }
                                    var lookupId = cacheResult.ResultID;
                                    if (string.IsNullOrEmpty(masterId) && !string.IsNullOrWhiteSpace(masterIdInternal))
                                    {
                                        masterId = masterIdInternal;
                                    }
                                    if (visitorEvents != null)
                                    {
                                        if (visitorEvents.DatabaseLookups == null)
                                        {
                                            visitorEvents.DatabaseLookups = new List<DatabaseCacheLookup>();
                                        }
                                        // add in a lookup table match if it's not already there
                                        if (!visitorEvents.DatabaseLookups.Where(l => l.LookupID == lookupId).Any())
                                        {
                                            visitorEvents.DatabaseLookups.Add(new DatabaseCacheLookup
                                            {
                                                IsAlwaysRefreshFromDB = false,
                                                IsCachedTable = false,
                                                LookupID = lookupId,
                                                LookupValue = param.Value
                                            });
                                        }
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(masterId) && !masterId.Equals(visitorID, StringComparison.InvariantCultureIgnoreCase) && details.TrackingMode != TrackingMode.NoTracking)
                                {
                                    // we have found a master key via a lookup query, switch the visitor and profile to that id
                                    results.VisitorProfile = await MergeMasterProfileAsync(masterId, visitorID, results.VisitorProfile, request, details.TrackingMode).ConfigureAwait(false);
                                    visitorID = masterId;
                                    results.VisitorProfile.IsMasterProfile = true;
                                }
                                masterId = null;
                            }
                            else
                            {
                                // run the request on a thread in the background without waiting for the result to arrive back
                                var loadId = System.Guid.NewGuid().ToString();
                                TraceLogHelper.SendTraceInformation("Requesting background cache data load for key {0}. Load ID is {1}", LogLevel.Information, visitorID, param.Name, loadId);

                                // track the attribute load so we can delay the response if needed
                                if (!cachedAttributeLoadStart.HasValue)
                                {
                                    cachedAttributeLoadStart = DateTime.Now;
                                }
                                if (results.VisitorProfile.LoadRequests == null)
                                {
                                    results.VisitorProfile.LoadRequests = new List<BackgroundAttributeLoadRequest>();
                                }
                                else
                                {
                                    // remove old requests, just in-case we didn't get and process the results
                                    results.VisitorProfile.LoadRequests.RemoveAll(req => req.ListName.Equals(param.Name));
                                }

                                // the loads keep this request's visitor ID and profile, as the request thread may
                                // switch both to a master profile while the loads run
                                var loadVisitorID = visitorID;
                                var loadProfile = results.VisitorProfile;
                                foreach (var dbKey in tablesToAttempt)
                                {
                                    // will need a thread that can load cached keys and process them in the background,
                                    // can't include current request variables or it will crash when all the main threads are cleared up.
                                    // should be a thread per database attribute being loaded
                                    _ = FireAndForgetSafeAsync(() => Task.Run(async () =>
                                    {
                                        string masterIdInternal = string.Empty;
                                        TraceLogHelper.SendTraceInformation("Requesting cache data for key {0}", LogLevel.Information, loadVisitorID, param.Name);
                                        var cacheData = await new CacheDataTransferHelper().RequestCacheDataAsync(loadProfile, loadVisitorID, firstName: dbKey.CALName, firstVal: param.Value, saveToCache: false).ConfigureAwait(false);
                                        var newMasterId = cacheData.MasterKeyValue;
                                        var lookupId = cacheData.ResultID;
                                        if (visitorEvents == null)
                                        {
                                            TraceLogHelper.SendTraceInformation("HOLDING VISIT EVENTS IN Memory", LogLevel.Error, loadVisitorID, RealtimeLogCategory.Shared);
                                        }
                                        if (string.IsNullOrEmpty(newMasterId) && !string.IsNullOrWhiteSpace(masterIdInternal))
                                        {
                                            newMasterId = masterIdInternal;
                                        }
                                        // add in a lookup table match if it's not already there
                                        // the loads of one attribute run at once, so the check and add share a lock
                                        if (visitorEvents?.DatabaseLookups != null)
                                        {
                                            lock (visitorEvents.DatabaseLookups)
                                            {
                                                if (!visitorEvents.DatabaseLookups.Where(l => l.LookupID == lookupId).Any())
                                                {
                                                    visitorEvents.DatabaseLookups.Add(new DatabaseCacheLookup
                                                    {
                                                        IsAlwaysRefreshFromDB = false,
                                                        IsCachedTable = false,
                                                        LookupID = lookupId,
                                                        LookupValue = param.Value
                                                    });
                                                }
                                            }
                                        }
                                        // remember, the profile is held on the return results, so the visit data is already attached to it
                                        await new CacheDataTransferHelper().SendDataAsync(
                                            loadVisitorID,
                                            deviceId,
                                            loadProfile,
                                            masterKeyToRegister: newMasterId, // tells processing to look for all visitors with this ID
                                            visitorEvents: visitorEvents,
                                            discardAdditionalParameters: true,
                                            silentMode: true,
                                            mode: details.TrackingMode).ConfigureAwait(false);
                                    }), "Load Attributes");

                                    // add the request to the result profile so the client gets an idea of what we are requesting
                                    results.VisitorProfile.LoadRequests.Add(new BackgroundAttributeLoadRequest()
                                    {
                                        ID = loadId,
                                        ListName = param.Name,
                                        LoadRequested = System.DateTime.Now
                                    });
                                }
                            }
                        }
                    }
                }

                // persist the location the visitor is coming from
                SetGeoLocationDetails(visitorID, results.VisitorProfile, details?.Geolocation);

                // handle device settings
                AddOrUpdateDevice(visitorID, results.VisitorProfile, deviceId, request);

                // handle session tracking
                SessionHelper.AddOrUpdateSession(results.VisitorProfile, visitorID, details.SessionID, WebConfigurationHelper.Configuration.SessionSettings);

                // continue with the add call
                if (!addAttributesOnly)
                {
                    // handle number of visits
                    var numVisits = results.VisitorProfile.GetParameterOnID("fe7e61b1-dfc8-492a-a452-ed727a3f0c22"); // number of visits
                    if (numVisits == null)
                    {
                        // set the number of visits
                        numVisits = results.VisitorProfile.SetValue("fe7e61b1-dfc8-492a-a452-ed727a3f0c22", "Number of visits", 1);

                        // also set the referring page from the http referrer header record as we aren't storing them against the visit history anymore
                        if (!string.IsNullOrWhiteSpace(details.PageReferrer))
                        {
                            _ = results.VisitorProfile.SetValue("eb68e02a-2f63-4191-8e51-c9dd56defedd", "Referrer", details.PageReferrer, true);
                        }
                    }
                    else
                    {
                        // a bit messy, but tries to determine if the number can be used to extract an int
                        int numVisitsValue = 0;
                        switch (numVisits.Value)
                        {
                            case int directInt:
                                numVisitsValue = directInt;
                                break;
                            default:
                                if (numVisits.Value is not string s || !int.TryParse(s, out numVisitsValue))
                                {
                                    numVisitsValue = 0; // Handle null or non-convertible values
                                }
                                break;
                        }

                        // if it has been longer than the visit threshold since the last visit update the number of visits, the session is considered over so this is a new visit
                        if ((DateTime.Now.Subtract(results.VisitorProfile.LastActivity)).TotalMinutes > WebConfigurationHelper.Configuration.AppSettings.ThresholdBetweenSiteVisitsMinutes)
                        {
                            numVisits.Value = ++numVisitsValue;
                            if (!string.IsNullOrWhiteSpace(details.PageReferrer))
                            {
                                _ = results.VisitorProfile.SetValue("eb68e02a-2f63-4191-8e51-c9dd56defedd", "Referrer", details.PageReferrer, true);
                            }
                        }
                    }

                    // store page visits for this visit on this visitor profile
                    results.VisitorProfile.LastActivity = DateTime.Now;
                    if (request != null)
                    {
                        // we need to record a page visit
                        string pageName = request.AbsolutePath?.ToLower();
                        if (string.IsNullOrWhiteSpace(pageName))
                        {
                            pageName = "direct"; // if we have no page name it's probably a home page visit
                        }
                        var visitPage = results.VisitorProfile.History.Pages.Where(vp => vp.PageName != null && vp.PageName.Equals(pageName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (visitPage == null)
                        {
                            // a new visit to this page
                            results.VisitorProfile.History.Pages.Add(new WebPageName()
                            {
                                PageName = pageName,
                                HostDomain = request.HostDomain,
                                DateLastVisited = System.DateTime.Now,
                                PublishedInstanceID = publishedId,
                                NumberOfVisits = 1,
                                ImpressionID = impressionID
                            });
                        }
                        else
                        {
                            // we can't count a link from say "Back" or "Start Over" in a form, so limit the visits from the session threshold
                            if ((DateTime.Now.Subtract(visitPage.DateLastVisited)).TotalMinutes >= WebConfigurationHelper.Configuration.AppSettings.ThresholdBetweenPageVisitsMinutes)
                            {
                                // a new visit, add it to the page and track the page id
                                visitPage.PublishedInstanceID = publishedId;
                                visitPage.NumberOfVisits++;
                                visitPage.DateLastVisited = System.DateTime.Now;
                                visitPage.ImpressionID = impressionID;
                                visitPage.HostDomain = request.HostDomain;
                            }
                            else
                            {
                                // a repeat visit, just track the page id
                                visitPage.PublishedInstanceID = publishedId;
                                visitPage.ImpressionID = impressionID;
                            }
                        }
                    }

                    // set the browsers preferred languages
                    var userLangs = request?.UserLanguages;
                    if (userLangs != null && userLangs.Any())
                    {
                        try
                        {
                            // just use the first language in the browser
                            var languageInfo = System.Globalization.CultureInfo.CreateSpecificCulture(userLangs[0].ToLowerInvariant().Trim());
                            if (languageInfo != null)
                            {
                                results.VisitorProfile.SetValue("6930beb7-ce98-4b8a-a00b-2bfd8fe0757d", "Language", languageInfo.DisplayName);

                                // breakdown the locale to present readable values as well
                                var regionInfo = new System.Globalization.RegionInfo(languageInfo.LCID);

                                results.VisitorProfile.SetValue("1945768d-7970-4e6c-aa4c-91c336f784df", "Region", regionInfo?.DisplayName);
                                results.VisitorProfile.SetValue("f1cb07fb-9f09-4458-8902-4dc00e2d42f3", "Region_Code_Sys", languageInfo.Name);
                            }
                        }
                        catch (ArgumentException)
                        {
                            // ignore, the culture info is invalid
                        }
                    }

                    // handle interaction offers
                    if (details.InteractionTracking != null && details.InteractionTracking.ChannelExecutionID != null && WebConfigurationHelper.ClientID != System.Guid.Empty)
                    {
                        TraceLogHelper.SendTraceInformation("{0} Setting interaction offer details", visitorID);

                        // handle the merge key below
                        masterId = details.InteractionTracking.RPContactID;
                        var cache2 = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                        var resultData = await cache2.GetAsync(string.Format("ch{0}_{1}", WebConfigurationHelper.ClientID.ToString(), details.InteractionTracking.ChannelExecutionID.ToString()), false).ConfigureAwait(false);
                        if (resultData != null)
                        {
                            if (resultData is string resultsSet)
                            {
                                results.VisitorProfile.History.AddOffer(details.InteractionTracking.ChannelExecutionID.ToString(), resultsSet, masterId);
                            }
                        }
                        masterId = null;
                    }

                    // send the details to the service
                    if (details.TrackingMode == TrackingMode.Standard)
                    {
                        _ = await new CacheDataTransferHelper().SendDataAsync(visitorID, deviceId, results.VisitorProfile, request: request, mode: details.TrackingMode).ConfigureAwait(false);
                    }
                }

                // wait for any cached attribute loaded to get back if they timed out
                if (results.VisitorProfile.LoadRequests != null && results.VisitorProfile.LoadRequests.Any())
                {
                    // clean out old load requests
                    results.VisitorProfile.LoadRequests.RemoveAll(req => System.DateTime.Now.Subtract(req.LoadRequested).TotalHours > 24); // one day for requests, unlikely but we need to clean it up

                    // if we have the load requests still active for less then the load delay period, wait the remaining time for them to complete before returning the result
                    // we do this for functions that need attributes both before and after the load, so we can select and act on named attributes from the load

                    var outstandingLoadRequests = results.VisitorProfile.LoadRequests.Where(req => req.IsPostAttributeLoad == false).ToList();
                    masterId = null;

                    foreach (var load in outstandingLoadRequests)
                    {
                        var masterIdFromLoad = await ProcessBackgroundLoadAsync(results.VisitorProfile, visitorID, load, true).ConfigureAwait(false);
                        if (string.IsNullOrWhiteSpace(masterId))
                        {
                            masterId = masterIdFromLoad; // the profile returned with a master ID
                        }
                    }

                    if (cachedAttributeLoadStart.HasValue)
                    {
                        // we should wait for all post attributes to load as well, these are used for minimal performance boost and large data recall
                        // with post loads the parameters are retuend to the client, BUT are not stored in the profile (or profile cache)
                        outstandingLoadRequests = results.VisitorProfile.LoadRequests.Where(req => req.IsPostAttributeLoad == true).ToList();
                        var isPostLoad = true;

                        // wait for the cached attributes for a specific amount of time, holding up other requests
                        while (outstandingLoadRequests.Any() && DateTime.Now.Subtract(cachedAttributeLoadStart.Value).TotalMilliseconds < WebConfigurationHelper.Configuration.AppSettings.CachedAttributeLoadTimeoutMS)
                        {
                            foreach (var load in outstandingLoadRequests)
                            {
                                // check to see if the load has finished
                                var masterIdFromLoad = await ProcessBackgroundLoadAsync(results.VisitorProfile, visitorID, load, isPostLoad).ConfigureAwait(false);
                                if (string.IsNullOrWhiteSpace(masterId))
                                {
                                    masterId = masterIdFromLoad; // the profile returned with a master ID
                                }
                            }
                            isPostLoad = false;

                            outstandingLoadRequests = results.VisitorProfile.LoadRequests.Where(req => req.IsPostAttributeLoad == false).ToList(); // reset the pre lookup, observer finishing late can make it always appear to be short
                            if (outstandingLoadRequests.Any())
                            {
                                var waitFinishBy = cachedAttributeLoadStart.Value.AddMilliseconds(WebConfigurationHelper.Configuration.AppSettings.CachedAttributeLoadTimeoutMS);
                                var waitTimeLeft = waitFinishBy.Subtract(DateTime.Now);
                                var waitTime = (int)waitTimeLeft.TotalMilliseconds;
                                if (waitTime > 5)
                                {
                                    waitTime = 5; // clamp on setting above a safe X millisecond break as we want to complete some background load items as well
                                }
                                if (waitTime > 0)
                                {
                                    // just wait a little bit for the thread to do a bit of work and see if we can save a load later as this thread finished loading results
                                    Thread.Sleep(waitTime);
                                }
                            }
                        }

                        // if we have any load requests left in the profile, time must have expired
                        if (outstandingLoadRequests.Any())
                        {
                            TraceLogHelper.SendTraceInformation("Timed out waiting for cached attribute lists to be loaded", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                        }
                    }

                    // have to do a final merge as we need the loaded parameters to be part of the results first
                    if (!string.IsNullOrWhiteSpace(masterId) && !masterId.Equals(visitorID, StringComparison.InvariantCultureIgnoreCase) && details.TrackingMode != TrackingMode.NoTracking)
                    {
                        // we have found a master key via a background query, see if it's in the cache if we do replace the profile in results, update the visitor ID on the client side
                        results.VisitorProfile = await MergeMasterProfileAsync(masterId, visitorID, results.VisitorProfile, request, details.TrackingMode).ConfigureAwait(false);
                        visitorID = masterId;
                        results.VisitorProfile.IsMasterProfile = true;
                    }
                    masterId = null;
                }

                await PerformPluginProcessingAsync(visitorID, results.VisitorProfile, details, addAttributesOnly).ConfigureAwait(false);

                // if save profile is true persist the live profile back to the cache, as the live profile may have been changed since the digest data was created with add set to true
                // we have to do this for a client to access attributes immediately following a track call they are attached to
                if (saveProfile && details.TrackingMode == TrackingMode.Standard)
                {
                    await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, results.VisitorProfile, deviceId, displayNameEditable: true, persistAfter: false).ConfigureAwait(false);
                }

                // build a visitor object that is sent back to the client
                var visitor = GetVisitorObject(results.VisitorProfile, visitorID, deviceId, impressionID, disableVisitorIDHash);

                // If the client passed up a SET-UP VIEW value, we must do that here server side, not client side for instant retrieval
                if (!string.IsNullOrWhiteSpace(details.ViewName))
                {
                    if(WebConfigurationHelper.Configuration.VisitorViews == null)
                    {
                        TraceLogHelper.SendTraceInformation("Visitor view configuration not found", LogLevel.Error, visitorID, RealtimeLogCategory.Shared);
                    }
                    else
                    {
                        var viewConfig = WebConfigurationHelper.Configuration.VisitorViews.FirstOrDefault(v => v.Name == details.ViewName);
                        if(viewConfig == null)
                        {
                            TraceLogHelper.SendTraceInformation($"Visitor view {details.ViewName} not found", LogLevel.Error, visitorID, RealtimeLogCategory.Shared);
                        }
                        else
                        {
                            visitor.View = GetVisitorViewFromConfig(visitorID, details.ViewName, viewConfig, results.VisitorProfile, request);
                            visitor.View.DeviceID = deviceId;
                        }
                    }
                }

                // send back an object that indicates how the profile was loaded, and the visitor analtyics
                results.VisitorInfo = visitor;
                return results;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("Error registering visit", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                throw;
            }
        }
    }
}

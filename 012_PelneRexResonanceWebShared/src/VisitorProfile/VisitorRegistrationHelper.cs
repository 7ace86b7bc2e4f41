using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile;

public static partial class VisitorRegistrationHelper
{
    /// <summary>
    /// Uses a differnt lookup method to that of GetVisitorProfileOnIdentityLookupAsync,
    /// lookups and returns the master key assigned to the identity lookup. Dedicated method, 
    /// but code has been moved over from GetVisitorProfileOnIdentityLookupAsync
    /// </summary>
    /// <param name="identity"></param>
    /// <returns></returns>
    public async static Task<VisitorProfileResult> GetVisitorFromIdentityAsync(this IIdentityObject identity, RequestDetails requestDetails, bool saveProfileOnChanges = false, bool returnVisitorIfAvailable = false)
    {
        // When merge update is off, the ID is only resolved. Nothing is merged, no mappings are
        // written, and nothing is saved.
        if (identity.EnableProfileMergeUpdate)
        {
            return await VisitorRegistrationHelper.GetVisitorProfileOnIdentityLookupAsync(identity.Identity, WebConfigurationHelper.ClientID, requestDetails, identity.TrackingMode, saveProfileOnChanges).ConfigureAwait(false);
        }
        else
        {
            VisitorProfileResult result = new VisitorProfileResult()
            {
                VisitorID = await VisitorRegistrationHelper.GetVisitorIDIdentityLookupAsync(identity.Identity).ConfigureAwait(false)
            };

            if (returnVisitorIfAvailable)
            {
                // Loads the profile only when asked. The ID returned by the cache replaces the
                // looked-up ID when it is non-empty.
                var visitorResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(result.VisitorID, false, true);
                result.VisitorProfile = visitorResult.Visitor;

                if (!string.IsNullOrEmpty(visitorResult.VisitorID))
                {
                    result.VisitorID = visitorResult.VisitorID;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Blocks until GetVisitorProfileOnIdentityLookupAsync completes; the visitor ID it resolved comes out in visitorID.
    /// </summary>
    public static WebVisitor GetVisitorProfileOnIdentityLookup(IdentityLookup identity, Guid clientID,
        RequestDetails requestDetails, TrackingMode trackingMode, out string visitorID, bool saveProfileOnChanges = false)
    {
        var result = GetVisitorProfileOnIdentityLookupAsync(identity, clientID, requestDetails, trackingMode, saveProfileOnChanges).GetAwaiter().GetResult();
        visitorID = result.VisitorID;
        return result.VisitorProfile;
    }

    /// <summary>
    /// Resolves either and anonymous visitor, or multiple key values to a master profile
    /// </summary>
    /// <param name="identity"></param>
    /// <param name="requestDetails"></param>
    /// <returns>a masterKey to use as the master profile, or a single visit id if no master key found</returns>
    public async static Task<VisitorProfileResult> GetVisitorProfileOnIdentityLookupAsync(IdentityLookup identity, Guid clientID,
        RequestDetails requestDetails, TrackingMode trackingMode, bool saveProfileOnChanges = false, bool disableMerge = false)
    {
        try
        {
            VisitorProfileResult result = new VisitorProfileResult()
            {
                VisitorID = string.Empty
            };

            // NoTracking, or a request with no visitor ID and no keys, returns a new GUID and an
            // empty profile. Nothing is read from or written to the cache, so nothing links repeat
            // calls.
            if (identity == null || trackingMode == TrackingMode.NoTracking ||
                (string.IsNullOrWhiteSpace(identity.VisitorID) &&
                (identity.IdentityKeys == null || !identity.IdentityKeys.Any())))
            {
                result.VisitorID = Guid.NewGuid().ToString();
                result.VisitorProfile = new WebVisitor();

                return result;
            }

            Dictionary<string, WebVisitor> mergeProfiles = new();
            bool isMasterProfile = false;
            Dictionary<string, string> otherKeys = new();
            var keys = new List<VisitorKey>();
            var cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
            var settings = WebConfigurationHelper.Configuration.IdentitySettings;

            // work out master key value and other key values,
            // so they can be processed
            if (identity.IdentityKeys != null && identity.IdentityKeys.Any())
            {
                string masterKeyName = settings.MasterKeyName;
                string masterKeyValue = string.Empty;

                foreach (var key in identity.IdentityKeys)
                {
                    // Keys with blank values are ignored completely. Keys that are neither a
                    // master key nor an other key are dropped.
                    if (!string.IsNullOrWhiteSpace(key.Value))
                    {
                        var keyMasterStatus = IsMasterKey(key.Key);

                        if (keyMasterStatus == MasterKeyStatus.MasterKey)
                        {
                            // If several master keys are supplied, the last one wins, but every
                            // one is still added to keys.
                            masterKeyValue = key.Value;
                            keys.Add(new VisitorKey()
                            {
                                KeyName = masterKeyName,
                                KeyValue = key.Value
                            });
                        }
                        else
                        {
                            if (keyMasterStatus == MasterKeyStatus.OtherKey)
                            {
                                // if there is an other key, add it to other keys for possible lookup
                                // but also add an attribute for the key name and value
                                otherKeys[key.Key.Trim().Replace(" ", "").ToLower()] = key.Value;

                                keys.Add(new VisitorKey()
                                {
                                    KeyName = key.Key,
                                    KeyValue = key.Value
                                });
                            }
                        }
                    }
                }

                if (otherKeys.Any())
                {
                    // go through the other keys to find a matching master key
                    string otherKeyName = string.Empty;
                    foreach (var key in otherKeys)
                    {
                        try
                        {
                            // This lookup must build the key the same way the writes further down
                            // do, or stored mappings will never be found again.
                            var other = await cache.GetAsync(key.Key + key.Value, false).ConfigureAwait(false);
                            if (other != null && other is string otherString)
                            {
                                if (!string.IsNullOrWhiteSpace(otherString))
                                {
                                    // Stored mappings take two forms: "*rpiv*" followed by an
                                    // anonymous visitor ID, or a bare master key. The length check
                                    // makes sure an ID follows the six-character prefix, so a
                                    // value of exactly "*rpiv*" falls to the master-key branch.
                                    if (otherString.StartsWith("*rpiv*") && otherString.Length > 6)
                                    {
                                        // anonymous visit, if the visitor ID is not available, set it
                                        // to check the rest of the keys before confirming
                                        // otherwise  check if the found visitor id is the same as the current details
                                        // if it is the same, all is OK, nothing to do, otherwise we need to copy data
                                        // across from the anonymous visit
                                        var newVisitorID = otherString.Substring(6);
                                        if (string.IsNullOrWhiteSpace(identity.VisitorID))
                                        {
                                            // This changes the caller's IdentityLookup. Once it is
                                            // set, later keys that map to a different anonymous ID
                                            // take the merge branch below, so their profiles are
                                            // merged into this one.
                                            identity.VisitorID = newVisitorID;
                                            TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to visitor id '{2}'", LogLevel.Information, identity.VisitorID, key.Value, key.Key, newVisitorID);
                                        }
                                        else
                                        {
                                            // The comparison ignores case, so IDs that differ only
                                            // in case count as the same visitor and are not
                                            // merged.
                                            if ((!newVisitorID.Equals(identity.VisitorID, StringComparison.InvariantCultureIgnoreCase)) &&
                                                !disableMerge)
                                            {
                                                try
                                                {
                                                    // do merging of anonymous visitor on master visitor
                                                    var anonymousProfile = await WebCacheAccess.Instance.GetWebVisitorAsync(newVisitorID, false).ConfigureAwait(false);
                                                    if (anonymousProfile != null)
                                                    {
                                                        TraceLogHelper.SendTraceInformation("Loaded anonymous profile from the cache for merging '{0}'", LogLevel.Information, identity.VisitorID, newVisitorID);

                                                        mergeProfiles[newVisitorID] = anonymousProfile;
                                                        if (!anonymousProfile.IsMasterProfile)
                                                        {
                                                            anonymousProfile.MasterKey = result.VisitorID;
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // nothing to do, 
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // master key found, assign it, note, if there was an identity, we need to merge it
                                        // with the master key
                                        if (string.IsNullOrWhiteSpace(masterKeyValue))
                                        {
                                            masterKeyValue = otherString;
                                            otherKeyName = key.Key;
                                            TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, result.VisitorID, key.Value, key.Key, masterKeyValue);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // an error with a fire and forget cache item with no retries
                            // just swallow the error and continue
                        }
                    }

                    // Only the key that produced the master key is removed, since it already maps
                    // to it. The remaining keys are written to the master key below.
                    if (!string.IsNullOrWhiteSpace(otherKeyName))
                    {
                        // because a master key value has been found by this point, 
                        // remove it from the loop
                        otherKeys.Remove(otherKeyName);
                    }
                }

                // If a master key could not be found through the other keys, 
                // we start looking at anonymous profiles by merging
                // and then we check the master key and identity, replacing the identity
                // if the master key is not found, this is done because we prefer
                // the master key over the identity, because its more permanent

                // if a master key was found, either from a look up or from an existing profile
                // use it
                if (!string.IsNullOrWhiteSpace(masterKeyValue))
                {
                    // The master key replaces any supplied visitor ID. The supplied visitor's
                    // profile is then merged into the master profile rather than used as the
                    // result.
                    result.VisitorID = masterKeyValue;
                    isMasterProfile = true;

                    // Unlike the lookup comparison above, this one is ordinal and case-sensitive.
                    if (!string.IsNullOrWhiteSpace(identity.VisitorID) &&
                        !identity.VisitorID.Equals(result.VisitorID))
                    {
                        TraceLogHelper.SendTraceInformation("New master key has been found, '{0}'", LogLevel.Information, result.VisitorID, masterKeyValue);
                        try
                        {
                            if (!disableMerge)
                            {
                                var anonymousProfile = await WebCacheAccess.Instance.GetWebVisitorAsync(identity.VisitorID, false).ConfigureAwait(false);
                                if (anonymousProfile != null)
                                {
                                    TraceLogHelper.SendTraceInformation("Loaded anonymous profile from the cache for merging '{0}'", LogLevel.Information, result.VisitorID, identity.VisitorID);

                                    // Profiles are keyed by source visitor ID, so a profile
                                    // reached through both a key mapping and the supplied ID is
                                    // merged only once.
                                    mergeProfiles[identity.VisitorID] = anonymousProfile;
                                    if (!anonymousProfile.IsMasterProfile)
                                    {
                                        anonymousProfile.MasterKey = result.VisitorID;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // nothing to do, 
                        }
                    }

                    // if a master key was found, and there are other keys, assign
                    // those to the master key so that when a group of keys are found that don't 
                    // contain a master key, they are returned from the first key instance
                    if (trackingMode == TrackingMode.Standard)
                    {
                        // Mappings are written only in Standard mode. They are stored
                        // without the prefix so future lookups resolve straight to the master key.
                        foreach (var key in otherKeys)
                        {
                            try
                            {
                                await cache.PutAsync(key.Key + key.Value, masterKeyValue, false).ConfigureAwait(false);
                                TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, result.VisitorID, key.Value, key.Key, masterKeyValue);
                            }
                            catch
                            {
                                // another error with a fire and forget cache item with no retries
                                // just swallow the error and continue
                            }
                        }
                    }

                    // Clearing prevents the later Standard-mode block from writing these keys a
                    // second time against result.VisitorID, which the cache lookup below may still
                    // replace.
                    otherKeys.Clear();
                }
            }

            // Falls back to the supplied visitor ID, which may have been filled in from an
            // anonymous mapping above.
            if (string.IsNullOrEmpty(result.VisitorID))
            {
                result.VisitorID = identity.VisitorID;
            }

            // if nothing found, it means a new visit, return a new visitor (guid)
            WebVisitor? visitorDetails = null;
            if (string.IsNullOrWhiteSpace(result.VisitorID))
            {
                result.VisitorID = Guid.NewGuid().ToString();
                TraceLogHelper.SendTraceInformation("No visitor id matched details provided, assigning new visitor id", LogLevel.Information, result.VisitorID, RealtimeLogCategory.Shared);
            }
            else
            {
                // When the cache returns a non-empty visitor ID, it replaces the resolved one. The
                // merge history, the saved profile and the returned ID all use the replacement.
                var visitorResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(result.VisitorID, false, true);
                visitorDetails = visitorResult.Visitor;
                if (!string.IsNullOrEmpty(visitorResult.VisitorID))
                {
                    result.VisitorID = visitorResult.VisitorID;
                }
            }

            // get the visitor profile from the backend, and the session
            bool isSaveRequired = false;
            if (visitorDetails == null)
            {
                TraceLogHelper.SendTraceInformation("No visitor profile found, creating a new visitor profile", LogLevel.Information, result.VisitorID, RealtimeLogCategory.Shared);
                visitorDetails = new WebVisitor();

                isSaveRequired = true;
            }

            if (isMasterProfile &&
                !visitorDetails.IsMasterProfile)
            {
                visitorDetails.IsMasterProfile = true;
                isSaveRequired = true;
            }

            // Every supplied key is set again on each call, so any non-blank recognised key forces
            // a save in Standard mode even if nothing changed.
            foreach (var key in keys)
            {
                visitorDetails.SetKey(key, false);
                isSaveRequired = true;
            }

            // Merges run in dictionary order. Each one is recorded with IsToMaster, taken from
            // whether a master key was found, not from the target profile's own flag.
            foreach (var mergeProfile in mergeProfiles)
            {
                await visitorDetails.MergeAsync(mergeProfile.Value, new MergeHistory
                {
                    FromVisitorID = mergeProfile.Key,
                    ToVisitorID = result.VisitorID,
                    Direction = MergeDirection.MergeFrom,
                    MergeDate = DateTime.Now,
                    IsToMaster = isMasterProfile
                },
                trackingMode).ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation("Merged profile with master profile", LogLevel.Information, result.VisitorID, RealtimeLogCategory.Shared);

                // requestDetails may be null, in which case no metric is recorded.
                requestDetails?.AddMetric("MergeProfile");

                isSaveRequired = true;
            }

            // fire and forget the other keys so they can be looked up in the future
            // even if they aren't st in the current profile
            // also reset the current profile to mark the master on these profiles
            if (trackingMode == TrackingMode.Standard)
            {
                if (otherKeys.Any())
                {
                    foreach (var key in otherKeys)
                    {
                        try
                        {
                            string visitorIDPrefix = string.Empty;
                            // The "*rpiv*" prefix marks a mapping to a non-master profile, so a
                            // later lookup treats it as an anonymous visitor to adopt or merge,
                            // not as a master key. For example, "*rpiv*abc" is read back as
                            // visitor "abc".
                            if (!visitorDetails.IsMasterProfile)
                            {
                                visitorIDPrefix = "*rpiv*";

                                TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to anonymous visitor id '{2}'", LogLevel.Information, result.VisitorID, key.Value, key.Key, result.VisitorID);
                            }
                            else
                            {
                                TraceLogHelper.SendTraceInformation("Persisting other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, result.VisitorID, key.Value, key.Key, result.VisitorID);
                            }

                            await cache.PutAsync(key.Key + key.Value, visitorIDPrefix + result.VisitorID, false).ConfigureAwait(false);
                        }
                        catch
                        {
                            // yet another error with a fire and forget cache item with no retries
                            // just swallow the error and continue
                        }
                    }
                }
            }
            else
            {
                // In any mode other than Standard, changes are not saved unless
                // ManageSessionID forces a save below.
                isSaveRequired = false; // don't save if an impression
            }

            if (saveProfileOnChanges)
            {
                // only save the profile when its required because of changes
                if (isSaveRequired || WebConfigurationHelper.Configuration.SessionSettings.ManageSessionID)
                {
                    await WebCacheAccess.Instance.SetWebVisitorAsync(result.VisitorID, visitorDetails).ConfigureAwait(false);
                }
            }

            result.VisitorProfile = visitorDetails;
            return result;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error looking up visitor profile on identity");
            // Rethrowing with "throw" keeps the original stack after logging.
            throw;
        }
    }

    /// <summary>
    /// This version of the method simply does a lookup and returns the visitor ID
    /// that is assigned to the identity
    /// </summary>
    /// <param name="identity"></param>
    /// <returns>master ID or simple visitor ID</returns>
    public async static Task<string> GetVisitorIDIdentityLookupAsync(IdentityLookup identity)
    {
        try
        {
            if (identity == null)
            {
                // assign a new visitor ID for anonymous visit
                var visitorID = Guid.NewGuid().ToString();
                TraceLogHelper.SendTraceInformation($"No identity supplied, creating new visitor ID '{visitorID}'", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                return visitorID;
            }

            // Same no-data rule as the full lookup, except that there is no tracking mode to check
            // here.
            if (string.IsNullOrWhiteSpace(identity.VisitorID) &&
                (identity.IdentityKeys == null || !identity.IdentityKeys.Any()))
            {
                var visitorID = Guid.NewGuid().ToString();
                TraceLogHelper.SendTraceInformation($"No identity keys supplied, creating new visitor ID '{visitorID}'", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);

                return visitorID;
            }

            string result = string.Empty;
            Dictionary<string, string> otherKeys = new();
            var keys = new List<VisitorKey>();

            var settings = WebConfigurationHelper.Configuration.IdentitySettings;

            // work out master key value and other key values,
            // so they can be processed
            if (identity.IdentityKeys != null && identity.IdentityKeys.Any())
            {
                string masterKeyName = settings.MasterKeyName;
                string masterKeyValue = string.Empty;

                foreach (var key in identity.IdentityKeys)
                {
                    if (!string.IsNullOrWhiteSpace(key.Value))
                    {
                        var keyMasterStatus = IsMasterKey(key.Key);

                        if (keyMasterStatus == MasterKeyStatus.MasterKey)
                        {
                            masterKeyValue = key.Value;
                            keys.Add(new VisitorKey()
                            {
                                KeyName = masterKeyName,
                                KeyValue = key.Value
                            });
                        }
                        else
                        {
                            if (keyMasterStatus == MasterKeyStatus.OtherKey)
                            {
                                // if there is an other key, add it to other keys for possible lookup
                                // but also add an attribute for the key name and value
                                otherKeys[key.Key.Trim().Replace(" ", "").ToLower()] = key.Value;

                                keys.Add(new VisitorKey()
                                {
                                    KeyName = key.Key,
                                    KeyValue = key.Value
                                });
                            }
                        }
                    }
                }

                if (otherKeys.Any())
                {
                    // go through the other keys to find a matching master key
                    var cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                    string otherKeyName = string.Empty;
                    foreach (var key in otherKeys)
                    {
                        try
                        {
                            var other = await cache.GetAsync(key.Key + key.Value, false).ConfigureAwait(false);
                            if (other != null && other is string otherString)
                            {
                                if (!string.IsNullOrWhiteSpace(otherString))
                                {
                                    if (otherString.StartsWith("*rpiv*") && otherString.Length > 6)
                                    {
                                        // anonymous visit, if the visitor ID is not available, set it
                                        // to check the rest of the keys before confirming
                                        var newVisitorID = otherString.Substring(6);
                                        // Only the first anonymous match is adopted. Later
                                        // anonymous matches are ignored because nothing is merged
                                        // on this path.
                                        if (string.IsNullOrWhiteSpace(identity.VisitorID))
                                        {
                                            identity.VisitorID = newVisitorID;
                                            TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to visitor id '{2}'", LogLevel.Information, result, key.Value, key.Key, newVisitorID);
                                        }
                                    }
                                    else
                                    {
                                        // master key found, assign it
                                        if (string.IsNullOrWhiteSpace(masterKeyValue))
                                        {
                                            masterKeyValue = otherString;
                                            otherKeyName = key.Key;
                                            TraceLogHelper.SendTraceInformation("Matched other id '{0}' for key '{1}' to master key '{2}'", LogLevel.Information, result, key.Value, key.Key, masterKeyValue);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // an error with a fire and forget cache item with no retries
                            // just swallow the error and continue
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(otherKeyName))
                    {
                        // because a master key value has been found by this point, 
                        // remove it from the loop
                        otherKeys.Remove(otherKeyName);
                    }
                }

                // if a master key was found, either from a look up or from an existing profile
                // use it
                if (!string.IsNullOrWhiteSpace(masterKeyValue))
                {
                    result = masterKeyValue;

                    if (!string.IsNullOrWhiteSpace(identity.VisitorID) &&
                        !identity.VisitorID.Equals(result))
                    {
                        TraceLogHelper.SendTraceInformation("New master key has been found, '{0}'", LogLevel.Information, result, masterKeyValue);
                    }
                }
            }

            // With no master key found, this returns the supplied or adopted visitor ID, and a new
            // GUID only when both are blank.
            if (string.IsNullOrEmpty(result))
            {
                result = identity.VisitorID;
            }

            // if nothing found, it means a new visit, return a new visitor (guid)
            if (string.IsNullOrWhiteSpace(result))
            {
                result = Guid.NewGuid().ToString();
                TraceLogHelper.SendTraceInformation("No visitor id matched details provided, assigning new visitor id", LogLevel.Information, result, RealtimeLogCategory.Shared);
            }

            return result;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error looking up visitor profile on identity");
            throw;
        }
    }

    /// <summary>
    /// Looksup profiles and deletes them. this is mostly used for GDPR and right to be forgotten follow up
    /// </summary>
    /// <param name="identity"></param>
    /// <returns></returns>
    public async static Task DeleteProfilesOnLookupAsync(IdentityLookup identity)
    {
        try
        {
            if (identity == null)
            {
                // This is caught by the outer handler, logged as a delete error and rethrown.
                throw new InteractionException("Invalid identity lookup");
            }

            // look up the key/values to look for any identities
            var visitorIDs = new List<string>();
            if (!string.IsNullOrWhiteSpace(identity.VisitorID))
            {
                visitorIDs.Add(identity.VisitorID);
            }

            if (identity.IdentityKeys?.Any() == true)
            {
                var cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);

                // deal with identities looking to match to a different identity or resume from a now identified anonymous user
                foreach (var key in identity.IdentityKeys)
                {
                    if (!string.IsNullOrWhiteSpace(key.Value))
                    {
                        var keyMasterStatus = IsMasterKey(key.Key);

                        if (keyMasterStatus == MasterKeyStatus.MasterKey)
                        {
                            // just add the key all the way through
                            if (!visitorIDs.Contains(key.Value))
                            {
                                visitorIDs.Add(key.Value);
                            }
                        }
                        else
                        {
                            if (keyMasterStatus == MasterKeyStatus.OtherKey)
                            {
                                TraceLogHelper.SendTraceInformation($"Looking up alternative key '{key.Key}' with value '{key.Value}'", LogLevel.Information, identity.VisitorID, RealtimeLogCategory.Shared);

                                // The cache key must be normalised exactly as the lookups
                                // normalise it, or the mapping will not be found.
                                var other = await cache.GetAsync(key.Key?.Trim().Replace(" ", string.Empty).ToLower() + key.Value, false).ConfigureAwait(false);
                                if (other != null && other is string otherString)
                                {
                                    if (!string.IsNullOrWhiteSpace(otherString))
                                    {
                                        if (otherString.StartsWith("*rpiv*") && otherString.Length > 6)
                                        {
                                            var newVisitorID = otherString.Substring(6);

                                            TraceLogHelper.SendTraceInformation($"Matched alternative key '{key.Key}' with value '{key.Value}' to visitor ID '{newVisitorID}'", LogLevel.Information, identity.VisitorID, RealtimeLogCategory.Shared);

                                            if (!visitorIDs.Contains(newVisitorID))
                                            {
                                                visitorIDs.Add(newVisitorID);
                                            }
                                        }
                                        else
                                        {
                                            TraceLogHelper.SendTraceInformation($"Matched alternative key '{key.Key}' with value '{key.Value}' to master key '{otherString}'", LogLevel.Information, identity.VisitorID, RealtimeLogCategory.Shared);

                                            if (!visitorIDs.Contains(otherString))
                                            {
                                                visitorIDs.Add(otherString);
                                            }
                                        }
                                    }

                                    // remove also
                                    try
                                    {
                                        // The mapping is removed only when the cache returned a
                                        // string, including a blank one. Entries of other types
                                        // are left in place.
                                        await cache.DeleteAsync(key.Key?.Trim().Replace(" ", string.Empty).ToLower() + key.Value).ConfigureAwait(false);
                                    }
                                    catch
                                    {
                                        // another error with a fire and forget cache item with no retries
                                        // just swallow the error and continue
                                    }
                                }
                                else
                                {
                                    TraceLogHelper.SendTraceInformation($"Alternative key '{key.Key}' with value '{key.Value}' not found", LogLevel.Information, identity.VisitorID, RealtimeLogCategory.Shared);
                                }
                            }
                        }
                    }
                }
            }

            // Every collected ID is tried even after a failure. Only the last exception is
            // rethrown, so earlier failures appear only if they were the last.
            Exception exDelete = null;

            foreach (var visitorID in visitorIDs)
            {
                try
                {
                    await WebCacheAccess.Instance.DeleteWebVisitorAsync(visitorID).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    exDelete = ex;
                    // don't throw, keep trying
                }
            }

            // throw at the last exception to occur if thieir are issues
            if (exDelete != null)
            {
                throw exDelete;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deleting visitor profiles on identity");
            throw;
        }
    }

    /// <summary>
    /// Takes object so it can serve as a thread or queue callback. Any argument that is not
    /// CachedAttributeLoadArguments is ignored without logging.
    /// </summary>
    public async static Task LoadAttributesAsync(object threadContext)
    {
        if (threadContext is CachedAttributeLoadArguments)
        {
            CachedAttributeLoadArguments args = threadContext as CachedAttributeLoadArguments;
            if (args.Config != null)
            {
                // record the config so we leave it active
                WebConfigurationHelper.Configuration = args.Config;
            }

            if (args.Logger != null)
            {
                // set the expected parameter logger
                TraceLogHelper.Logger = args.Logger;
            }

            try
            {
                TraceLogHelper.SendTraceInformation("Data cache request. Lookup Name: {0}  Value: {1}", LogLevel.Information, args.VisitorID, args.ListName, args.LookupValue);

                var client = new PelneRex.Resonance.Web.Shared.AgentServiceClient(args.ClientID);

                var result = await client.GetCALDataAsync(new PelneRex.Resonance.Web.Shared.AgentModels.CALLookupRequest()
                {
                    CALName = args.ListName,
                    LookupValue = args.LookupValue
                }).ConfigureAwait(false);

                TraceLogHelper.SendTraceInformation("Data cache request complete, persisting in the cache. Lookup Name: {0}  Value: {1}", LogLevel.Information, args.VisitorID, args.ListName, args.LookupValue);

                var backgroundResults = new BackgroundAttributeLoadResult()
                {
                    // the lookup field returned from the request could
                    // be different to what was requested because its based
                    // on it in the app processor
                    LookupField = result.LookupFieldName,
                    LookupValue = args.LookupValue,
                    IsJson = result.IsJsonDocument
                };

                // Each returned attribute becomes one DatabaseValue, in the order the service
                // returned them.
                foreach (var item in result.Result)
                {
                    // just store against the result within a BackgroundAttributeLoadResult
                    backgroundResults.DatabaseValues.Add(new DatabaseValue()
                    {
                        AttributeName = item.Key,
                        AttributeValues = item.Value
                    });
                }

                if (TraceLogHelper.IsVerbose)
                {
                    TraceLogHelper.SendVerboseEntry(args.VisitorID, "Cached Attribute Loader: Load Attributes", string.Empty, backgroundResults.GetVerboseLog(args.ID));
                }

                // Results are stored under args.ID in the meta cache with a one-day override, and
                // that ID is how the result is found later.
                await (await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false)).PutWithDaysOverrideAsync(args.ID, SerializorHelper.Serialize(backgroundResults, false, SerializorMode.JSON, false), 1).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // should not happen
                TraceLogHelper.SendTraceError("Error performing background attribute load. Lookup Name: {0}  Value: {1}", ex, args.VisitorID, LogLevel.Error, args.ListName, args.LookupValue);
            }
        }
    }

    /// <summary>
    /// The caller returns at once. Exceptions are logged with the context and never reach the
    /// caller, and the returned task is discarded.
    /// </summary>
    public static void FireAndForgetSafeAsync(Func<Task> asyncFunc, string context)
    {
        _ = Task.Run(async () =>
        {
            try
            {
                await asyncFunc().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "FireAndForgetSafeAsync-" + context);
            }
        });
    }

    public static void AddOrUpdateDevice(string visitorID, WebVisitor visitorDetails, string deviceID, RequestDetails request)
    {
        // Persist device details
        visitorDetails.Devices ??= new List<Device>();
        // Device IDs are compared exactly, with case and ordinal rules.
        if (visitorDetails.Devices.Exists(dev => dev.DeviceID == deviceID))
        {
            TraceLogHelper.SendTraceInformation($"Updating device details in Device List for visitor '{visitorID}'");

            // Single throws if two entries share this device ID, so the list must hold each ID at
            // most once.
            var device = visitorDetails.Devices.Single(dev => dev.DeviceID == deviceID);
            // Only LastSeenUTC and the user agent are refreshed. FirstSeenUTC keeps its original
            // value.
            device.LastSeenUTC = DateTime.UtcNow;
            device.UserAgentString = request.UserAgentString;
        }
        else
        {
            TraceLogHelper.SendTraceInformation($"Adding new device details in Device List for visitor '{visitorID}'");
            var newDevice = new Device()
            {
                DeviceID = deviceID,
                UserAgentString = request.UserAgentString,
                FirstSeenUTC = DateTime.UtcNow,
                LastSeenUTC = DateTime.UtcNow
            };

            // The limit is checked by equality. With a limit of 5 and 5 devices stored, the least
            // recently seen one is removed before the new one is added, keeping the count at 5.
            if (WebConfigurationHelper.Configuration.AppSettings.MaxNoVisitorDevicesAllowed == visitorDetails.Devices.Count)
            {
                TraceLogHelper.SendTraceInformation($"Replacing oldest device as device persistence limit of {WebConfigurationHelper.Configuration.AppSettings.MaxNoVisitorDevicesAllowed} has been reacted for visitor '{visitorID}'");
                // OrderBy is stable, so when last-seen times tie, the device earliest in the list
                // is removed.
                var oldest = visitorDetails.Devices.OrderBy(dev => dev.LastSeenUTC).ToList().FirstOrDefault();
                visitorDetails.Devices.Remove(oldest);
            }

            visitorDetails.Devices.Add(newDevice);
        }
    }
}

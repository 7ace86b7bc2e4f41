/*
 * Holds one visitor's profile: named and ID-keyed parameters, identity keys, database attribute
 * values, scorecard scores, session, location, history, queue listener triggers and merge history.
 * Readers look values up by name, some ignoring spaces and case, and some fall back from keys to
 * parameters to database values. Setters and UpdateParameter create or change parameters, and the
 * runtime type of the value decides whether it is stored as a single value, a string collection or
 * a JSON object. MergeAsync folds a second profile into this one, and where timestamps conflict
 * the newer entry wins. Serialize and Deserialize move the whole profile to and from XML or JSON,
 * using a stored version number to pick the layout.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Overrides TypeName and Serialize/Deserialize from WebSerializorBase, so the whole profile,
    /// including its history unless that is cached separately, round-trips through one element or
    /// JSON object.
    /// </summary>
    public class WebVisitor : WebSerializorBase
    {
        public bool IsMasterProfile { get; set; }
        public string MasterKey { get; set; }
        /// <summary>
        /// Nullable. It is read back as null when absent, and GetXML leaves its attribute out when
        /// it is null.
        /// </summary>
        public DateTime? LastSavedDateUTC { get; set; }
        public WebGeolocation CurrentLocation { get; set; }
        /// <summary>
        /// Parameters set by name carry the empty-GUID string as their ParameterID, and ID-keyed
        /// ones carry their own ID. Entries flagged IgnoreForCache are skipped by Serialize.
        /// </summary>
        public List<WebParameter> Values { get; set; } = new List<WebParameter>();
        public List<Device> Devices { get; set; }
        /// <summary>
        /// Defaults to local DateTime.Now, not UTC. MergeAsync keeps the later of the two profiles'
        /// values.
        /// </summary>
        public DateTime LastActivity { get; set; } = DateTime.Now;
        public List<ScorecardScore> Scores { get; set; } = new List<ScorecardScore>();
        public List<DatabaseValue> DatabaseValues { get; set; } = new List<DatabaseValue>();
        /// <summary>
        /// Starts one second before construction time. MergeAsync keeps the later of the two
        /// values.
        /// </summary>
        public DateTime LastDataTransferDate { get; set; } = DateTime.Now.AddSeconds(-1);
        /// <summary>
        /// Identity name/value pairs. SetKey keeps at most one entry per name, compared without
        /// regard to case.
        /// </summary>
        public List<VisitorKey> Keys { get; set; } = new List<VisitorKey>();
        public Session Session { get; set; }
        /// <summary>
        /// Deserialize replaces this only when history is not cached separately; otherwise it keeps
        /// whatever it held before.
        /// </summary>
        public WebVisitorHistory History { get; set; } = new WebVisitorHistory();
        public List<BackgroundAttributeLoadRequest> LoadRequests { get; set; }
        /// <summary>
        /// When true, Serialize leaves History out and Deserialize does not touch History.
        /// </summary>
        public bool IsHistoryCachedSeperately { get; set; }

        /// <summary>
        /// One entry per trigger key with the time it last fired, maintained by
        /// ValidateQueueTrigger.
        /// </summary>
        public List<QueueListenerEventTriggers> QueueTriggers { get; set; } = new List<QueueListenerEventTriggers>();

        /// <summary>
        /// MergeAsync trims this to the ten entries with the latest MergeDate.
        /// </summary>
        public List<MergeHistory> MergeHistory { get; set; } = new List<MergeHistory>();

        /// <summary>
        /// Decides whether the queue listener trigger named by triggerKey may fire for this visitor
        /// and records when it fired. saveRequired reports whether QueueTriggers changed, so the
        /// caller knows the profile must be saved. lockTimeout is in hours, and a null timeout lets
        /// a known key pass without touching its date. Any exception is logged and the method
        /// returns true, so the trigger proceeds.
        /// </summary>
        public bool ValidateQueueTrigger(string visitorID, string triggerKey, double? lockTimeout, out bool saveRequired)
        {
            // Cleared first, so any return path reports no change unless a branch below sets it.
            saveRequired = false;
            try
            {
                // Creating a missing list does not by itself flag a save.
                if (QueueTriggers == null)
                {
                    QueueTriggers = new List<QueueListenerEventTriggers>();
                }
                else if (QueueTriggers.Any(t => t.TriggerDate < DateTime.Now.AddMonths(-6)))
                {
                    QueueTriggers.RemoveAll(t => t.TriggerDate < DateTime.Now.AddMonths(-6));
                    saveRequired = true;
                }
                // Keys match without regard to case. A null triggerKey throws here, and the catch
                // below then returns true.
                var lastTrigger = QueueTriggers.FirstOrDefault(tr => triggerKey.Equals(tr.TriggerKey, StringComparison.InvariantCultureIgnoreCase));
                // A key not seen before is recorded with the current time and is always allowed.
                if (lastTrigger == null)
                {
                    lastTrigger = new QueueListenerEventTriggers()
                    {
                        TriggerDate = DateTime.Now,
                        TriggerKey = triggerKey
                    };
                    QueueTriggers.Add(lastTrigger);
                    saveRequired = true;
                }
                else if (lockTimeout != null)
                {
                    // The comparison is strict. With lockTimeout 24, a last firing 30 hours ago
                    // gives 30 > 24, so the date resets and the method returns true. At 10 hours,
                    // or at exactly 24, the lock still holds and it returns false.
                    if (DateTime.Now.Subtract(lastTrigger.TriggerDate).TotalHours > lockTimeout.Value)
                    {
                        lastTrigger.TriggerDate = DateTime.Now;
                        saveRequired = true;
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation($"Queue listener lock not expired for trigger {triggerKey}", LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                        return false;
                    }
                }
                // Reached for a new key, an expired lock, or a known key with no timeout, whose
                // date is left unchanged.
                return true;
            }
            catch (Exception ex)
            {
                // Logged with the visitor ID, then treated as allowed.
                TraceLogHelper.SendTraceError(ex, "ValidateQueueTrigger", visitorID, RealtimeLogCategory.Shared);
                return true;
            }
        }

        /// <summary>
        /// Merges the given profile into this one. Nothing happens under NoTracking. Timestamp
        /// fields keep the later value. Parameters, scores and database values are matched and the
        /// newer wins. Session and location switch to the incoming one only when both exist and it
        /// is newer. Keys are added only when missing, and histories are combined. Merge records
        /// are unioned, the current merge is appended and the list is trimmed to ten. Outside
        /// Preview the source profile may be rewritten in the cache, and a merge event may be
        /// raised.
        /// </summary>
        public async Task MergeAsync(WebVisitor visitor, MergeHistory mergeDetails, TrackingMode trackingMode)
        {
            if (trackingMode == TrackingMode.NoTracking)
            {
                return;
            }

            if (LastActivity < visitor.LastActivity)
            {
                LastActivity = visitor.LastActivity;
            }

            if (LastDataTransferDate < visitor.LastDataTransferDate)
            {
                LastDataTransferDate = visitor.LastDataTransferDate;
            }

            // Ensures the list exists before entries are added to it.
            if (Values == null)
            {
                Values = new List<WebParameter>();
            }

            // Merge parameters

            if (WebConfigurationHelper.Configuration.IdentitySettings?.MergeParameters != false && visitor.Values != null)
            {
                foreach (var param in visitor.Values)
                {
                    if (WebConfigurationHelper.Configuration.IdentitySettings?.ParameterMergeExclusions?.Any(a => a.Equals(param.ParameterName, StringComparison.InvariantCultureIgnoreCase)) != true)
                    {
                        // Matches by ID first, skipping existing entries with a blank ID and
                        // incoming by-name entries, whose ID is the empty GUID. It then falls back
                        // to a case-insensitive name match, so by-name parameters only ever match
                        // by name.
                        var existing = Values.Where(val => !string.IsNullOrWhiteSpace(val.ParameterID) && param.ParameterID != Guid.Empty.ToString() && val.ParameterID == param.ParameterID).FirstOrDefault();
                        if (existing == null)
                            existing = Values.Where(val => !string.IsNullOrWhiteSpace(val.ParameterName) && val.ParameterName.Equals(param.ParameterName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        // The incoming parameter object itself is added, not a copy, and its
                        // Updated is stamped with now.
                        if (existing == null)
                        {
                            param.Updated = DateTime.Now;
                            Values.Add(param);
                        }
                        else if (existing.IsCollection && param.IsCollection)
                        {
                            existing.ValueSingle = param.ValueSingle;
                            existing.ValueCollection.AddRange(param.ValueCollection);
                            existing.ValueJSON = param.ValueJSON;
                            existing.IsCollection = param.IsCollection;
                            existing.IsJSON = param.IsJSON;
                            existing.Updated = DateTime.Now;
                        }
                        else if (existing.Updated < param.Updated)
                        {
                            existing.ValueSingle = param.ValueSingle;
                            existing.ValueCollection = param.ValueCollection;
                            existing.ValueJSON = param.ValueJSON;
                            existing.IsCollection = param.IsCollection;
                            existing.IsJSON = param.IsJSON;
                            existing.Updated = DateTime.Now;
                        }
                    }
                }
            }

            // Scores match on PublishID without regard to case. A newer incoming score replaces
            // the value and also copies its Updated, unlike the parameter merge.
            if (Scores == null)
            {
                Scores = new List<ScorecardScore>();
            }
            if (visitor.Scores != null)
            {
                foreach (var score in visitor.Scores)
                {
                    var existing = Scores.Where(val => !string.IsNullOrWhiteSpace(val.PublishID) && val.PublishID.Equals(score.PublishID, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (existing == null)
                    {
                        Scores.Add(score);
                    }
                    else if (existing.Updated < score.Updated)
                    {
                        existing.Score = score.Score;
                        existing.Updated = score.Updated;
                    }
                }
            }

            // The session is replaced only when both profiles have one; if this profile has none,
            // the incoming session is not taken.
            if (Session != null && visitor.Session != null)
            {
                // Take newer session.

                if (Session.LastVisit < visitor.Session.LastVisit)
                {
                    Session = visitor.Session;
                }
            }

            if (DatabaseValues == null)
            {
                DatabaseValues = new List<DatabaseValue>();
            }

            // Uses the same rules as parameters, under MergeCALAttributes and CALMergeExclusions.
            // Attributes match by exact name without regard to case, and a later UpdatedDate
            // replaces the values and the date.
            if (WebConfigurationHelper.Configuration.IdentitySettings?.MergeCALAttributes != false && visitor.DatabaseValues != null)
            {
                foreach (var dbVal in visitor.DatabaseValues)
                {
                    if (WebConfigurationHelper.Configuration.IdentitySettings?.CALMergeExclusions?.Any(a => a.Equals(dbVal.AttributeName, StringComparison.InvariantCultureIgnoreCase)) != true)
                    {
                        var existing = DatabaseValues.Where(val => !string.IsNullOrWhiteSpace(val.AttributeName) && val.AttributeName.Equals(dbVal.AttributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (existing == null)
                        {
                            DatabaseValues.Add(dbVal);
                        }
                        else if (existing.UpdatedDate < dbVal.UpdatedDate)
                        {
                            existing.AttributeValues = dbVal.AttributeValues;
                            existing.UpdatedDate = dbVal.UpdatedDate;
                        }
                    }
                }
            }

            // onlyIfNew is passed, so keys already on this profile keep their values. Incoming
            // keys with a blank name or value are skipped by SetKey.
            if (visitor.Keys != null)
            {
                foreach (var key in visitor.Keys)
                    SetKey(key, true);
            }

            // Same rule as the session: both locations must exist, and the incoming one must have
            // newer coordinates.
            if (CurrentLocation != null && visitor.CurrentLocation != null
                && CurrentLocation.CoordinatesUpdated < visitor.CurrentLocation.CoordinatesUpdated)
            {
                CurrentLocation = visitor.CurrentLocation;
            }

            // Without history of its own, this profile takes the incoming history object by
            // reference; otherwise History.Merge combines the two.
            if (visitor.History != null)
            {
                if (History == null)
                    History = visitor.History;
                else
                    History.Merge(visitor.History);
            }

            if (MergeHistory == null)
            {
                MergeHistory = new List<MergeHistory>();
            }

            // An incoming record counts as a duplicate when FromVisitorID, MergeDate and Direction
            // all match one already held.
            if (visitor.MergeHistory != null)
            {
                foreach (var item in visitor.MergeHistory)
                {
                    if (!MergeHistory.Any(h => h.FromVisitorID == item.FromVisitorID
                    && h.MergeDate == item.MergeDate && h.Direction == item.Direction))
                    {
                        MergeHistory.Add(item);
                    }
                }

                // Sits inside the null check on the source's merge history, so a source whose
                // MergeHistory is null never gets this record. The source profile gets a MergeTo
                // record, is trimmed to its ten newest records and is written back to the cache
                // under FromVisitorID.
                if (mergeDetails != null
                    && WebConfigurationHelper.Configuration.AppSettings.TrackProfileMergeInSourceProfile
                    && trackingMode != TrackingMode.Preview)
                {
                    visitor.MergeHistory.Add(new MergeHistory
                    {
                        Direction = MergeDirection.MergeTo,
                        IsToMaster = mergeDetails.IsToMaster,
                        FromVisitorID = mergeDetails.FromVisitorID,
                        ToVisitorID = mergeDetails.ToVisitorID,
                        MergeDate = mergeDetails.MergeDate
                    });

                    visitor.MergeHistory = visitor.MergeHistory.OrderByDescending(m => m.MergeDate).Take(10).ToList();

                    await WebCacheAccess.Instance.SetWebVisitorAsync(mergeDetails.FromVisitorID, visitor, string.Empty, false, true).ConfigureAwait(false);
                }
            }

            // The current merge is recorded on this profile even in Preview mode; only the event
            // depends on the mode and configuration. The event is addressed to ToVisitorID.
            if (mergeDetails != null)
            {
                MergeHistory.Add(mergeDetails);

                if (WebConfigurationHelper.Configuration.AppSettings.EnableProfileMergeEvents
                    && trackingMode != TrackingMode.Preview)
                {
                    // Raise the profile merge event.
                    WebEventHelper.SendEvent(new RealtimeEvent
                    {
                        EventName = WebEventHelper.ProfileMergeEventName,
                        EventTime = string.Empty,
                        VisitorID = mergeDetails.ToVisitorID,
                        MergeDetails = mergeDetails
                    }, null);
                }
            }

            // Runs on every merge that passes the NoTracking check, even without mergeDetails; for
            // example, twelve records come down to the ten with the latest MergeDate, newest
            // first.
            MergeHistory = MergeHistory.OrderByDescending(m => m.MergeDate).Take(10).ToList();
        }

        /// <summary>
        /// Passes the call on to History when there is one; otherwise it does nothing.
        /// </summary>
        public void PrepareToSave()
        {
            if (History != null)
            {
                History.PrepareToSave();
            }
        }

        /// <summary>
        /// Every parameter set by name shares the empty-GUID ID, so looking that ID up would hit
        /// whichever came first; null is returned instead. Any other ID must match exactly, case
        /// included.
        /// </summary>
        public WebParameter GetParameterOnID(string parameterID)
        {
            if (parameterID == Guid.Empty.ToString())
            {
                return null;
            }
            return Values.Where(param => param.ParameterID == parameterID).FirstOrDefault();
        }

        /// <summary>
        /// The whole name must match, spaces included, with case ignored. ID-keyed and by-name
        /// entries are both searched, and a null name matches nothing.
        /// </summary>
        public WebParameter GetParameterOnName(string parameterName)
        {
            return Values.Where(param => parameterName?.Equals(param.ParameterName, StringComparison.InvariantCultureIgnoreCase) == true).FirstOrDefault();
        }

        /// <summary>
        /// Builds a JSON object with one property per requested name, using the name as given.
        /// Parameters are found ignoring spaces and case. JSON values go in as they are,
        /// collections as arrays (left out when null), and anything else as the string form of
        /// Value. When no parameter exists and checkCals is set, the database value is used
        /// instead. Names that resolve to nothing are left out. A name listed twice that resolves
        /// both times makes JObject.Add throw.
        /// </summary>
        public JObject GetJsonDocOnParameters(List<string> paramNames, bool checkCals)
        {
            var jsonDoc = new JObject();
            foreach (var paramName in paramNames)
            {
                var param = GetParameterOnNameIgnoreSpaces(paramName);
                if (param != null)
                {
                    if (param.IsJSON)
                    {
                        jsonDoc.Add(paramName, param.ValueJSON);
                    }
                    else if (param.IsCollection)
                    {
                        if (param.ValueCollection != null)
                        {
                            jsonDoc.Add(paramName, new JArray(param.ValueCollection));
                        }
                    }
                    else
                    {
                        jsonDoc.Add(paramName, param.Value?.ToString());
                    }
                }
                else if (checkCals)
                {
                    var val = GetDatabaseValue(paramName);
                    if (val?.AttributeValues != null)
                    {
                        // One stored value becomes a plain string; any other count becomes an
                        // array. For example, [x] gives "x", [x,y] gives ["x","y"] and an empty
                        // list gives [].
                        if (val.AttributeValues?.Count == 1)
                        {
                            jsonDoc.Add(paramName, val.AttributeValues.First());
                        }
                        else
                        {
                            jsonDoc.Add(paramName, new JArray(val.AttributeValues));
                        }
                    }
                }
            }
            return jsonDoc;
        }

        /// <summary>
        /// Spaces are removed from both names and case is ignored, so "First Name" matches
        /// "firstname"; the first match wins.
        /// </summary>
        public WebParameter GetParameterOnNameIgnoreSpaces(string parameterName)
        {
            if (parameterName == null)
            {
                return null;
            }
            return Values.Where(param => param.ParameterName != null && parameterName.Replace(" ", "").Equals(param.ParameterName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first hit in priority order. A key with a non-blank value comes first, then
        /// a parameter whose Value is non-null, then the first value of a database attribute. All
        /// lookups ignore spaces and case. A null fieldName returns null, while a name with no hit
        /// returns an empty string, so callers can tell the two apart.
        /// </summary>
        public string GetValueOrKey(string fieldName)
        {
            if (fieldName == null)
            {
                return null;
            }
            // The null-conditional treats a missing Keys list as holding no key. A key with a
            // blank value falls through to the parameter lookup.
            var key = this.Keys?.Where(key => key.KeyName?.Replace(" ", "").Equals(fieldName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase) == true).FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(key?.KeyValue))
            {
                return key.KeyValue;
            }

            var param = GetParameterOnNameIgnoreSpaces(fieldName);
            if (param != null && param.Value != null)
            {
                return param.Value.ToString();
            }

            var cal = GetDatabaseValue(fieldName);
            if (cal != null && cal.AttributeValues != null)
            {
                if (cal.AttributeValues.Any())
                    return cal.AttributeValues.First();
            }

            return string.Empty;
        }

        /// <summary>
        /// Finds the parameter the same way as GetParameterOnNameIgnoreSpaces. Returns its Value
        /// when that is already a JObject and parses it when it is a non-blank string. A string
        /// such as "[1]" fails to parse as an object, so the error is logged and null is returned.
        /// Any other value type also gives null.
        /// </summary>
        public JObject GetJSONParameterOnNameIgnoreSpaces(string parameterName)
        {
            if (parameterName == null)
            {
                return null;
            }
            var param = Values.Where(param => param.ParameterName != null && parameterName.Replace(" ", "").Equals(param.ParameterName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (param == null)
            {
                return null;
            }

            if (param.Value is JObject obj)
                return obj;
            else if (param.Value is string str && !string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    return JObject.Parse(str);
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, $"Unable to deserialize parameter {parameterName} to json");
                    return null;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// The parameter is matched by full name with spaces kept, but the database fallback
        /// ignores spaces. When neither yields a value, including for a null name, the result is an
        /// empty string, never null.
        /// </summary>
        public string GetValueFromParameterOrDB(string parameterName)
        {
            string result = string.Empty;
            var param = GetParameterOnName(parameterName);
            if (param == null || param.Value == null)
            {
                var cal = GetDatabaseValue(parameterName);
                if (cal != null && cal.AttributeValues != null)
                {
                    if (cal.AttributeValues.Any())
                        result = cal.AttributeValues.First();
                }
            }
            else
            {
                result = param.Value.ToString();
            }
            return result;
        }

        /// <summary>
        /// Sets a value kept under the key gid (a name, as a form field names it, stored with the
        /// empty-GUID ID like SetValue by name). Without overrideIfExists a value already held under
        /// that key is kept and returned unchanged.
        /// </summary>
        public WebParameter SetValue(string gid, object value, bool overrideIfExists, bool isLoadEnabled = true)
        {
            var existing = Values.Where(pm => gid != null && gid.Equals(pm.ParameterName, StringComparison.InvariantCultureIgnoreCase) && pm.ParameterID == Guid.Empty.ToString()).FirstOrDefault();
            // A held value that is null does not count, so it is overwritten even when
            // overrideIfExists is false.
            if (existing != null && existing.Value != null && !overrideIfExists)
            {
                return existing;
            }
            // Both this lookup and the delegated overload see only by-name entries, so an ID-keyed
            // parameter with the same name is left alone.
            return SetValue(gid, value, isLoadEnabled);
        }

        /// <summary>
        /// Creates or rewrites the by-name entry, which has the empty-GUID ID and a
        /// case-insensitive name. Any IEnumerable&lt;string&gt; is copied into a collection; a
        /// plain string is not one, because it enumerates chars. A JObject is stored as JSON, and
        /// anything else as a single value. Updated and IsLoadEnabled change only when the entry is
        /// created or its value is rewritten.
        /// </summary>
        public WebParameter SetValue(string parameterName, object value, bool isLoadEnabled)
        {
            var existing = Values.Where(pm => parameterName != null && parameterName.Equals(pm.ParameterName, StringComparison.InvariantCultureIgnoreCase) && pm.ParameterID == Guid.Empty.ToString()).FirstOrDefault();
            if (existing == null)
            {
                if (value is IEnumerable<string> cols)
                {
                    existing = new WebParameter
                    {
                        ParameterID = Guid.Empty.ToString(),
                        ParameterName = parameterName,
                        ValueCollection = new List<string>(cols),
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled,
                        IsCollection = true,
                    };
                }
                else if (value is JObject obj)
                {
                    existing = new WebParameter
                    {
                        ParameterID = Guid.Empty.ToString(),
                        ParameterName = parameterName,
                        ValueJSON = obj,
                        IsJSON = true,
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled
                    };
                }
                else
                {
                    existing = new WebParameter
                    {
                        ParameterID = Guid.Empty.ToString(),
                        ParameterName = parameterName,
                        ValueSingle = value,
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled,
                        IsCollection = false,
                    };
                }
                // A null name never matches the lookup, so each call with one appends another
                // entry.
                Values.Add(existing);
            }
            else
            {
                // Both null means nothing to change, so the date stays as it was.
                if (existing.Value == null && value == null)
                {
                    return existing;
                }

                // Collection and JSON values always overwrite and refresh the date, even when
                // their content is the same.
                if (value is IEnumerable<string> cols)
                {
                    existing.ValueSingle = null;
                    existing.ValueCollection = new List<string>(cols);
                    existing.ValueJSON = null;
                    existing.IsCollection = true;
                    existing.IsJSON = false;
                }
                else if (value is JObject obj)
                {
                    existing.ValueSingle = null;
                    existing.ValueCollection = null;
                    existing.ValueJSON = obj;
                    existing.IsCollection = false;
                    existing.IsJSON = true;
                }
                else
                {
                    // Single values are compared by string form, so an int 5 and the string "5"
                    // count as equal. The old object and its date are then kept.
                    if (existing.Value?.ToString() == value?.ToString())
                    {
                        return existing;
                    }
                    existing.ValueSingle = value;
                    existing.ValueCollection = null;
                    existing.ValueJSON = null;
                    existing.IsCollection = false;
                    existing.IsJSON = false;
                }
                existing.Updated = DateTime.Now;
                existing.IsLoadEnabled = isLoadEnabled;
            }

            return existing;
        }

        /// <summary>
        /// A null attribute gives null. A non-empty ValueList goes down the collection path;
        /// otherwise ValueJSON is used in preference to Value. An empty ValueList is treated as no
        /// list, and a missing operator defaults to Set.
        /// </summary>
        public WebParameter UpdateParameter(VisitorAttribute param, bool isLoadEnabled)
        {
            if (param == null)
            {
                return null;
            }

            if (param.ValueList?.Any() == true)
            {
                return UpdateParameter(param.Name, param.ValueList, param.UpdateOperator.HasValue ? param.UpdateOperator.Value : ParameterOperator.Set, isLoadEnabled);
            }
            else
            {
                return UpdateParameter(param.Name, param.ValueJSON == null ? param.Value : param.ValueJSON, param.UpdateOperator.HasValue ? param.UpdateOperator.Value : ParameterOperator.Set, isLoadEnabled);
            }
        }

        /// <summary>
        /// Applies Set, PushToArray, PullFromArray or Delete to the by-name entry. It returns the
        /// entry, or null when the entry is deleted, when nothing was created, or when an exception
        /// was logged. On the change paths, Updated and IsLoadEnabled refresh at the end; the early
        /// returns mark no change and leave both as they were.
        /// </summary>
        public WebParameter UpdateParameter(string parameterName, object value, ParameterOperator updateOperator, bool isLoadEnabled)
        {
            try
            {
                var existing = Values.Where(pm => parameterName != null && parameterName.Equals(pm.ParameterName, StringComparison.InvariantCultureIgnoreCase) && pm.ParameterID == Guid.Empty.ToString()).FirstOrDefault();
                // With no entry yet, only Set and PushToArray create one. Delete and PullFromArray
                // return null. A single value under Set is stored even when null, while
                // PushToArray wraps it in a one-item list and creates nothing for null.
                if (existing == null)
                {
                    if (value is IEnumerable<string> cols)
                    {
                        if (updateOperator == ParameterOperator.Set || updateOperator == ParameterOperator.PushToArray)
                        {
                            existing = new WebParameter
                            {
                                ParameterID = Guid.Empty.ToString(),
                                ParameterName = parameterName,
                                ValueCollection = new List<string>(cols),
                                Updated = DateTime.Now,
                                IsLoadEnabled = isLoadEnabled,
                                IsCollection = true,
                            };
                        }
                    }
                    else if (value is JObject obj)
                    {
                        if (updateOperator == ParameterOperator.Set || updateOperator == ParameterOperator.PushToArray)
                        {
                            existing = new WebParameter
                            {
                                ParameterID = Guid.Empty.ToString(),
                                ParameterName = parameterName,
                                ValueJSON = obj,
                                Updated = DateTime.Now,
                                IsLoadEnabled = isLoadEnabled,
                                IsJSON = true
                            };
                        }
                    }
                    else
                    {
                        switch (updateOperator)
                        {
                            case ParameterOperator.Set:
                                existing = new WebParameter
                                {
                                    ParameterID = Guid.Empty.ToString(),
                                    ParameterName = parameterName,
                                    ValueSingle = value,
                                    Updated = DateTime.Now,
                                    IsLoadEnabled = isLoadEnabled,
                                    IsCollection = false,
                                };
                                break;
                            case ParameterOperator.PushToArray:
                                if (value != null)
                                {
                                    existing = new WebParameter
                                    {
                                        ParameterID = Guid.Empty.ToString(),
                                        ParameterName = parameterName,
                                        ValueCollection = new List<string> { value.ToString() },
                                        Updated = DateTime.Now,
                                        IsLoadEnabled = isLoadEnabled,
                                        IsCollection = true,
                                    };
                                }
                                break;
                        }
                    }
                    if (existing != null)
                    {
                        // Add the item.
                        Values.Add(existing);
                    }
                }
                else
                {
                    // Delete removes the entry whatever value was passed.
                    if (updateOperator == ParameterOperator.Delete)
                    {
                        // Delete the item.
                        Values.Remove(existing);
                        return null;
                    }

                    if (value is IEnumerable<string> cols)
                    {
                        switch (updateOperator)
                        {
                            case ParameterOperator.Set:
                                {
                                    // The list is copied, so later changes to the caller's
                                    // sequence do not reach the stored value.
                                    existing.ValueSingle = null;
                                    existing.ValueCollection = new List<string>(cols);
                                    existing.IsCollection = true;
                                }
                                break;
                            // Converts a single value into a one-item list first, then appends
                            // every item, keeping duplicates. For example, single "a" pushed with
                            // [b,a] gives [a,b,a]. Pushing an empty sequence onto an existing
                            // collection returns early with no date change.
                            case ParameterOperator.PushToArray:
                                {
                                    bool isModified = false;
                                    if (existing.IsCollection)
                                    {
                                        if (existing.ValueCollection == null)
                                        {
                                            existing.ValueCollection = new List<string>();
                                        }
                                    }
                                    else
                                    {
                                        if (existing.ValueSingle != null)
                                        {
                                            existing.ValueCollection = new List<string>() { existing.Value.ToString() };
                                        }
                                        else
                                        {
                                            existing.ValueCollection = new List<string>();
                                        }
                                        existing.IsCollection = true;
                                        existing.ValueSingle = null;
                                        isModified = true;
                                    }

                                    foreach (var item in cols)
                                    {
                                        existing.ValueCollection.Add(item);
                                        isModified = true;
                                    }

                                    if (!isModified)
                                    {
                                        return existing;
                                    }
                                }
                                break;
                            // Removes one occurrence for each listed item, because List.Remove
                            // drops only the first match. For example, [a,b,a] pulled with [a]
                            // gives [b,a]; listing "a" twice removes both occurrences.
                            case ParameterOperator.PullFromArray:
                                {
                                    bool isModified = false;
                                    if (existing.IsCollection)
                                    {
                                        if (existing.ValueCollection == null)
                                        {
                                            existing.ValueCollection = new List<string>();
                                        }
                                    }
                                    else
                                    {
                                        if (existing.ValueSingle != null)
                                        {
                                            existing.ValueCollection = new List<string>() { existing.Value.ToString() };
                                        }
                                        else
                                        {
                                            existing.ValueCollection = new List<string>();
                                        }
                                        existing.IsCollection = true;
                                        existing.ValueSingle = null;
                                        isModified = true;
                                    }

                                    foreach (var item in cols)
                                    {
                                        if (existing.ValueCollection.Contains(item))
                                        {
                                            existing.ValueCollection.Remove(item);
                                            isModified = true;
                                        }
                                    }

                                    if (!isModified)
                                    {
                                        return existing;
                                    }
                                }
                                break;
                        }
                    }
                    else if (value is JObject obj)
                    {
                        // Only Set and PushToArray store the JSON; the other fields keep their
                        // values. For any other operator the entry is unchanged apart from the
                        // date and load flag set at the end.
                        if (updateOperator == ParameterOperator.Set || updateOperator == ParameterOperator.PushToArray)
                        {
                            existing.ValueJSON = obj;
                            existing.IsJSON = true;
                        }
                    }
                    else
                    {
                        // A single value applied to a collection entry: Set turns the entry back
                        // into a single value. Push adds the string form only if it is absent, so
                        // it skips duplicates, unlike a pushed sequence. Pull removes the first
                        // occurrence. A null value under Push or Pull returns without a date
                        // change.
                        if (existing.IsCollection)
                        {
                            switch (updateOperator)
                            {
                                case ParameterOperator.Set:
                                    existing.IsCollection = false;
                                    existing.ValueCollection = null;
                                    existing.ValueSingle = value;
                                    break;
                                case ParameterOperator.PushToArray:
                                case ParameterOperator.PullFromArray:
                                    if (existing.ValueCollection == null)
                                    {
                                        existing.ValueCollection = new List<string>();
                                    }
                                    if (value == null)
                                    {
                                        return existing;
                                    }
                                    else
                                    {
                                        string strVal = value.ToString();
                                        if (updateOperator == ParameterOperator.PushToArray)
                                        {
                                            if (existing.ValueCollection.Contains(strVal))
                                            {
                                                return existing;
                                            }
                                            else
                                            {
                                                existing.ValueCollection.Add(strVal);
                                            }
                                        }
                                        else
                                        {
                                            if (!existing.ValueCollection.Contains(strVal))
                                            {
                                                return existing;
                                            }
                                            else
                                            {
                                                existing.ValueCollection.Remove(strVal);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // A single value applied to a single entry: Set compares string forms
                            // and returns early when they are equal. Push and Pull first turn the
                            // entry into a list holding the old value. For example, "a" pushed
                            // with "a" gives [a], and "a" pulled with "a" gives an empty
                            // collection.
                            switch (updateOperator)
                            {
                                case ParameterOperator.Set:
                                    if (existing.ValueSingle?.ToString() == value?.ToString())
                                    {
                                        return existing;
                                    }
                                    existing.ValueSingle = value;
                                    existing.IsJSON = false;
                                    break;
                                case ParameterOperator.PushToArray:
                                    if (existing.ValueSingle != null)
                                    {
                                        existing.ValueCollection = new List<string>() { existing.Value.ToString() };
                                    }
                                    else
                                    {
                                        existing.ValueCollection = new List<string>();
                                    }
                                    existing.ValueSingle = null;
                                    existing.IsCollection = true;
                                    existing.IsJSON = false;
                                    if (value != null)
                                    {
                                        string strVal = value.ToString();
                                        if (!existing.ValueCollection.Contains(strVal))
                                        {
                                            existing.ValueCollection.Add(strVal);
                                        }
                                    }
                                    break;
                                case ParameterOperator.PullFromArray:
                                    if (existing.ValueSingle != null)
                                    {
                                        existing.ValueCollection = new List<string>() { existing.Value.ToString() };
                                    }
                                    else
                                    {
                                        existing.ValueCollection = new List<string>();
                                    }
                                    existing.ValueSingle = null;
                                    existing.IsJSON = false;
                                    existing.IsCollection = true;
                                    if (value != null)
                                    {
                                        existing.ValueCollection.Remove(value.ToString());
                                    }
                                    break;
                            }
                        }
                    }
                    // The date and load flag are refreshed only on the paths that reach here;
                    // every no-change path returns earlier.
                    existing.Updated = DateTime.Now;
                    existing.IsLoadEnabled = isLoadEnabled;
                }

                return existing;
            }
            catch (Exception ex)
            {
                // Logged with the name and operator. The null result looks the same to callers as
                // the null from Delete.
                TraceLogHelper.SendTraceError(ex, $"Error updating parameter value {parameterName} ({updateOperator.ToString()})");
                return null;
            }
        }

        /// <summary>
        /// Works on the entry found by ID. An empty-GUID parameterID never finds one, so each such
        /// call appends a new entry. The name is used only when creating; an existing entry keeps
        /// its name. updateDate applies only when an existing value changes, and new entries are
        /// stamped with now.
        /// </summary>
        public WebParameter SetValue(string parameterID, string parameterName, object value, bool isLoadEnabled = true, bool alwaysUpdateDate = false, DateTime? updateDate = null)
        {
            var existing = GetParameterOnID(parameterID);
            if (existing == null)
            {
                if (value is IEnumerable<string> cols)
                {
                    existing = new WebParameter
                    {
                        ParameterID = parameterID,
                        ParameterName = parameterName,
                        ValueCollection = new List<string>(cols),
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled,
                        IsCollection = true,
                    };
                }
                else if (value is JObject obj)
                {
                    existing = new WebParameter
                    {
                        ParameterID = parameterID,
                        ParameterName = parameterName,
                        ValueJSON = obj,
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled,
                        IsJSON = true
                    };
                }
                else
                {
                    existing = new WebParameter
                    {
                        ParameterID = parameterID,
                        ParameterName = parameterName,
                        ValueSingle = value,
                        Updated = DateTime.Now,
                        IsLoadEnabled = isLoadEnabled,
                        IsCollection = false,
                    };
                }
                Values.Add(existing);
            }
            else
            {
                // Change detection compares string forms, so the existing 5 and a new "5" count as
                // unchanged. If neither side holds a value, or the values compare equal,
                // alwaysUpdateDate alone decides whether Updated moves to now.
                if (existing.Value != null || value != null)
                {
                    if (existing.Value == null || value == null || existing.Value.ToString() != value.ToString())
                    {
                        if (value is IEnumerable<string> cols)
                        {
                            existing.ValueSingle = null;
                            existing.ValueCollection = new List<string>(cols);
                            existing.IsCollection = true;
                            existing.IsJSON = false;
                            existing.ValueJSON = null;
                        }
                        else if (value is JObject obj)
                        {
                            existing.ValueSingle = null;
                            existing.ValueCollection = null;
                            existing.IsCollection = false;
                            existing.IsJSON = true;
                            existing.ValueJSON = obj;
                        }
                        else
                        {
                            existing.ValueSingle = value;
                            existing.ValueCollection = null;
                            existing.IsCollection = false;
                            existing.IsJSON = false;
                            existing.ValueJSON = null;
                        }
                        if (updateDate != null)
                        {
                            existing.Updated = updateDate.Value;
                        }
                        else
                        {
                            existing.Updated = DateTime.Now;
                        }
                        existing.IsLoadEnabled = isLoadEnabled;
                    }
                    else if (alwaysUpdateDate)
                    {
                        existing.Updated = DateTime.Now;
                    }
                }
                else if (alwaysUpdateDate)
                {
                    existing.Updated = DateTime.Now;
                }
            }

            return existing;
        }

        /// <summary>
        /// Ignores a null key or one with a blank name or value, returning null. Names match
        /// without regard to case. A new key is stored as a fresh VisitorKey holding only its name
        /// and value, with the name's casing as given. An existing key's value is overwritten
        /// unless onlyIfNew is set, and the stored key is returned in either case.
        /// </summary>
        public VisitorKey SetKey(VisitorKey newKey, bool onlyIfNew = false)
        {
            if (newKey == null || string.IsNullOrWhiteSpace(newKey.KeyName) || string.IsNullOrWhiteSpace(newKey.KeyValue))
            {
                return null;
            }
            if (Keys == null)
            {
                Keys = new List<VisitorKey>();
            }
            var key = Keys.Where(pm => newKey.KeyName.Equals(pm.KeyName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (key == null)
            {
                key = new VisitorKey
                {
                    KeyName = newKey.KeyName,
                    KeyValue = newKey.KeyValue
                };
                Keys.Add(key);
            }
            else
            {
                if (!onlyIfNew)
                    key.KeyValue = newKey.KeyValue;
            }
            return key;
        }

        /// <summary>
        /// Spaces are stripped from both names and case is ignored, so "Total Spend" matches
        /// "totalspend"; the first match wins and a null name gives null.
        /// </summary>
        public DatabaseValue GetDatabaseValue(string fieldName)
        {
            if (fieldName == null)
            {
                return null;
            }
            fieldName = fieldName.Replace(" ", "");
            return DatabaseValues.Where(dbVal => dbVal.AttributeName != null && fieldName.Equals(dbVal.AttributeName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Each lookup entry with a non-null key is converted by VisitorRegistrationHelper and
        /// replaces any attribute whose name matches ignoring spaces and case. The replacement goes
        /// to the end of the list. Unlike the merge there is no date check, so the lookup result
        /// always wins, and entries whose conversion returns null are skipped.
        /// </summary>
        public void UpdateDatabaseValues(CALLookupResult lookupResult)
        {
            foreach (var kv in lookupResult.Result)
            {
                string fieldName = kv.Key;
                if (fieldName != null)
                {
                    fieldName = fieldName.Replace(" ", "");
                    var dbVal = VisitorRegistrationHelper.ConvertToDatabaseValue(lookupResult, kv);
                    if (dbVal != null)
                    {
                        // Inside the lambda, dbVal names each existing item in the list, not the
                        // converted value from the line above.
                        var existing = DatabaseValues.Where(dbVal => dbVal.AttributeName != null && fieldName.Equals(dbVal.AttributeName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (existing == null)
                        {
                            DatabaseValues.Add(dbVal);
                        }
                        else
                        {
                            DatabaseValues.Remove(existing);
                            DatabaseValues.Add(dbVal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one score per PublishID, compared with exact case here, unlike the
        /// case-insensitive match in MergeAsync. Returns true when a score is added or changed, and
        /// false when it is unchanged or when any exception occurs, which is swallowed without
        /// logging. double.Equals treats NaN as equal to NaN, so storing NaN twice reports no
        /// change.
        /// </summary>
        public bool AddScore(DecisionScorecard scorecard, double score)
        {
            try
            {
                if (Scores == null)
                {
                    Scores = new List<ScorecardScore>();
                }
                var existing = Scores.Where(scr => scr.PublishID == scorecard.PublishID).FirstOrDefault();
                if (existing == null)
                {
                    Scores.Add(new ScorecardScore
                    {
                        PublishID = scorecard.PublishID,
                        Idenitifer = scorecard.DatabaseIdentifier,
                        Score = score,
                        Updated = DateTime.Now
                    });
                    return true;
                }
                else
                {
                    if (!existing.Score.Equals(score))
                    {
                        existing.Score = score;
                        existing.Updated = DateTime.Now;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Serializable implementation

        public override string TypeName => "Visitor";

        /// <summary>
        /// Writes version 1 and then each field. Parameters flagged IgnoreForCache are left out,
        /// and History is inlined unless it is cached separately. Each collection uses its own
        /// helper form (object, single-property or array), and Deserialize must read it back with
        /// the matching getter. Any exception is logged and swallowed, leaving elem or json partly
        /// filled.
        /// </summary>
        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                // The value 1 is what makes Deserialize read Values, DBVals and Keys in object
                // form rather than as arrays.
                SerializorHelper.AddPropertyInt(elem, json, "v", 1, mode);
                SerializorHelper.AddPropertyDate(elem, json, "lastActivity", LastActivity, mode);
                SerializorHelper.AddPropertyDate(elem, json, "lastSavedDateUTC", LastSavedDateUTC, mode);
                SerializorHelper.AddPropertyBool(elem, json, "isMasterProfile", IsMasterProfile, mode);
                SerializorHelper.AddPropertyString(elem, json, "MasterKey", MasterKey, mode);
                SerializorHelper.AddPropertyDate(elem, json, "lTransfer", LastDataTransferDate, mode);
                SerializorHelper.AddObject(elem, json, Values.Where(v => !v.IgnoreForCache), "Value", "Values", mode);
                SerializorHelper.AddObject(elem, json, DatabaseValues, "DBVal", "DBVals", mode);
                SerializorHelper.AddChild(elem, json, CurrentLocation, "Location", mode);
                SerializorHelper.AddArray(elem, json, Scores, "Score", "Scores", mode);
                SerializorHelper.AddChild(elem, json, Session, "Session", mode);
                SerializorHelper.AddObjectSingleProperty(elem, json, Keys, "Key", "Keys", mode);
                SerializorHelper.AddArray(elem, json, LoadRequests, "LoadReq", "LoadReqs", mode);
                SerializorHelper.AddArray(elem, json, MergeHistory, "Merge", "Merge", mode);
                SerializorHelper.AddPropertyBool(elem, json, "isHistoryCached", IsHistoryCachedSeperately, mode);
                SerializorHelper.AddObject(elem, json, QueueTriggers, "Listener", "Listeners", mode);
                SerializorHelper.AddArray(elem, json, Devices, "Device", "Devices", mode);
                if (!IsHistoryCachedSeperately && History != null)
                {
                    History.Serialize(elem, json, mode);
                }

            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error serializing Visitor Profile");
            }
        }

        /// <summary>
        /// The version argument is overwritten by the stored "v", which is 0 when absent, and that
        /// value is passed to every nested getter. Missing dates default to now, and
        /// LastSavedDateUTC defaults to null. Exceptions are logged and swallowed, so fields
        /// assigned before the failure keep their new values.
        /// </summary>
        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                version = (int)SerializorHelper.GetPropertyInt(elem, json, "v", 0, mode);
                LastActivity = SerializorHelper.GetPropertyDate(elem, json, "lastActivity", DateTime.Now, mode).Value;
                LastSavedDateUTC = SerializorHelper.GetPropertyDate(elem, json, "lastSavedDateUTC", null, mode);
                IsMasterProfile = SerializorHelper.GetPropertyBool(elem, json, "isMasterProfile", false, mode);
                MasterKey = SerializorHelper.GetPropertyString(elem, json, "MasterKey", mode);
                LastDataTransferDate = SerializorHelper.GetPropertyDate(elem, json, "lTransfer", DateTime.Now, mode).Value;
                // Version 0 data held these three collections as arrays; from version 1 they are
                // stored in object form, mirroring Serialize.
                if (version >= 1)
                {
                    Values = SerializorHelper.GetObject<WebParameter>(elem, json, "Value", "Values", mode, version);
                    DatabaseValues = SerializorHelper.GetObject<DatabaseValue>(elem, json, "DBVal", "DBVals", mode, version);
                    Keys = SerializorHelper.GetObjectSingleProperty<VisitorKey>(elem, json, "Key", "Keys", mode, version);
                }
                else
                {
                    Values = SerializorHelper.GetArray<WebParameter>(elem, json, "Value", "Values", mode, version);
                    DatabaseValues = SerializorHelper.GetArray<DatabaseValue>(elem, json, "DBVal", "DBVals", mode, version);
                    Keys = SerializorHelper.GetArray<VisitorKey>(elem, json, "Key", "Keys", mode, version);
                }
                CurrentLocation = SerializorHelper.GetChild<WebGeolocation>(elem, json, "Location", mode, version);
                Scores = SerializorHelper.GetArray<ScorecardScore>(elem, json, "Score", "Scores", mode, version);
                Session = SerializorHelper.GetChild<Session>(elem, json, "Session", mode, version);
                LoadRequests = SerializorHelper.GetArray<BackgroundAttributeLoadRequest>(elem, json, "LoadReq", "LoadReqs", mode, version);
                QueueTriggers = SerializorHelper.GetObject<QueueListenerEventTriggers>(elem, json, "Listener", "Listeners", mode, version);
                MergeHistory = SerializorHelper.GetArray<MergeHistory>(elem, json, "Merge", "Merge", mode, version);
                Devices = SerializorHelper.GetArray<Device>(elem, json, "Device", "Devices", mode, version);
                IsHistoryCachedSeperately = SerializorHelper.GetPropertyBool(elem, json, "isHistoryCached", false, mode);
                // A fresh history is read in only when it was inlined; otherwise History keeps its
                // earlier object for loading elsewhere.
                if (!IsHistoryCachedSeperately)
                {
                    History = new WebVisitorHistory();
                    History.Deserialize(elem, json, mode, version);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error deserializing VisitorKey");
            }
        }

        /// <summary>
        /// Produces the same content as Serialize in JSON mode, with no XElement.
        /// </summary>
        public JObject GetJSON()
        {
            var json = new JObject();
            Serialize(null, json, SerializorMode.JSON);
            return json;
        }

        /// <summary>
        /// Builds a separate XML view by hand rather than through SerializorHelper. It covers every
        /// parameter, IgnoreForCache ones included, along with history pages, offers and messages,
        /// database values and location. History and its Pages and Offers must be non-null here,
        /// while Messages may be null.
        /// </summary>
        public XElement GetXML()
        {
            try
            {
                var card = new XElement("Visitor");
                card.SetAttributeValue("lastActivity", LastActivity.ToString("o"));
                if (LastSavedDateUTC != null)
                    card.SetAttributeValue("lastSavedDateUTC", LastSavedDateUTC.Value.ToString("o"));
                card.SetAttributeValue("isMasterProfile", IsMasterProfile.ToString());
                card.SetAttributeValue("MasterKey", MasterKey);
                foreach (var pm in Values)
                {
                    var val = new XElement("Value");
                    val.SetAttributeValue("i", pm.ParameterID);
                    val.SetAttributeValue("n", pm.ParameterName);
                    // A null value is written as the literal text "null", which looks the same as
                    // the string "null".
                    if (pm.Value == null)
                    {
                        val.SetAttributeValue("v", "null");
                    }
                    else
                    {
                        val.SetAttributeValue("v", pm.Value.ToString());
                    }
                    card.Add(val);
                }

                foreach (var page in History.Pages)
                {
                    var xpage = new XElement("Page");
                    xpage.SetAttributeValue("name", page.PageName);
                    xpage.SetAttributeValue("pubid", page.PublishedInstanceID.ToString());
                    xpage.SetAttributeValue("noVisits", page.NumberOfVisits.ToString());
                    // Written with its plain ToString, not the "o" round-trip format used for
                    // lastActivity.
                    xpage.SetAttributeValue("lastVisit", page.DateLastVisited.ToString());
                    if (page.DynamicContentLookup != null)
                    {
                        foreach (var dyn in page.DynamicContentLookup)
                        {
                            var xdyn = new XElement("dynamic");
                            xdyn.SetAttributeValue("id", dyn.PublishID);
                            xdyn.SetAttributeValue("ix", dyn.Index);
                            xdyn.SetAttributeValue("hid", dyn.HistoryID);
                            xpage.Add(xdyn);
                        }
                    }
                    card.Add(xpage);
                }
                foreach (var offer in History.Offers)
                {
                    var xoffer = new XElement("Offer");
                    xoffer.SetAttributeValue("exID", offer.ChannelExecutionID);
                    foreach (var pm in offer.Values)
                    {
                        var val = new XElement("Value");
                        val.SetAttributeValue("i", pm.ParameterID);
                        val.SetAttributeValue("n", pm.ParameterName);
                        if (pm.Value == null)
                        {
                            val.SetAttributeValue("v", "null");
                        }
                        else
                        {
                            val.SetAttributeValue("v", pm.Value.ToString());
                        }
                        xoffer.Add(val);
                    }
                    card.Add(xoffer);
                }
                foreach (var val in DatabaseValues)
                {
                    card.Add(val.GetXML());
                }
                // The Location element is always added, and it stays empty when there is no
                // current location.
                var loc = new XElement("Location");
                if (CurrentLocation != null)
                {
                    loc.SetAttributeValue("lat", CurrentLocation.Latitude);
                    loc.SetAttributeValue("lon", CurrentLocation.Longitude);
                    loc.SetAttributeValue("upd", CurrentLocation.CoordinatesUpdated);
                    loc.SetAttributeValue("country", CurrentLocation.Country);
                    // AdminDistrict2 is written as locality1 and AdminDistrict1 as locality2.
                    // Distances must be non-null once a location exists.
                    loc.SetAttributeValue("locality1", CurrentLocation.AdminDistrict2);
                    loc.SetAttributeValue("locality2", CurrentLocation.AdminDistrict1);
                    loc.SetAttributeValue("locality3", CurrentLocation.Locality);
                    loc.SetAttributeValue("postal", CurrentLocation.PostalCode);
                    foreach (var dist in CurrentLocation.Distances)
                    {
                        var xdist = new XElement("dist");
                        xdist.SetAttributeValue("loc", dist.Search);
                        xdist.SetAttributeValue("min", dist.Minutes.ToString());
                        // Miles and kilometres are written only when they hold a value, while
                        // minutes are always written.
                        if (dist.Miles.HasValue)
                        {
                            xdist.SetAttributeValue("mil", dist.Miles.Value);
                        }
                        if (dist.Kilometers.HasValue)
                        {
                            xdist.SetAttributeValue("kil", dist.Kilometers.Value);
                        }
                        loc.Add(xdist);
                    }
                }
                card.Add(loc);
                if (History.Messages != null)
                {
                    foreach (var msg in History.Messages)
                    {
                        var xmsg = new XElement("Message");
                        xmsg.SetAttributeValue("listName", msg.MessageListName);
                        xmsg.SetAttributeValue("listMasterID", msg.MessageListMasterID);
                        xmsg.SetAttributeValue("listInstanceID", msg.MessageListInstanceID);
                        xmsg.SetAttributeValue("staticID", msg.MessageStaticID);
                        xmsg.SetAttributeValue("slotName", msg.SlotName);
                        xmsg.SetAttributeValue("messageID", msg.MessageID);
                        xmsg.SetAttributeValue("messageName", msg.MessageName);
                        xmsg.SetAttributeValue("served", msg.LastServed);
                        card.Add(xmsg);
                    }
                }

                return card;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

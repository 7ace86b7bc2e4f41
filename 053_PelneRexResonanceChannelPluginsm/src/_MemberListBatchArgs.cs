/*
 * Base class for batch arguments that records, for each batch, the smallest and largest
 * RPContactID among the batch's cached contacts. UpdateCache appends that range, with the batch
 * number, to a cpd array in a JSON cache entry named by ExecutionCacheKey, and returns a log
 * message naming the range. ProcessedNortaliaContactIds carries the range between the two steps.
 * MemberListBatchArgs is a concrete subclass that switches TrackLastRPContactID on.
 */
using PelneRex.Shared;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public abstract class BatchArgsBase : IBatchArgs
    {
        /// <summary>
        /// Static, so one lock serializes the cache update across every instance of BatchArgsBase
        /// and of its subclasses.
        /// </summary>
        private static readonly object Locker = new();

        /// <summary>
        /// Contacts without an RPContactID key are skipped. A value that is not a whole number
        /// makes long.Parse throw, and a null CachedContacts throws in the loop; both end in
        /// UpdateCache's catch, which logs and rethrows. When no IDs are found the result is null.
        /// </summary>
        private ProcessedNortaliaContactIds GetRpContactIds()
        {
            var rpContactIds = new List<long>();
            foreach (var r in CachedContacts)
            {
                if (r.ContainsKey("RPContactID"))
                {
                    rpContactIds.Add(long.Parse(r["RPContactID"].ToString()));
                }
            }
            rpContactIds.Sort();

            if (rpContactIds.Count == 0)
            {
                return null;
            }

            // For IDs 17, 5 and 9 this gives a minimum of 5 and a maximum of 17.
            return new ProcessedNortaliaContactIds
            {
                MinNortaliaContactId = rpContactIds.Min(),
                MaxNortaliaContactId = rpContactIds.Max()
            };
        }

        public List<Dictionary<string, object>> CachedContacts { get; set; }

        public System.Exception Error { get; set; }

        public bool IsCompleted { get; set; }

        public int Batch { get; set; }

        public string ExecutionCacheKey { get; set; }

        public virtual bool TrackLastRPContactID { get; set; }

        /// <summary>
        /// Does nothing, and leaves logMessage null, when the key is blank or no contact has an
        /// RPContactID.
        /// </summary>
        public virtual void UpdateCache(out string logMessage)
        {
            logMessage = null;
            try
            {
                if (string.IsNullOrWhiteSpace(ExecutionCacheKey))
                {
                    return;
                }

                var processedNortaliaContactIds = GetRpContactIds();

                if (processedNortaliaContactIds == null)
                {
                    return;
                }

                lock (Locker)
                {
                    //First try readig from cache
                    AppSettingsConfig.InternalCacheService.TryGetValue(ExecutionCacheKey, out string responseText, true);

                    Newtonsoft.Json.Linq.JObject jsonObject = null;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(responseText))
                        {
                            jsonObject = Newtonsoft.Json.Linq.JObject.Parse(responseText);
                        }
                    }
                    catch (System.Exception)
                    {
                    }

                    // A missing or unparseable entry starts a new object whose cpd array holds
                    // just this batch's record.
                    if (jsonObject == null)
                    {
                        jsonObject = new Newtonsoft.Json.Linq.JObject
                        {
                            ["cpd"] = new Newtonsoft.Json.Linq.JArray(
                                new Newtonsoft.Json.Linq.JObject
                                {
                                    ["mst"] = processedNortaliaContactIds.MinNortaliaContactId,
                                    ["lst"] = processedNortaliaContactIds.MaxNortaliaContactId,
                                    ["bt"] = Batch,
                                }
                            )
                        };
                    }
                    else
                    {
                        Newtonsoft.Json.Linq.JArray activityIdsCsvs;
                        // Other keys in an existing entry are kept; a cpd value that is not an
                        // array is replaced by a new array, which drops whatever it held.
                        if (jsonObject.ContainsKey("cpd") && jsonObject["cpd"] is Newtonsoft.Json.Linq.JArray existingJArray)
                        {
                            activityIdsCsvs = existingJArray;
                        }
                        else
                        {
                            activityIdsCsvs = new Newtonsoft.Json.Linq.JArray();
                        }
                        var newJson = new Newtonsoft.Json.Linq.JObject
                        {
                            ["mst"] = processedNortaliaContactIds.MinNortaliaContactId,
                            ["lst"] = processedNortaliaContactIds.MaxNortaliaContactId,
                            ["bt"] = Batch,
                        };
                        // Records build up in call order, so batch 3 with IDs 5 to 17 adds
                        // {mst:5,lst:17,bt:3} and the log message reads ContactIDs from 5 - 17.
                        activityIdsCsvs.Add(newJson);
                        jsonObject["cpd"] = activityIdsCsvs;
                    }

                    logMessage = $"ContactIDs from {processedNortaliaContactIds.MinNortaliaContactId} - {processedNortaliaContactIds.MaxNortaliaContactId}";

                    var responseData = jsonObject.ToString();

                    AppSettingsConfig.InternalCacheService.SetValue(ExecutionCacheKey, responseData, true, System.TimeSpan.FromDays(365));
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }


    public class ProcessedNortaliaContactIds
    {
        public long MinNortaliaContactId { get; set; }

        public long MaxNortaliaContactId { get; set; }
    }

    public class MemberListBatchArgs : BatchArgsBase
    {
        public override bool TrackLastRPContactID { get; set; } = true;
    }
}

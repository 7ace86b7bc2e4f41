/*
 * Models a published object with its instances and contexts, raising change notifications for
 * ResultsSummary and HasResultsLoaded, plus the paged search result that holds such objects.
 * GetFilteredResults builds a new result set: it selects objects by PublishID and clones each
 * object and instance with empty summaries. It then replays every daily value inside the date
 * range into three summary levels: the whole search, the object, and the instance. Result types
 * can be merged by name, so values recorded under different IDs that share a name accumulate under
 * one ID. ResetTotalCounts and AddDailyZeros walk those same three levels.
 */
using PelneRex.Shared;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Summary and contexts start non-null, but PublishedInstances stays null until it is
        /// assigned, so LatestPublishedInstance returns null on a new object.
        /// </summary>
        public PublishedObject()
        {
            ResultsSummary = new PublishedResults();
            PublishedContexts = new List<PublishedContextInfo>();
        }
        [DataMember]
        public Guid PublishID{get;set;}
        [DataMember]
        public string Name{get;set;}
        [DataMember]
        public PublishedObjectType Type{get;set;}
        [DataMember]
        public string RawType { get; set; }
        [DataMember]
        public Guid? VersionControlID{get;set;}
        [DataMember]
        public Guid ObjectID{get;set;}
        
        /// <summary>
        /// The UTC value is serialized; LastPublished converts it to local time on read and back to
        /// UTC on write.
        /// </summary>
        [DataMember(Name = "_UTCLastPublished")]
        internal DateTime _UTCLastPublished { get; set; }

        public DateTime LastPublished
        {
            get
            {
                return (_UTCLastPublished.ToLocalTime());
            }
            set
            {
                _UTCLastPublished = value.ToUniversalTime();
            }
        }

        private PublishedResults _resultsSummary;
        [DataMember]
        public PublishedResults ResultsSummary { 
            get {
                return _resultsSummary;
            } 
            set 
            {
                // Assigning the same summary again returns early, so no change notification is
                // raised for it.
                if (_resultsSummary == value) return;
                _resultsSummary = value;
                RaisePropertyChanged("ResultsSummary");
            } 
        }
        public PublishedInstance LatestPublishedInstance
        {
            get
            {
                // A null or empty list yields null. Otherwise the instance with the latest
                // PublishedDate wins, and because OrderByDescending is stable, ties go to the
                // instance that comes first in the list.
                if (PublishedInstances == null || PublishedInstances.Any() == false) return null;
                return PublishedInstances.OrderByDescending(inst => inst.PublishedDate).First();
            }
        }
        [DataMember]
        public List<PublishedInstance> PublishedInstances { get; set; }
        [DataMember]
        public List<PublishedContextInfo> PublishedContexts { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shallow copy that shares ResultsSummary and PublishedContexts with the source.
        /// RawType and PublishedInstances are not copied, so PublishedInstances is null.
        /// </summary>
        public PublishedObject Clone()
        {
            // The object initializer runs through the property setters, so ResultsSummary and
            // HasResultsLoaded do their change checks, but the new object has no subscribers yet.
            return new PublishedObject
            {
                PublishID = this.PublishID,
                Name = this.Name,
                Type = this.Type,
                VersionControlID = this.VersionControlID,
                ObjectID = this.ObjectID,
                LastPublished = this.LastPublished,
                ResultsSummary = this.ResultsSummary,
                PublishedContexts = this.PublishedContexts,
                HasResultsLoaded = this.HasResultsLoaded
            };
        }

        private bool _hasResultsLoaded;
        [DataMember]
        public bool HasResultsLoaded
        {
            get { return _hasResultsLoaded; }
            set
            {
                if (_hasResultsLoaded == value) return;
                _hasResultsLoaded = value;
                RaisePropertyChanged("HasResultsLoaded");
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // The event is raised only when at least one handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DataContract]
    public class PublishedContextInfo
    {
        [DataMember]
        public string Context { get; set; }
        [DataMember]
        public string ContextSlot { get; set; }
    }

    [DataContract]
    public class PublishedObjectSearchResults
    {
        [DataMember]
        public List<PublishedObject> Results { get; set; }
        [DataMember]
        public PublishedResults ResultsSummary { get; set; } = new PublishedResults();
        [DataMember]
        public Int32 PageNumber { get; set; }
        [DataMember]
        public Int32 TotalNumberOfPages { get; set; }

        /// <summary>
        /// Covers the overall summary, each object's summary and each top-level instance's summary;
        /// embedded instances are not visited. A null Results list or a null PublishedInstances
        /// list makes the foreach throw, and that exception is logged and rethrown.
        /// </summary>
        public void ResetTotalCounts()
        {
            try
            {
                ResultsSummary.ResetTotalCounts();
                foreach (var asset in Results)
                {
                    asset.ResultsSummary.ResetTotalCounts();
                    foreach (var instance in asset.PublishedInstances)
                    {
                        instance.ResultSummary.ResetTotalCounts();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under the "Business Error" label, then rethrows with throw; so the original
                // stack trace is kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Passes the same bounds to each summary's own AddDailyZeros, in the same three-level
        /// order that ResetTotalCounts uses.
        /// </summary>
        public void AddDailyZeros(DateTime minDate, DateTime maxDate)
        {
            try
            {
                ResultsSummary.AddDailyZeros(minDate, maxDate);
                foreach (var asset in Results)
                {
                    asset.ResultsSummary.AddDailyZeros(minDate, maxDate);
                    foreach (var instance in asset.PublishedInstances)
                    {
                        instance.ResultSummary.AddDailyZeros(minDate, maxDate);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Requires non-null publishIDs, Results and exclusionSubTypes. The returned object has
        /// PageNumber 1, TotalNumberOfPages left at 0, and summaries rebuilt only from the values
        /// that pass the filters; the source objects are not modified.
        /// </summary>
        public PublishedObjectSearchResults GetFilteredResults(List<Guid> publishIDs, DateTime? minResultRange, DateTime? maxResultRange, List<PublishedObjectType> exclusionSubTypes, List<Guid> stateFilters, Boolean mergeStatesOnName)
        {
            try
            {

                if (stateFilters == null)
                    stateFilters = new List<Guid>();

                // When no filter is given, the default becomes the IDs of the summary results
                // named Page Visit, Link Click, Form Submission or Targeted, compared
                // case-insensitively. A caller's empty list is filled in place. If none of those
                // names are present, the list stays empty and every result type passes later on.
                if (stateFilters.Any() == false)
                {
                    foreach (var result in ResultsSummary.Results)
                    {
                        if (result.Name.Equals("Page Visit", StringComparison.InvariantCultureIgnoreCase) ||
                            result.Name.Equals("Link Click", StringComparison.InvariantCultureIgnoreCase) ||
                            result.Name.Equals("Form Submission", StringComparison.InvariantCultureIgnoreCase) ||
                            result.Name.Equals("Targeted", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!stateFilters.Contains(result.ResultTypeID))
                                stateFilters.Add(result.ResultTypeID);
                        }
                    }
                }

                // Keeps the order of Results. IDs that have no matching object are ignored, and
                // repeating an ID in publishIDs does not repeat the object.
                var filteredResults = Results.Where(obj => publishIDs.Contains(obj.PublishID)).ToList();

                var resultsSummary = new PublishedResults();
                var results = new List<PublishedObject>();
                foreach (var obj in filteredResults)
                {
                    var clone = obj.Clone();
                    // The clone would otherwise share the source's summary. Replacing it keeps the
                    // replayed values out of the original, and the empty instance list replaces
                    // the null that Clone leaves.
                    clone.ResultsSummary = new PublishedResults();
                    clone.PublishedInstances = new List<PublishedInstance>();
                    foreach (var instance in obj.PublishedInstances)
                    {
                        clone.PublishedInstances
                            .Add(GetClonedInstance(clone, instance, minResultRange, maxResultRange, resultsSummary, exclusionSubTypes, false, stateFilters, mergeStatesOnName));
                    }
                    results.Add(clone);
                }
                var searchResults = new PublishedObjectSearchResults
                {
                    PageNumber = 1,
                    Results = results,
                    ResultsSummary = resultsSummary
                };
                // Runs once every summary level has been filled in, across the new result set.
                searchResults.ResetTotalCounts();

                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Recursive. Top-level instances (isEmbedded false) feed the overall, object and instance
        /// summaries. Embedded instances feed only their own instance summary, and so does any
        /// instance whose Type is in exclusionSubTypes. The same object clone and overall summary
        /// are passed down to every level.
        /// </summary>
        private PublishedInstance GetClonedInstance(PublishedObject clone, PublishedInstance instance, DateTime? minResultRange, DateTime? maxResultRange, PublishedResults topLevelResults, List<PublishedObjectType> exclusionSubTypes, Boolean isEmbedded, List<Guid> stateFilters, Boolean mergeStatesOnName)
        {
            try
            {

                var instClone = instance.Clone();
                // instance.Clone() without recursion shares ResultSummary and EmbeddedInstances
                // with the source, so both are replaced before any AddResult writes into them.
                instClone.ResultSummary = new PublishedResults();
                instClone.EmbeddedInstances = new List<PublishedInstance>();

                foreach (var res in instance.ResultSummary.Results)
                {
                    // An empty filter lets every result through; otherwise only the listed
                    // ResultTypeIDs are kept.
                    if (stateFilters.Any() == false || stateFilters.Contains(res.ResultTypeID))
                    {
                        var resultID = res.ResultTypeID;
                        // Looks for an existing non-goal result with the same Name but a different
                        // ID: first in the overall summary, then the object's, then the
                        // instance's. The first match supplies the ID. For example, if the overall
                        // summary already holds Page Visit under ID A, a Page Visit result with ID
                        // B adds its values under A. The first ID filled in for a name therefore
                        // becomes the one used.
                        if (mergeStatesOnName)
                        {
                            bool mappedResult = false;
                            if (topLevelResults != null)
                            {
                                var mappedResultObj = topLevelResults.Results.Where(exRes => exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                if (mappedResultObj != null)
                                {
                                    resultID = mappedResultObj.ResultTypeID;
                                    mappedResult = true;
                                }
                            }
                            if (!mappedResult)
                            {
                                var mappedResultObj = clone.ResultsSummary.Results.Where(exRes => exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                if (mappedResultObj != null)
                                {
                                    resultID = mappedResultObj.ResultTypeID;
                                    mappedResult = true;
                                }
                            }
                            if (!mappedResult)
                            {
                                var mappedResultObj = instClone.ResultSummary.Results.Where(exRes => exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                if (mappedResultObj != null)
                                {
                                    resultID = mappedResultObj.ResultTypeID;
                                    mappedResult = true;
                                }
                            }
                        }
                        else
                        {
                            // Without name merging, only File Export results are merged, and only
                            // with other File Export results of the same name, using the same
                            // three-level lookup order.
                            if (res.ResultCategory == "File Export")
                            {
                                bool mappedResult = false;
                                if (topLevelResults != null)
                                {
                                    var mappedResultObj = topLevelResults.Results.Where(exRes => exRes.ResultCategory == "File Export" && exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                    if (mappedResultObj != null)
                                    {
                                        resultID = mappedResultObj.ResultTypeID;
                                        mappedResult = true;
                                    }
                                }
                                if (!mappedResult)
                                {
                                    var mappedResultObj = clone.ResultsSummary.Results.Where(exRes => exRes.ResultCategory == "File Export" && exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                    if (mappedResultObj != null)
                                    {
                                        resultID = mappedResultObj.ResultTypeID;
                                        mappedResult = true;
                                    }
                                }
                                if (!mappedResult)
                                {
                                    var mappedResultObj = instClone.ResultSummary.Results.Where(exRes => exRes.ResultCategory == "File Export" && exRes.ResultTypeID != resultID && exRes.Name == res.Name && exRes.IsGoal == false && res.IsGoal == false).FirstOrDefault();
                                    if (mappedResultObj != null)
                                    {
                                        resultID = mappedResultObj.ResultTypeID;
                                        mappedResult = true;
                                    }
                                }

                            }
                        }

                        foreach (var resultDetail in res.ResultItems)
                        {
                            // The values are sorted ascending so that early dates can be skipped
                            // with continue and the loop can stop at the first date past the max.
                            // Both bounds are inclusive. For a range of the 1st to the 3rd with
                            // values on the 31st, 2nd, 4th and 5th: the 31st is skipped, the 2nd
                            // is added, and the 4th ends the loop, so the 5th is never read.
                            foreach (var detailDate in resultDetail.DailyValues.OrderBy(dRes => dRes.LastUpdateDate))
                            {
                                //Apply date filter
                                if (minResultRange != null && detailDate.LastUpdateDate < minResultRange)
                                    continue;
                                if (maxResultRange != null && detailDate.LastUpdateDate > maxResultRange)
                                    break;

                                // The fifth argument is TotalValue minus DailyValue; for a total
                                // of 10 and a daily value of 3, it is 7. The summary levels above
                                // the instance pass false for the flag before ResultCategory, and
                                // the instance level passes true.
                                if (!isEmbedded && topLevelResults != null && !exclusionSubTypes.Contains(instance.Type))
                                    topLevelResults.AddResult(resultID, resultDetail.Name, resultDetail.BreakdownName, detailDate.TotalValue, detailDate.TotalValue - detailDate.DailyValue, detailDate.LastUpdateDate, detailDate.DateID, res.PublishObjectType, res.IsGoal, false, res.ResultCategory);

                                if (!isEmbedded && !exclusionSubTypes.Contains(instance.Type))
                                    clone.ResultsSummary.AddResult(resultID, resultDetail.Name, resultDetail.BreakdownName, detailDate.TotalValue, detailDate.TotalValue - detailDate.DailyValue, detailDate.LastUpdateDate, detailDate.DateID, res.PublishObjectType, res.IsGoal, false, res.ResultCategory);

                                //Do this unconditionally for the instance
                                instClone.ResultSummary.AddResult(resultID, resultDetail.Name, resultDetail.BreakdownName, detailDate.TotalValue, detailDate.TotalValue - detailDate.DailyValue, detailDate.LastUpdateDate, detailDate.DateID, res.PublishObjectType, res.IsGoal, true, res.ResultCategory);
                            }
                        }
                    }
                }

                // Embedded instances recurse with isEmbedded set to true, which keeps their values
                // out of the object and overall summaries. This loop throws if EmbeddedInstances
                // is null.
                foreach (var embeddedInst in instance.EmbeddedInstances)
                {
                    instClone.EmbeddedInstances.Add(GetClonedInstance(clone, embeddedInst, minResultRange, maxResultRange, topLevelResults, exclusionSubTypes, true, stateFilters, mergeStatesOnName));
                }

                return instClone;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// An incoming object is added only when its PublishID is not already present. Because each
        /// check sees the objects added earlier in the loop, duplicates within the incoming results
        /// are skipped as well. The whole list is then re-sorted by latest instance date, newest
        /// first; an object whose LatestPublishedInstance is null makes that sort throw.
        /// </summary>
        public void AppendResults(PublishedObjectSearchResults results)
        {
            foreach (var item in results.Results)
            {
                if (!Results.Where(r => r.PublishID == item.PublishID).Any())
                    this.Results.Add(item);
            }

            Results = Results.OrderByDescending(r => r.LatestPublishedInstance.PublishedDate).ToList();
        }
    }
}

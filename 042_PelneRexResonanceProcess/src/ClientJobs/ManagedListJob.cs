/*
 * Refreshes the managed lists named by ListIDs and counts how many were handled. Lists are looked
 * up in the ManagedLists collection of the operation database. Each list's values are either read
 * from its database and stored as XML in its ValueListCache row, or rebuilt from that cached XML
 * when a cache exists and no refresh was asked for. A failed database read is recorded on the
 * cache row and the list rather than ending the job.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Refreshes managed lists: each list's values are read from its database (when asked to, or
    /// when no values are cached) and kept in the value list cache, else taken from that cache.
    /// </summary>
    public class ManagedListJob : ClientJobBase
    {
        public List<Guid> ListIDs { get; set; } = new List<Guid>();

        public bool RefreshFromDatabase { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var results = new ManagedListJobResultsCollection();
                var opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
                var lists = CollectionPersistence.GetObjectCollection<ManagedLists>(opsConnection);

                using var context = ContextHelper.GetClientOpsContext(opsConnection);
                foreach (var listID in ListIDs)
                {
                    // IDs with no matching list are skipped and add no result, so the count can be
                    // lower than ListIDs.Count.
                    var list = lists.GetObject(listID);
                    if (list == null)
                    {
                        continue;
                    }

                    var cache = context.ValueListCaches.FirstOrDefault(c => c.ListID == listID);
                    // A missing cache row, or one with null Results, forces a database read even
                    // when RefreshFromDatabase is false.
                    if (RefreshFromDatabase || cache?.Results == null)
                    {
                        if (cache == null)
                        {
                            cache = new ValueListCache { ListID = listID };
                            context.ValueListCaches.Add(cache);
                        }
                        cache.ListName = list.Name;
                        cache.ListCreator = userName;
                        cache.ResultsDate = DateTime.Now;
                        try
                        {
                            var latest = list.GetLatestList(connectionDetails);
                            // Each item's XML becomes a child of one Items element; the cached
                            // branch below reads these children back.
                            cache.Results = new XElement("Items", latest.Select(i => i.GetXML())).ToString();
                            cache.ErrorMessage = null;
                            list.LoadStatus = ListState.Loaded;
                        }
                        catch (Exception ex)
                        {
                            // Results keeps its earlier value here; only the error and load status
                            // change, and the row is still saved.
                            cache.ErrorMessage = ex.Message;
                            list.LoadStatus = ListState.ErrorOnLoad;
                            list.LoadErrorMessage = ex.Message;
                        }
                        context.SaveChanges();
                    }
                    else
                    {
                        var cached = XElement.Parse(cache.Results).Elements()
                            .Select(e => Deserializor.Deserialize(e) as ListItem)
                            .Where(i => i != null)
                            .ToList();
                        list.SetLatestList(cached);
                        list.LoadStatus = ListState.Loaded;
                    }

                    results.LatestListResults.Add(new ManagedListJobResult());
                }

                // For example, three IDs of which one is unknown give "Lists refreshed: 2".
                LastStatusMessage = string.Format("Lists refreshed: {0}", results.LatestListResults.Count);
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }
    }
}

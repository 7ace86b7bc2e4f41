/*
 * Keeps the cached values of database-backed managed lists in step with the lists defined in
 * operation storage. It collects the IDs of database lists whose value cache is enabled and
 * deletes cache rows for every other list. It then runs a ManagedListJob as the system user to
 * reload the remaining lists from the client's database.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using Task = PelneRex.Shared.DataModels.Cluster.Task;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DatabaseListCacheTask : TaskProcessorBase
    {
        public override void PerformTask(
            Guid? clientID,
            Task task,
            ConnectionStrings connectionStrings)
        {
            try
            {
                var lists = CollectionPersistence.GetObjectCollection<ManagedLists>(
                    connectionStrings.OperationDatabase);

                // Only ListDatabase entries with DisableValueCache off count; lists of other
                // kinds, or with caching disabled, lose their cache rows below.
                var dbLists = lists
                    .Where(l => l is ListDatabase adb && !adb.DisableValueCache)
                    .Select(l => l.ID)
                    .ToList();

                using (var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // clear up old caches that no longer exist
                    try
                    {
                        // Deletes directly in the database; with an empty ID list every cache row
                        // is removed. A failure here is logged, and the refresh still proceeds.
                        context.ValueListCaches
                            .Where(l => !dbLists.Contains(l.ListID))
                            .ExecuteDelete();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.LogException("Error removing expired cached database value lists", ex);
                    }
                }

                // in the case there are no db lists then abort
                if (dbLists.Count == 0)
                {
                    // Nothing is left to refresh, and the delete above has already cleared all
                    // caches.
                    return;
                }

                var db = DatabaseMapping.DatabaseAdapterFactory
                    .CreateDatabaseConnectionDetails(connectionStrings.ClientID);

                // run process to refresh the values
                // of the cached db lists
                var sysUser = "System";
                // RefreshFromDatabase asks the job to reload values for exactly the IDs kept
                // above, against the database resolved for this client.
                var managedlistJob = new ManagedListJob
                {
                    ListIDs = dbLists,
                    DatabaseID = db.DatabaseID,
                    RefreshFromDatabase = true
                };
                managedlistJob.Execute(db, sysUser, 0);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }
    }
}

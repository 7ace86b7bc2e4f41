/*
 * Looks up a single web analytics adaptor or FTP location by ID in the operation database and runs
 * that item's own connectivity test. Any failure to find or test the item is returned as an
 * unsuccessful DatabaseTestJobResult rather than thrown. Otherwise the result carries the tester's
 * overall verdict plus one line for each check that did not succeed.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.ClientJobs.Administration
{
    /// <summary>
    /// Loads the item that ConnectivityTestDefinition names from its collection in the operation database and
    /// runs its own connectivity tester (IChannelConnection); the result is a DatabaseTestJobResult: success when
    /// the tester's overall result is Success, else the failed checks' messages.
    /// </summary>
    public class ConnectivityTestJob : ClientJobBase
    {
        /// <summary>
        /// Matched against the ID of each item in the collection that ObjectType selects.
        /// </summary>
        public Guid ObjectID { get; set; }

        public CollectionType ObjectType { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                string operationDatabase = connectionDetails.ConnectionStrings.OperationDatabase;
                // Only WebAdapters and FTPLocations are searched; any other type, or an ID with no
                // match, leaves item null.
                object item = ObjectType switch
                {
                    CollectionType.WebAdapters => CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(operationDatabase, false)
                        .FirstOrDefault(adaptor => adaptor.ID == ObjectID),
                    CollectionType.FTPLocations => CollectionPersistence.GetObjectCollection<FTPLocations>(operationDatabase, false)
                        .FirstOrDefault(location => location.ID == ObjectID),
                    _ => null
                };

                // A null item also fails this pattern, so the message below uses the null check to
                // tell "not found" apart from "no test".
                if (item is not IChannelConnection connection || !connection.IsConnectivityTestSupported)
                {
                    return new DatabaseTestJobResult()
                    {
                        ConnectionSuccess = false,
                        ErrorMessage = item == null
                            ? $"No {ObjectType} item with ID {ObjectID} was found."
                            : $"The {ObjectType} item {ObjectID} has no connectivity test."
                    };
                }

                // The connection strings are passed on whole, so the tester can reach any of the
                // configured databases.
                List<ConnectivityTestItem> checks = connection.GetConnectivityTester().PerformConnectivityTest(connectionDetails.ConnectionStrings, out eConnectivityResult overallResult);
                // ConnectionSuccess follows only the overall result, so it can be true while
                // ErrorMessage still lists failed checks; e.g. one failed check named Ping with
                // message timeout gives "Ping: timeout".
                return new DatabaseTestJobResult()
                {
                    ConnectionSuccess = overallResult == eConnectivityResult.Success,
                    ErrorMessage = string.Join(Environment.NewLine, (checks ?? new List<ConnectivityTestItem>())
                        .Where(check => check.Result != eConnectivityResult.Success)
                        .Select(check => $"{check.Name}: {check.Message}"))
                };
            }
            catch (Exception e)
            {
                // Logged and then rethrown with the original stack, so the caller still sees the
                // failure.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}

/*
 * Copies a set of storage items, together with the files they depend on, from the current client
 * to each chosen destination client, and gathers the outcome for each destination. Execute first
 * opens one client-access context to read the source client's name and the destination client
 * rows, and closes it before any copying starts. It then calls
 * FileImportExportHelper.CopyFilesWithDependencies once per destination, with the same item IDs
 * and conflict settings each time. Each outcome is added to a StorageItemExternalCopyJobResults,
 * and a one-line summary per destination is collected into LastStatusMessage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class StorageItemExternalCopyJob : ClientJobBase
    {
        /// <summary>
        /// IDs of the source storage items; the same list is passed to the copy helper for every
        /// destination, and its count is compared against each result count.
        /// </summary>
        public List<Guid> StorageItemIDs { get; set; }

        /// <summary>
        /// Only IDs that match a client row are acted on; unknown IDs are dropped by the query
        /// without any message.
        /// </summary>
        public List<Guid> DestinationClientIDs { get; set; } = new List<Guid>();

        public ModifiedFileExistsBehavior ModifiedFileExistsBehavior { get; set; }

        public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior { get; set; }

        /// <summary>
        /// Returns a StorageItemExternalCopyJobResults with one entry per destination whose copy
        /// call did not throw, and sets LastStatusMessage to one line per such destination.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var results = new StorageItemExternalCopyJobResults();
                var helper = new FileImportExportHelper(connectionDetails.ConnectionStrings.OperationDatabase, connectionDetails.ConnectionStrings.AuditDatabase);

                // Stays empty if the current client's row is not found; the copy still runs with
                // an empty source name.
                string sourceClientName = string.Empty;
                List<NortaliaClients> destinationClients = null;
                using (var context = global::PelneRex.Shared.DataModels.ContextHelper.GetPulseContext(connectionDetails.ConnectionStrings.ClientAccess))
                {
                    var sourceClient = context.NortaliaClients.FirstOrDefault(client => client.ClientID == connectionDetails.ClientID);
                    if (sourceClient != null)
                    {
                        sourceClientName = sourceClient.Name;
                    }

                    // The list is materialised before the context is disposed, because the loop
                    // below runs after the using block has closed the connection.
                    destinationClients = context.NortaliaClients.Where(client => this.DestinationClientIDs.Contains(client.ClientID)).ToList();
                }
                var statusMessage = new StringBuilder(128);
                // Destinations are handled one at a time in query order, so an earlier copy's work
                // stays in place if a later one fails.
                foreach (var destinationClient in destinationClients)
                {
                    try
                    {
                        var importResults = new ClientFileImportResults
                        {
                            ClientID = destinationClient.ClientID,
                            Name = destinationClient.Name,
                            FileImportResults = helper.CopyFilesWithDependencies(
                            this.StorageItemIDs,
                            destinationClient.ClientID,
                            userName,
                            this.ModifiedFileExistsBehavior,
                            this.PreviousVersionFileExistsBehavior,
                            sourceClientName,
                            new PelneRex.Resonance.Process.Helpers.FileImportExportActionHander()),
                        };
                        // The result is added before the summary text is built, so a failure while
                        // formatting would still leave this destination's results in place.
                        results.Results.Add(
                            importResults
                        );
                        // A result count equal to the requested count means no extra dependent
                        // files were pulled in. For example, 4 IDs returning 6 results takes the
                        // "including dependent files" wording.
                        if (importResults.FileImportResults.Count == this.StorageItemIDs.Count)
                        {
                            // Only results that succeeded and were not already present count as
                            // copied. For example, 5 results with 1 failure and 1 already existing
                            // give "Copied 3 out of 5".
                            statusMessage.AppendLine($"Copied {importResults.FileImportResults.Where(res => res.Success && !res.AlreadyExists).Count()} out of {importResults.FileImportResults.Count} file(s) to client '{destinationClient.Name}'");
                        }
                        else
                        {
                            statusMessage.AppendLine($"Copied {importResults.FileImportResults.Where(res => res.Success && !res.AlreadyExists).Count()} out of {importResults.FileImportResults.Count} file(s) (including dependent files) to client '{destinationClient.Name}'");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing destination is logged and skipped: it gets no results entry
                        // and no summary line, and the loop goes on to the next client.
                        LoggerHelper.Log($"Error encountered copying file to to client {destinationClient.Name}", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                this.LastStatusMessage = statusMessage.ToString();
                return results;
            }
            catch (Exception e)
            {
                // Errors outside the per-destination loop, such as failing to read the clients,
                // are logged and then rethrown to the caller.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }

        }
    }
}

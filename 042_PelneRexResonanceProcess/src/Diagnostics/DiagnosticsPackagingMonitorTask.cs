/*
 * Periodic task that packages a finished diagnostics session. It picks the latest inactive history
 * row with no data file and fewer than MaxPackagingAttempts failures. It then waits until every
 * DiagnosticsPackaging row for that session is unpacked and either inactive or past the expiry
 * time. Only then does it build the zip through DiagnosticsDataHelper. On success it stores the
 * zip name on the history row, marks the packaging rows packed, and copies the zip to FTP/SFTP and
 * Azure Blob storage when those are configured. Each failure increments FailedAttempts, and
 * setting DataFile stops later runs from selecting the session again.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.Process.Diagnostics
{
    public class DiagnosticsPackagingMonitorTask : TaskProcessorBase
    {
        /// <summary>
        /// After this many failed attempts the row no longer matches the query in PerformTask and
        /// is never retried.
        /// </summary>
        internal const int MaxPackagingAttempts = 3;

        public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings)
        {
            try
            {
                using (var pulseContext = ContextHelper.GetPulseContext())
                {
                    // SingleOrDefault throws if more than one row matches, so at most one
                    // finished, unpackaged latest session is expected.
                    DiagnosticsHistory latestFinishedDiagnostics = pulseContext.DiagnosticsHistory
                        .SingleOrDefault(dh => dh.IsLatest && !dh.IsActive
                            && string.IsNullOrWhiteSpace(dh.DataFile)
                            && dh.FailedAttempts < MaxPackagingAttempts);
                    if (latestFinishedDiagnostics != null)
                    {
                        // Packaging rows are found by the same ID as the history row and read
                        // without tracking, since they are only inspected here.
                        var diagnosticsPackaging = pulseContext.DiagnosticsPackaging.AsNoTracking().Where(dh => dh.ID == latestFinishedDiagnostics.ID).ToList();
                        // The expiry adds a 180-second grace period to the planned end. For
                        // example, Start 10:00:00 with a 600-second duration expires at 10:13:00.
                        // A missing Start becomes DateTime.MinValue, so its expiry is long past.
                        var diagnosticsExpirationTime = latestFinishedDiagnostics.Start.GetValueOrDefault().AddSeconds(latestFinishedDiagnostics.DurationInSeconds + 180);
                        // No packaging rows means the task waits. Otherwise every row must be
                        // unpacked and either inactive or past the expiry before packaging starts.
                        if (diagnosticsPackaging.Count > 0
                            && diagnosticsPackaging.All(dp => (!dp.IsActive || DateTime.UtcNow >= diagnosticsExpirationTime) && !dp.IsPacked))
                        {
                            ProcessDiagnosticsData(pulseContext, latestFinishedDiagnostics);
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

       /// <summary>
       /// The export folder is the session ID relative to the cluster writer's base, and the zip
       /// name combines the machine name with the session ID. The report window runs from Start to
       /// End; a missing End becomes DateTime.MinValue.
       /// </summary>
       private void ProcessDiagnosticsData(PulseContext pulseContext, DiagnosticsHistory currentDiagnostics)
        {
                    

            var archiveFileName = $"NORTALIA Diagnostics-{Environment.MachineName}-{currentDiagnostics.ID}.zip";
            var dataHelper = CreateDataHelper();
            dataHelper.Initialize(FileOutputWriter.GetClusterFileOutputWriter(), currentDiagnostics.ID.ToString());
            bool zipFileCreated;

            try
            {
                zipFileCreated = dataHelper.CreateZipFile(archiveFileName, currentDiagnostics.Start.GetValueOrDefault(), currentDiagnostics.End.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                // The tracked history row's count is raised and saved. A failed save is only
                // logged, so the packaging exception is still the one rethrown.
                currentDiagnostics.FailedAttempts += 1;
                try
                {
                    pulseContext.SaveChangesWithConcurrencyHandling();
                }
                catch (Exception saveEx)
                {
                    LoggerHelper.HandleException(saveEx);
                }
                // This message is logged only once the count reaches the cap; later runs no longer
                // select the row.
                if (currentDiagnostics.FailedAttempts >= MaxPackagingAttempts)
                {
                    LoggerHelper.Log($"Diagnostics packaging for session {currentDiagnostics.ID} has failed {currentDiagnostics.FailedAttempts} time(s) and will no longer be retried. Operator action required.", System.Diagnostics.TraceEventType.Information, "Business Error");
                }
                LoggerHelper.HandleException(ex);
                throw;
            }
                 
            // A false result, when the export folder is missing, saves nothing and leaves
            // FailedAttempts unchanged, so the next run tries again.
            if (zipFileCreated )
            {
                    try 
                    {
                        // DataFile is saved before the packaging rows are marked and before any
                        // upload. An upload failure after this point therefore does not lead to
                        // repackaging.
                        currentDiagnostics.DataFile = archiveFileName;
                        pulseContext.SaveChangesWithConcurrencyHandling();

                        // ExecuteUpdate runs straight against the database without the change
                        // tracker and returns the number of rows it updated, which is logged
                        // below.
                        var tenantPackagingState = pulseContext.DiagnosticsPackaging
                            .Where(dp => dp.ID == currentDiagnostics.ID && !dp.IsPacked)
                            .ExecuteUpdate(s => s.SetProperty(p => p.IsPacked, true));
                        LoggerHelper.Log($"Diagnostics packaging marked {tenantPackagingState} pod row(s) IsPacked for session {currentDiagnostics.ID}.", System.Diagnostics.TraceEventType.Information, "Business Error");

                        // The FTP copy runs first; an exception it rethrows skips the Azure copy.
                        SendToFTP(archiveFileName, AppSettingsConfig.ClusterConfiguration.Diagnostics, FileOutputWriter.GetClusterFileOutputWriter());
                        SendToAzureBlob(archiveFileName, AppSettingsConfig.ClusterConfiguration.Diagnostics, FileOutputWriter.GetClusterFileOutputWriter());
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                        throw;
                    }

            }
        }

        /// <summary>
        /// Virtual factory, so a derived class can supply its own helper.
        /// </summary>
        internal virtual DiagnosticsDataHelper CreateDataHelper()
        {
            return new DiagnosticsDataHelper();
        }

        /// <summary>
        /// Uploads the zip to the root folder of the configured server, keeping only its file name,
        /// when copying is both enabled and defined. UseStandardFTP is the inverse of UseSFTP. A
        /// command error returned through the out parameter is logged and not thrown; any other
        /// exception is logged and rethrown.
        /// </summary>
        private void SendToFTP(string sourceFile, DiagnosticsSettings diagnosticsSettings, FileOutputWriter outputWriter)
        {
            try
            {
                if (diagnosticsSettings.CopyToSFTP.IsEnabled && diagnosticsSettings.CopyToSFTP.IsDefined())
                {
                    var archiveFileName = outputWriter.CombineWithBase(sourceFile);
                    using (var stream = outputWriter.FileManager.OpenReadStream(archiveFileName))
                    {
                        Exception throwException;
                        SendToSFTPCommand sendCmd = new SendToSFTPCommand(directlyOpenCommand: false, inputStream: stream)
                        {
                            Host = diagnosticsSettings.CopyToSFTP.SecureFTPHost,
                            UserName = diagnosticsSettings.CopyToSFTP.SecureFTPUsername,
                            Password = diagnosticsSettings.CopyToSFTP.SecureFTPPassword,
                            PortNumber = diagnosticsSettings.CopyToSFTP.PortNumber,
                            UseStandardFTP = !diagnosticsSettings.CopyToSFTP.UseSFTP,
                            DestinationFolder = "/",
                            DestinationFileName = Path.GetFileName(sourceFile)
                        };
                        
                        RequestCommand(sendCmd, out throwException);
                        if(throwException != null)
                        {
                            LoggerHelper.HandleException(throwException);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Uploads the zip as a blob named after the file, when Azure copying is both enabled and
        /// defined. The access key is passed wrapped in a PasswordEncryptor. Command errors are
        /// logged only, as in SendToFTP.
        /// </summary>
        private void SendToAzureBlob(string sourceFile, DiagnosticsSettings diagnosticsSettings, FileOutputWriter outputWriter)
        {
            try
            {
                if (diagnosticsSettings.CopyToAzure.IsEnabled && diagnosticsSettings.CopyToAzure.IsDefined())
                {
                    var archiveFileName = outputWriter.CombineWithBase(sourceFile);
                    using (var stream = outputWriter.FileManager.OpenReadStream(archiveFileName))
                    {
                        var saveBlobCmd = new UploadToAzureStorageCommand(outputWriter, stream)
                        {
                            StorageAccount = diagnosticsSettings.CopyToAzure.StorageAccount,
                            AccessKey = new PasswordEncryptor { ClearTextPassword = diagnosticsSettings.CopyToAzure.AccessKey },
                            ContainerName = diagnosticsSettings.CopyToAzure.ContainerName,
                            BlobFileName = Path.GetFileName(sourceFile),
                            BlobServiceEndpoint = diagnosticsSettings.CopyToAzure.BlobServiceEndpoint,
                            EnableCdn = diagnosticsSettings.CopyToAzure.EnableCdn,
                            UseAzureIdentityAuthentication = diagnosticsSettings.CopyToAzure.UseAzureIdentityAuthentication,
                            UseDataLakeStorageGen2 = diagnosticsSettings.CopyToAzure.UseDataLakeStorageGen2,
                        };

                        Exception throwException;
                        RequestCommand(saveBlobCmd, out throwException);
                        if(throwException != null)
                        {
                            LoggerHelper.HandleException(throwException);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}

using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// Moving the export file to the account's secure FTP through the process's workflow commands
    /// (encrypting it first when the channel asks for it).
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Hands the command to the process's command handler. A failed command is requested
        /// again, up to MaxCallAttempts in all (attempts count from RetryAttemptStart); the last
        /// failure is thrown. The command's result (for instance a file-exists check's bool) is
        /// handed back.
        /// </summary>
        public static void RequestWorkflowCommand(IInstance actionInstance, IProcessInstance processInstance, IWorkflowCommand command, int attempt, out object result)
        {
            while (true)
            {
                result = processInstance.RequestCommand(command, out var error);
                if (error == null)
                {
                    return;
                }

                if (attempt >= MaxCallAttempts)
                {
                    throw error;
                }

                actionInstance?.LogCurrentActivity($"{command.GetType().Name} failed (attempt {attempt} of {MaxCallAttempts}), retrying: {error.Message}");
                attempt++;
            }
        }

        /// <summary>
        /// Uploads the action's export file to the folder the import definitions read from: the
        /// "/Import" folder of the account's own secure FTP, the root of an external transfer FTP.
        /// With EncryptExportedFile the file is PGP-encrypted with the channel's public key first
        /// and uploaded as "name.pgp" (or ".gpg"); encryptedFileName is that name (null when not
        /// encrypted) and the encrypted local copy is listed in localFilesToClean.
        /// </summary>
        public static void TransferFileToFTP(ActionInstanceChannelExecutionBase actionInstance, IExactTargetChannel channel, string exportFileName, out string encryptedFileName, out List<string> localFilesToClean)
        {
            localFilesToClean = new List<string>();
            encryptedFileName = null;

            var localFilePath = actionInstance.ExportFilePath;
            var uploadFileName = exportFileName;

            if (channel.EncryptExportedFile)
            {
                var extension = channel.SelectedEncryptionFileType == EncryptionFileType.Gpg ? ".gpg" : ".pgp";
                encryptedFileName = exportFileName + extension;
                var encryptedFilePath = Path.Combine(Path.GetDirectoryName(localFilePath) ?? string.Empty, encryptedFileName);

                var encryptCommand = new PGPEncryptCommand
                {
                    OutputWriter = actionInstance.ProcessInstance?.OutputWriter,
                    FileToEncrypt = localFilePath,
                    EncryptedFilePath = encryptedFilePath,
                    RawPublicKeyBase64 = channel.SelectedPublicKeyFile?.RawPublicKeyBase64
                };
                RequestWorkflowCommand(actionInstance, actionInstance.ProcessInstance, encryptCommand, RetryAttemptStart, out _);

                localFilesToClean.Add(encryptedFilePath);
                localFilePath = encryptedFilePath;
                uploadFileName = encryptedFileName;
            }

            string destinationFolder = string.Empty;
            if (!channel.UseExternalDataTransferFTP ||
                string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost) ||
                string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey))
            {
                destinationFolder = "/Import";
            }

            var ftpCommand = new SendToSFTPCommand(false, actionInstance.ProcessInstance?.OutputWriter, localFilePath)
            {
                Host = GetFTPHost(channel),
                UserName = GetFTPUser(channel),
                Password = GetFTPPassword(channel),
                LocalFilePath = localFilePath,
                DestinationFolder = destinationFolder,
                DestinationFileName = uploadFileName
            };
            RequestWorkflowCommand(actionInstance, actionInstance.ProcessInstance, ftpCommand, RetryAttemptStart, out _);

            actionInstance.LogCurrentActivity(string.Format(Plugins.Globalization.Shared.FileTransferCompleteFileCopiedTo, uploadFileName, destinationFolder));
        }
            /// <summary>
        /// The stored version of the channel's data management FTP location (read again from the
        /// operational database by its ID); null when it is no longer stored.
        /// </summary>
        public static FTPLocation GetLatestFtpLocation(string operationConnectionString, Guid ftpLocationId)
        {
            return CollectionPersistence.GetObjectCollection<FTPLocations>(operationConnectionString).GetObject(ftpLocationId);
        }

        /// <summary>
        /// Runs the tidy-up queries (dropping the staging objects of a query) on the connection;
        /// a query that fails is traced and the rest still run.
        /// </summary>
        public static void TidyUp(List<string> tidyUpQueries, IDatabaseAccess database, IDbConnection connection)
        {
            if (tidyUpQueries == null)
            {
                return;
            }

            foreach (var query in tidyUpQueries)
            {
                try
                {
                    database.Execute(query, connection);
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex);
                }
            }
        }
    }
}

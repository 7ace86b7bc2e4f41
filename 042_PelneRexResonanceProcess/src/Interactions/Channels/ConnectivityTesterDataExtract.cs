/*
 * Checks whether a data-extract channel can reach its output target and returns one result item
 * per check, setting the overall result to Error when any check fails. The connection-strings
 * overload first resolves the target. A database table passes at once, and a missing configuration
 * or UseDefault takes the system default asset location. FTP, external content provider and
 * network path targets come from the channel's own configuration. External content checks return
 * early, while server-folder and FTP targets fall through to a second switch. That switch either
 * creates a folder or writes a test file, or validates FTP settings and runs a test command.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.IO;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ConnectivityTesterDataExtract : ConnectivityTesterBase
    {
        public ConnectivityTesterDataExtract(IChannelDataExtract channel)
            : base(channel)
        {
        }

        /// <summary>
        /// This overload performs no checks: it reports Success with an empty list.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            overallResult = eConnectivityResult.Success;
            return new List<ConnectivityTestItem>();
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(ConnectionStrings connectionStrings, out eConnectivityResult overallResult)
        {
            IChannelDataExtract channel = this._connectionObject as IChannelDataExtract;
            // Starting values. If no branch below changes them, the second switch sees
            // ResonanceServer with a null path, adds no item and leaves the result Success.
            AssetLocation location = AssetLocation.ResonanceServer;
            FTPLocation ftpLocation = null;
            string path = null;
            FileOutputWriter fileOutputWriter = null;

            List<ConnectivityTestItem> retVal = new List<ConnectivityTestItem>();
            overallResult = eConnectivityResult.Success;

            if (channel is ChannelDataExtract dataExtractChannel)
            {
                // Only the concrete ChannelDataExtract is checked for a database-table target,
                // which gets a single Success item and skips every later check.
                if (dataExtractChannel.TargetFileConfiguration?.ExtractLocationType == eExtractLocation.DatabaseTable)
                {
                    // Database is always OK.
                    var dbItem = new ConnectivityTestItem
                    {
                        Name = "Export to database",
                        Result = eConnectivityResult.Success,
                    };
                    retVal.Add(dbItem);
                    return retVal;
                }
            }

            // A missing configuration or UseDefault falls back to the system default asset
            // location.
            if (channel.TargetFileConfiguration == null ||
                channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.UseDefault)
            {
                // The default asset location is read from the operation database. FTP defaults
                // then need a default FTP location, external content needs a default export
                // location, and any other location writes to the file output writer's path.
                location = CampaignOutputHelper.GetDefaultAssetLocation(connectionStrings.OperationDatabase);
                switch (location)
                {
                    case AssetLocation.OtherSecureFTP:
                    case AssetLocation.NuvemSecureFTP:
                        // Get the default FTP location.
                        ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionStrings.OperationDatabase, false).DefaultFTPLocation;
                        // Without a default FTP location, one Error item is returned at once and
                        // the FTP checks below never run.
                        if (ftpLocation == null)
                        {
                            overallResult = eConnectivityResult.Error;

                            var dbItem = new ConnectivityTestItem
                            {
                                Name = "Use default FTP location",
                                Message = "No default FTP location available",
                                Result = eConnectivityResult.Error,
                            };
                            retVal.Add(dbItem);
                            return retVal;
                        }
                        break;

                    case AssetLocation.ExternalContentLocation:
                        {
                            var dbItem = new ConnectivityTestItem
                            {
                                Name = "Validate default external content provider"
                            };
                            retVal.Add(dbItem);

                            // The item is added before its result is set, so it is returned
                            // whether it passes or fails; the method returns before the second
                            // switch.
                            if (CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(connectionStrings.OperationDatabase, false).DefaultExportLocation == null)
                            {
                                overallResult = eConnectivityResult.Error;
                                dbItem.Message = "No default external content provider export location has been configured";
                                dbItem.Result = eConnectivityResult.Error;
                            }
                            else
                            {
                                dbItem.Result = eConnectivityResult.Success;
                            }
                        }
                        return retVal;

                    default:
                        // Setup the path locally.
                        fileOutputWriter = connectionStrings.GetFileOutputWriter();
                        // The writer is kept so the folder check below reuses it instead of
                        // requesting another.
                        path = fileOutputWriter.FileOutputPath;
                        break;
                }
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.FTPServer)
            {
                // An explicit FTP target is tested as OtherSecureFTP. When a location is set, it
                // is replaced by what GetCurrent returns from the stored FTPLocations collection.
                location = AssetLocation.OtherSecureFTP;
                ftpLocation = channel.TargetFileConfiguration.FTPLocation;
                if (ftpLocation != null)
                {
                    ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionStrings.OperationDatabase, false).GetCurrent(ftpLocation);
                }
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.ExternalContentProvider)
            {
                {
                    var dbItem = new ConnectivityTestItem
                    {
                        Name = "Validate external content provider"
                    };
                    retVal.Add(dbItem);

                    // Only the presence of a provider is checked; no connection is attempted.
                    if (channel.TargetFileConfiguration.ExternalContentProvider == null)
                    {
                        overallResult = eConnectivityResult.Error;
                        dbItem.Message = "No external content provider has been configured";
                        dbItem.Result = eConnectivityResult.Error;
                    }
                    else
                    {
                        dbItem.Result = eConnectivityResult.Success;
                    }
                }
                return retVal;
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.NetworkPath)
            {
                // A network path is tested from the server using the configured ExportPath.
                location = AssetLocation.ResonanceServer;
                path = channel.TargetFileConfiguration.ExportPath;
            }

            switch (location)
            {
                case AssetLocation.ResonanceServer:
                    {
                        // A null or empty path adds no item and leaves the overall result
                        // unchanged.
                        if (!string.IsNullOrEmpty(path))
                        {
                            if (fileOutputWriter == null)
                            {
                                // Only reached for a NetworkPath target; the default-location
                                // branch has already created a writer.
                                fileOutputWriter = connectionStrings.GetFileOutputWriter();
                            }

                            var createFolderCheck = new ConnectivityTestItem
                            {
                                Name = "Access network folder path",
                            };
                            retVal.Add(createFolderCheck);

                            // When the writer needs directories created and the folder is missing,
                            // the folder is created and then deleted recursively, so nothing is
                            // left behind. Otherwise a small file is written into the folder and
                            // deleted. Only the create failure includes the exception text in its
                            // message.
                            if (fileOutputWriter.IsDirectoryCreationRequired && !fileOutputWriter.DirectoryExists(path))
                            {
                                try
                                {
                                    fileOutputWriter.CreateDirectory(path);
                                    fileOutputWriter.DeleteDirectory(path, true);
                                }
                                catch (Exception ex)
                                {
                                    overallResult = eConnectivityResult.Error;
                                    createFolderCheck.Result = eConnectivityResult.Error;
                                    createFolderCheck.Message = $"Unable to create the directory '{path}'. {ex.Message}";
                                }
                            }
                            else
                            {
                                try
                                {
                                    // A fresh GUID name keeps the test file from overwriting an
                                    // existing file in the folder.
                                    string testFilename = $"{Guid.NewGuid().ToString()}.txt";

                                    string testPath = fileOutputWriter.Combine(path, testFilename);
                                    fileOutputWriter.WriteAllText(testPath, "Testing");
                                    fileOutputWriter.DeleteFile(testPath);

                                    createFolderCheck.Result = eConnectivityResult.Success;
                                }
                                catch (Exception)
                                {
                                    overallResult = eConnectivityResult.Error;
                                    createFolderCheck.Result = eConnectivityResult.Error;
                                    createFolderCheck.Message = $"Unable to write to the network path '{path}'";
                                }
                            }
                        }
                    }
                    break;

                case AssetLocation.OtherSecureFTP:
                case AssetLocation.NuvemSecureFTP:
                    {
                        var checkItem = new ConnectivityTestItem
                        {
                            Name = "Connect to FTP service",
                        };
                        retVal.Add(checkItem);

                        // Settings are checked in order and only the first gap is reported: no
                        // location, then no host, then, for protocols other than Filesystem, a
                        // missing user name or password. Example: a Filesystem location with a
                        // host but no user name skips both credential checks and goes straight to
                        // the test command.
                        if (ftpLocation == null)
                        {
                            overallResult = eConnectivityResult.Error;
                            checkItem.Result = eConnectivityResult.Error;
                            checkItem.Message = "No FTP location has been configured";
                        }
                        else if (string.IsNullOrEmpty(ftpLocation.Host))
                        {
                            overallResult = eConnectivityResult.Error;
                            checkItem.Result = eConnectivityResult.Error;
                            checkItem.Message = "No SFTP Host has been configured";
                        }
                        else if (ftpLocation.FTPProtocol != FtpProtocolType.Filesystem &&
                            string.IsNullOrEmpty(ftpLocation.UserName))
                        {
                            overallResult = eConnectivityResult.Error;
                            checkItem.Result = eConnectivityResult.Error;
                            checkItem.Message = "No SFTP user name has been configured";
                        }
                        else if (ftpLocation.FTPProtocol != FtpProtocolType.Filesystem &&
                            string.IsNullOrEmpty(ftpLocation.Password.EncryptedPassword))
                        {
                            overallResult = eConnectivityResult.Error;
                            checkItem.Result = eConnectivityResult.Error;
                            checkItem.Message = "No SFTP password has been configured";
                        }
                        else
                        {
                            // The test command is sent through the base class. A returned
                            // exception marks the check as Error with its message; otherwise the
                            // check is marked Success.
                            var testCommand = ftpLocation.GetTestFTPCommand();
                            base.RequestCommand(testCommand, out var ex);
                            if (ex != null) 
                            {
                                overallResult = eConnectivityResult.Error;
                                checkItem.Result = eConnectivityResult.Error;
                                checkItem.Message = ex.Message;
                            }
                            else
                            {
                                checkItem.Result = eConnectivityResult.Success;
                            }
                        }
                    }
                    break;
            }

            return retVal;
        }
    }
}

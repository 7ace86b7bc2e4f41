/*
 * Extends the data-extract connectivity test for LiveRamp channels with two more checks: reaching
 * the configured FTP folder and reading destination accounts from the LiveRamp distribution API.
 * The base test's items come first. Each added item starts as Pass and is downgraded on failure. A
 * failure also sets the overall result to Fail, while having no active account only gives a
 * Warning.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ChannelPlugins.LiveRamp;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class ConnectivityTesterLiveRamp : ConnectivityTesterDataExtract
    {
        /// <summary>
        /// This constructor must match the base.
        /// </summary>
        public ConnectivityTesterLiveRamp(IChannelDataExtract channel)
            : base(channel)
        { }

        /// <summary>
        /// Performs the actual connectivity test as described in the method summary.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(ConnectionStrings connectionStrings, out eConnectivityResult overallResult)
        {
            try
            {
                // The base items and overall result come first; for channels that are not
                // ChannelLiveRamp they are returned unchanged.
                var returnItems = base.PerformConnectivityTest(connectionStrings, out overallResult);
                var livRam = this._connectionObject as ChannelLiveRamp;
                if (livRam == null)
                {
                    return returnItems;
                }

                var directoryTest = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToFTPLocation, Result = eConnectivityResult.Pass };
                // With no DirectoryPath, the folder item is still added and stays Pass without any
                // test.
                if (!string.IsNullOrEmpty(livRam.DirectoryPath))
                {
                    try
                    {
                        // Replaces the export path builder's parts with a single part holding
                        // DirectoryPath before testing.
                        livRam.TargetFileConfiguration.ExportPathTextBuilder.TextParts.Clear();
                        livRam.TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString { StringValue = livRam.DirectoryPath });
                        var location = livRam.TargetFileConfiguration.FTPLocation;
                        if (location != null)
                        {
                            // When a location is configured, reloads its current saved version
                            // from the operations database.
                            location = connectionStrings.OperationDatabase.GetObjectCollection<global::PelneRex.Resonance.Shared.FTPLocations>().GetCurrent(location);
                        }
                        var command = location.GetTestFTPCommand();
                        this.RequestCommand(command, out var exception);
                        if (exception != null)
                        {
                            directoryTest.Message = string.Format(PelneRex.Plugins.Globalization.Shared.UnableToConnectToTheFolderPathWithFormat, livRam.DirectoryPath);
                            directoryTest.Result = eConnectivityResult.Fail;
                            overallResult = eConnectivityResult.Fail;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while testing the folder is reported with the innermost
                        // exception's message.
                        directoryTest.Message = ex.GetBaseException().Message;
                        directoryTest.Result = eConnectivityResult.Fail;
                        overallResult = eConnectivityResult.Fail;
                    }
                }

                returnItems.Add(directoryTest);

                var liveRampApiTest = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToLiveRampDistributionAPI, Result = eConnectivityResult.Pass };
                try
                {
                    var liveRampApiProvider = new Api.LiveRampApiProvider(livRam);
                    var destinationAccounts = liveRampApiProvider.GetDestinationAccounts();
                    var isActive = false;
                    // Passes when any account's status equals active, ignoring case. No accounts,
                    // or none active, gives a Warning, which leaves overallResult as it was.
                    if (destinationAccounts != null && destinationAccounts.Any())
                    {
                        foreach (var destinationAccount in destinationAccounts)
                        {
                            if (destinationAccount.Status.Equals("active", StringComparison.InvariantCultureIgnoreCase))
                            {
                                isActive = true;
                            }
                        }
                    }
                    if (!isActive)
                    {
                        liveRampApiTest.Message = PelneRex.Plugins.Globalization.Shared.NoActiveDestinationAccounts;
                        liveRampApiTest.Result = eConnectivityResult.Warning;
                    }
                }
                catch (Exception rectivityTesterExceptione)
                {
                    // API errors mark only this item and the overall result as Fail, so the item
                    // is still returned.
                    liveRampApiTest.Message = rectivityTesterExceptione.GetBaseException().Message;
                    liveRampApiTest.Result = eConnectivityResult.Fail;
                    overallResult = eConnectivityResult.Fail;
                }
                returnItems.Add(liveRampApiTest);

                return returnItems;
            }
            catch (Exception connectivityTesterException)
            {
                // Unexpected errors outside the item checks are logged and rethrown.
                connectivityTesterException.HandleException();
                throw;
            }
        }
    }
}

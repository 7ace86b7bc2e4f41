/*
 * Tests a LiveRamp Identity Link channel with no base test. It reports one item for the FTP or
 * SFTP service and one for the LiveRamp distribution service, with the overall result starting as
 * Pass. The FTP checks stop at the first missing setting before any connection is tried. Errors
 * are not rethrown; the method returns the items collected so far.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Connectivity tester for LiveRamp Identity Link channel
    /// </summary>
    public class ConnectivityTesterLiveRampIdentityLink : ConnectivityTesterBase
    {
        public ConnectivityTesterLiveRampIdentityLink(
            ChannelLiveRampIdentityLink channel)
            : base(channel)
        {
        }

        /// <summary>
        /// Performs the actual connectivity test as described in the method summary.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(
            string operationConnectionString,
            out eConnectivityResult overallResult)
        {
            // Set first so every return path carries a result.
            overallResult = eConnectivityResult.Pass;
            var returnItems = new List<ConnectivityTestItem>();
            try
            {
                var connectionObject = (ChannelLiveRampIdentityLink)this._connectionObject;

                var location = connectionObject.TargetFileConfiguration.FTPLocation;
                if (location != null)
                {
                    // When a location is configured, reloads its current saved version from the
                    // operations database.
                    location = operationConnectionString.GetObjectCollection<global::PelneRex.Resonance.Shared.FTPLocations>().GetCurrent(location);
                }

                var sftpItem = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToFTPService, Result = eConnectivityResult.Pass };
                // Added before any check, so this item is returned even if a later step throws.
                returnItems.Add(sftpItem);
                // Checks the host, then, for non-basic FTP, the user name and password. Only the
                // first missing setting is reported, and no test command is sent.
                if (string.IsNullOrEmpty(location.Host))
                {
                    overallResult = eConnectivityResult.Fail;
                    sftpItem.Result = eConnectivityResult.Fail;
                    sftpItem.Message = PelneRex.Plugins.Globalization.Shared.NoSFTPHostHasBeenConfigured;
                }
                else if (!location.UseBasicFTP && string.IsNullOrEmpty(location.UserName))
                {
                    overallResult = eConnectivityResult.Fail;
                    sftpItem.Result = eConnectivityResult.Fail;
                    sftpItem.Message = PelneRex.Plugins.Globalization.Shared.NoSFTPUserNameHasBeenConfigured;
                }
                else if (!location.UseBasicFTP && string.IsNullOrEmpty(location.Password.EncryptedPassword))
                {
                    overallResult = eConnectivityResult.Fail;
                    sftpItem.Result = eConnectivityResult.Fail;
                    sftpItem.Message = PelneRex.Plugins.Globalization.Shared.NoSFTPPasswordHasBeenConfigured;
                }
                else
                {
                    // All settings are present, so the test command runs, and its exception
                    // message, if any, becomes the failure message.
                    var command = location.GetTestFTPCommand();
                    this.RequestCommand(command, out var exception);
                    if (exception != null)
                    {
                        overallResult = eConnectivityResult.Fail;
                        sftpItem.Result = eConnectivityResult.Fail;
                        sftpItem.Message = exception.Message;
                    }
                }

                var liveRampAPIItem = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToLiveRampDistributionService, Result = eConnectivityResult.Pass };
                try
                {
                    var liveRampApiProvider = new Api.LiveRampApiProvider(connectionObject);
                    var destinationAccounts = liveRampApiProvider.GetDestinationAccounts();
                    var isActive = false;
                    // Passes when at least one account status equals active, ignoring case.
                    // Otherwise the item gets a Warning, which leaves overallResult unchanged.
                    if (destinationAccounts != null && destinationAccounts.Any())
                    {
                        foreach (var destinationAccount in destinationAccounts.Where(destinationAccount => destinationAccount.Status.Equals("active", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            isActive = true;
                        }
                    }
                    if (!isActive)
                    {
                        liveRampAPIItem.Message = PelneRex.Plugins.Globalization.Shared.NoActiveDestinationAccounts;
                        liveRampAPIItem.Result = eConnectivityResult.Warning;
                    }
                }
                catch (Exception exception)
                {
                    // API errors are reported with the innermost exception's message and set the
                    // overall result to Fail.
                    liveRampAPIItem.Message = exception.GetBaseException().Message;
                    liveRampAPIItem.Result = eConnectivityResult.Fail;
                    overallResult = eConnectivityResult.Fail;
                }
                returnItems.Add(liveRampAPIItem);
            }
            catch (Exception connectivityTest)
            {
                // Any other exception, such as one while loading the location, sets Fail and is
                // only logged. Items not yet added, such as the API item, are missing from the
                // returned list.
                overallResult = eConnectivityResult.Fail;
                connectivityTest.HandleException();
            }

            return returnItems;
        }
    }
}

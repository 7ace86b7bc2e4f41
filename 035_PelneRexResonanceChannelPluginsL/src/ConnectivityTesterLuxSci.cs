/*
 * Runs connectivity checks for a ChannelLuxSci connection and returns one result item per check
 * performed. The service check always runs: it refreshes authentication and fetches the user
 * profile. That check gives OK, Warning when the profile's services lack smtp, or BadConfiguration
 * on any exception. Two folder checks follow only when their channel flags are set, and each gives
 * BadConfiguration when its directory is missing. overallResult starts at OK and is only ever set
 * to BadConfiguration, so a Warning alone leaves it OK.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public class ConnectivityTesterLuxSci : ConnectivityTesterBase
    {
        public ConnectivityTesterLuxSci(IChannelConnection connectionObject)
            : base(connectionObject)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString,
            out eConnectivityResult overallResult)
        {
            overallResult = eConnectivityResult.OK;
            var items = new List<ConnectivityTestItem>();

            var connectToLuxSciServiceTest = new ConnectivityTestItem
            {
                Name = PelneRex.Plugins.Globalization.Shared.ConnectToLuxSciService,
                Result = eConnectivityResult.OK,
            };

            // The cast sits outside the try, so a connection object that is not a ChannelLuxSci
            // throws out of the method instead of producing a failed item.
            var channelLuxSci = (ChannelLuxSci)_connectionObject;
            try
            {
                var userApiWrapper = new UserApiWrapper(channelLuxSci);
                userApiWrapper.RefreshAuthentication(false);
                // Blocks on the async call; GetAwaiter().GetResult() rethrows the original
                // exception rather than an AggregateException, so the catch below sees it
                // directly.
                var luxSciProfile = userApiWrapper.GetUserProfile()
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();
                // Only a profile whose Services is non-null and does not contain "smtp" gives a
                // Warning; a null profile or null Services leaves the item OK, and the Warning
                // never changes overallResult.
                if (luxSciProfile is not null and { Services: { } services } && !services.Contains("smtp"))
                {
                    connectToLuxSciServiceTest.Result = eConnectivityResult.Warning;
                    connectToLuxSciServiceTest.Message = PelneRex.Plugins.Globalization.Shared.UserIsAuthenticatedButNoSMTPServicePermissionToSendEmail;
                }

                items.Add(connectToLuxSciServiceTest);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // GetBaseException returns the innermost exception, so the item shows the
                // root-cause message rather than a wrapper's.
                connectToLuxSciServiceTest.Message = ex.GetBaseException().Message;
                connectToLuxSciServiceTest.Result = eConnectivityResult.BadConfiguration;
                items.Add(connectToLuxSciServiceTest);
                overallResult = eConnectivityResult.BadConfiguration;
            }

            // With both this flag and UseFileVolume off, the returned list holds only the service
            // item.
            if (channelLuxSci.DataManagementImportFileEnabled)
            {
                var getEmailActivityChildrenTestResult = new ConnectivityTestItem
                {
                    Name = "Access state result folder path",
                    Result = eConnectivityResult.OK
                };
                try
                {
                    // Directory.Exists returns false for a null, empty or inaccessible path rather
                    // than throwing, so those cases also end as BadConfiguration.
                    if (!System.IO.Directory.Exists(channelLuxSci.StateResultsFolderPath))
                    {
                        getEmailActivityChildrenTestResult.Message = "State result folder path doesn't exists";
                        getEmailActivityChildrenTestResult.Result = eConnectivityResult.BadConfiguration;
                    }
                }
                catch (Exception ex)
                {
                    getEmailActivityChildrenTestResult.Message = ex.Message;
                    getEmailActivityChildrenTestResult.Result = eConnectivityResult.BadConfiguration;
                }

                // This covers both the missing-folder path and the exception path, since both set
                // BadConfiguration on the item.
                if (getEmailActivityChildrenTestResult.Result == eConnectivityResult.BadConfiguration)
                {
                    overallResult = eConnectivityResult.BadConfiguration;
                }

                items.Add(getEmailActivityChildrenTestResult);
            }

            // Follows the same pattern as the block above, applied to the recovery folder; with
            // both blocks the list holds at most three items.
            if (channelLuxSci.UseFileVolume)
            {
                var uploadImportFileTestResult = new ConnectivityTestItem
                {
                    Name = "Test access to file volume recovery folder",
                    Result = eConnectivityResult.OK
                };
                try
                {
                    if (!System.IO.Directory.Exists(channelLuxSci.FileVolumeRecoveryFolderPath))
                    {
                        uploadImportFileTestResult.Message = "File volume recovery folder doesn't exists";
                        uploadImportFileTestResult.Result = eConnectivityResult.BadConfiguration;
                    }
                }
                catch (Exception ex)
                {
                    uploadImportFileTestResult.Message = ex.Message;
                    uploadImportFileTestResult.Result = eConnectivityResult.BadConfiguration;
                }

                if (uploadImportFileTestResult.Result == eConnectivityResult.BadConfiguration)
                {
                    overallResult = eConnectivityResult.BadConfiguration;
                }

                items.Add(uploadImportFileTestResult);
            }

            return items;
        }
    }
}

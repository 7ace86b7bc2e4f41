/*
 * Checks that a ChannelWindowsAzure can reach its notification hub. It loads
 * NotificationHubService at runtime, initializes it with the channel and calls TestConnection
 * synchronously. The single result item passes only if the returned text contains the localized
 * active-registrations message. Any other text, or any exception, marks both the item and
 * overallResult as failed and stores the text or the exception message on the item.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    public class ConnectivityTesterWindowsAzure : ConnectivityTesterBase
    {
        public ConnectivityTesterWindowsAzure(IChannel channel)
            : base(channel)
        {

        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {

            try
            {
                List<ConnectivityTestItem> results = [];
                // As an out parameter, overallResult must be assigned before returning, so it
                // starts as OK and is lowered only on failure.
                overallResult = eConnectivityResult.CONNECTIVITY_OK;
                // The constructor accepts any IChannel, but this cast needs a ChannelWindowsAzure.
                // Any other type throws here, and the outer catch logs and rethrows it.
                ChannelWindowsAzure channel = (ChannelWindowsAzure)_connectionObject;

                ConnectivityTestItem connectWindowsAzureService = new()
                {
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToWindowsAzureNotificationHubService,
                    Result = eConnectivityResult.CONNECTIVITY_OK
                };
                results.Add(connectWindowsAzureService);
                {
                    try
                    {
                        INotificationHubService notificationHubService = (INotificationHubService)PluginHelper.GetClass("PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzureNotificationHub.NotificationHubService");
                        notificationHubService.Initialize(channel);
                        string result = notificationHubService.TestConnection().ConfigureAwait(false).GetAwaiter().GetResult();
                        // Success is decided by substring match on localized text. For example, a
                        // reply saying no registrations exist fails even though the hub answered.
                        if (result.Contains(PelneRex.Plugins.Globalization.Shared.ActiveRegistrationsFoundOnAzureNotificationHub))
                        {
                            connectWindowsAzureService.Message = result;
                            connectWindowsAzureService.Result = eConnectivityResult.CONNECTIVITY_OK;
                            overallResult = eConnectivityResult.CONNECTIVITY_OK;
                        }
                        else
                        {
                            connectWindowsAzureService.Message = result;
                            connectWindowsAzureService.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                            overallResult = eConnectivityResult.CONNECTIVITY_FAILED;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Load, initialize and call errors are turned into a failed item instead
                        // of propagating.
                        connectWindowsAzureService.Message = ex.Message;
                        connectWindowsAzureService.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                        overallResult = eConnectivityResult.CONNECTIVITY_FAILED;
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

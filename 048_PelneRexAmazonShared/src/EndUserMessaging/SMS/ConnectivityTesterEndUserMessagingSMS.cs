/*
 * Checks whether an end-user messaging SMS channel can reach its service by building a connection
 * through EndUserMessagingSMSHelper and validating its credentials. The outcome comes back as a
 * one-item list plus an overall result. Only errors outside the credential check reach the caller.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using SharedResources = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    public class ConnectivityTesterEndUserMessagingSMS : ConnectivityTesterBase
    {
        public ConnectivityTesterEndUserMessagingSMS(IChannelConnection connectionObject) : base(connectionObject)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                // A connection object of any other type makes this cast throw, and the outer catch
                // logs and rethrows it.
                var channel = (ChannelEndUserMessagingSMS)_connectionObject;
                var viewResult = new List<ConnectivityTestItem>();
                overallResult = eConnectivityResult.Successful;

                // The item starts as successful and is only downgraded if the connection check
                // below throws.
                var connectAWSService = new ConnectivityTestItem
                {
                    Name = SharedResources.ConnectToGoogleAdsService,
                    Result = eConnectivityResult.Successful
                };
                viewResult.Add(connectAWSService);

                // Any failure while building or validating the connection is recorded on the item
                // and in overallResult instead of being thrown.
                try
                {
                    var connection = EndUserMessagingSMSHelper.GetEndUserMessagingSMSConnection(channel);
                    connection.ValidateCredentials();
                }
                catch (Exception)
                {
                    connectAWSService.Result = eConnectivityResult.Failed;
                    connectAWSService.Message = SharedResources.UnableToConnectToGoogleAds;
                    overallResult = eConnectivityResult.Failed;
                }

                return viewResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

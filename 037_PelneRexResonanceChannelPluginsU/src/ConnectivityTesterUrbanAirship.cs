/*
 * Runs a single connectivity check for an Airship channel by building an API provider from the
 * channel and requesting the device listing. The outcome is returned as a one-item list together
 * with an overall result.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Globalization;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    public class ConnectivityTesterUrbanAirship : ConnectivityTesterBase
    {
        /// <summary>
        /// The connection object must implement IAirshipChannel; PerformConnectivityTest casts it
        /// without checking.
        /// </summary>
        public ConnectivityTesterUrbanAirship(IChannelConnection connectionObject)
            : base(connectionObject)
        { }

        /// <summary>
        /// overallResult starts as Passed and becomes Failed only if the listing call throws an
        /// AggregateException. A null listing gives the item a Warning but leaves overallResult as
        /// Passed. Any other exception, including a failed cast, is logged and rethrown.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            overallResult = eConnectivityResult.Passed;
            try
            {
                List<ConnectivityTestItem> allTestResults = new List<ConnectivityTestItem>();

                AirshipApiProvider apiProvider = AirshipApiProvider.Create((IAirshipChannel)_connectionObject);

                ConnectivityTestItem apiResult = new ConnectivityTestItem
                {
                    Name = ConnectToAirshipService,
                    Result = eConnectivityResult.Passed
                };
                try
                {
                    if (apiProvider.GetApidListing() == null)
                    {
                        apiResult.Result = eConnectivityResult.Warning;
                        apiResult.Message = NoRegisteredAndroidDevices;
                    }
                }
                catch (AggregateException ex)
                {
                    // The item's name is replaced by the innermost exception's message, so the
                    // failure reason shows where the test name would appear.
                    apiResult.Name = ex.GetBaseException().Message;
                    apiResult.Result = eConnectivityResult.Failed;
                    overallResult = eConnectivityResult.Failed;
                }
                allTestResults.Add(apiResult);
                return allTestResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

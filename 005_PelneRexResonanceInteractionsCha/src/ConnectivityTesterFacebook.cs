/*
 * Runs a single-item connection check for a ChannelFacebook by building a broadcast instance and
 * asking it for the current user's details. The outcome is one ConnectivityTestItem plus an
 * overall result. A failed user lookup turns both into Error with the exception text, while
 * anything thrown outside that lookup is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Plugin class to provide a mechanism to test that the channel can connect
    /// to the channel end point.
    /// </summary>
    public class ConnectivityTesterFacebook : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebook(ChannelFacebook channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                List<ConnectivityTestItem> results = new List<ConnectivityTestItem>();

                overallResult = eConnectivityResult.Success;
                // The item starts as Success and only the catch below downgrades it, so reaching
                // the return without an exception means the lookup succeeded.
                ConnectivityTestItem facebookConnection = new ConnectivityTestItem()
                {
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebook,
                    Result = eConnectivityResult.Success
                };
                results.Add(facebookConnection);
                try
                {
                    // Test a connection to Facebook.
                    var instance = new FacebookBroadcastInstance((ChannelFacebook)_connectionObject);
                    // The returned details are discarded; only whether the call throws matters
                    // here.
                    instance.GetCurrentUserDetails();
                }
                catch (Exception e)
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message = e.Message;
                    overallResult = eConnectivityResult.Error;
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

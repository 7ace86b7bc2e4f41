/*
 * Runs connectivity checks for an outbound delivery channel, adding a callback-service probe to
 * the checks inherited from the data-extract tester. The ConnectionStrings overload runs the base
 * checks first. If the channel does not import states via DM and has a non-empty web service URL,
 * it then calls the string overload, which probes the callback service through WebHelper. Both
 * overloads cast the shared connection object to ChannelOutboundDelivery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Resonance.OutboundDelivery;

public class ConnectivityTesterOutboundDelivery : ConnectivityTesterDataExtract
{
    public ConnectivityTesterOutboundDelivery(
        ChannelOutboundDelivery channel)
        : base(channel)
    {
    }

    /// <summary>
    /// The connection string argument is not read here. The list holds exactly one item, so
    /// overallResult becomes ErrorsFound exactly when the callback probe failed.
    /// </summary>
    public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
    {
        overallResult = eConnectivityResult.Operational;

        try
        {
            var results = new List<ConnectivityTestItem>();

            var channel = (ChannelOutboundDelivery)_connectionObject;
            results.Add(TestCallbackService(channel));
            if (results.Where(e => e.Result == eConnectivityResult.Failed).Any())
            {
                overallResult = eConnectivityResult.ErrorsFound;
            }

            return results;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            // Rethrowing after logging lets the caller see the original exception with its stack
            // intact.
            throw;
        }
    }

    public override List<ConnectivityTestItem> PerformConnectivityTest(ConnectionStrings connectionStrings, out eConnectivityResult overallResult)
    {
        var results = base.PerformConnectivityTest(connectionStrings, out overallResult);

        var channel = (ChannelOutboundDelivery)_connectionObject;

        // Without a URL there is nothing to probe, so the results stay as the base checks left
        // them.
        if (!channel.ImportStatesViaDM && !string.IsNullOrEmpty(channel.WebServiceURL))
        {
            // The callback result only replaces overallResult when the base checks were operational.
            results.AddRange(PerformConnectivityTest(connectionStrings.OperationDatabase, out var callbackResult));
            if (overallResult == eConnectivityResult.Operational)
            {
                overallResult = callbackResult;
            }
        }

        return results;
    }

    /// <summary>
    /// Both a false return and an exception become a Failed item rather than escaping, so one bad
    /// probe still yields a result row.
    /// </summary>
    private static ConnectivityTestItem TestCallbackService(ChannelOutboundDelivery channel)
    {
        ConnectivityTestItem callbackServiceResult = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToCallbackService, Result = eConnectivityResult.Operational };
        try
        {
            WebHelper webHelper = new WebHelper(channel);
            string message;
            if (!webHelper.TestCallbackService(channel, out message))
            {
                callbackServiceResult.Result = eConnectivityResult.Failed;
                callbackServiceResult.Message = message;
            }
        }
        catch (Exception ex)
        {
            // The message shown to the user comes from WebHelper's handling of the exception, not
            // the raw exception text.
            callbackServiceResult.Message = WebHelper.GetFriendlyErrorMessage(ex, PelneRex.Plugins.Globalization.Shared.ConnectivityFailed);
            callbackServiceResult.Result = eConnectivityResult.Failed;
        }

        return callbackServiceResult;
    }
}

/*
 * Checks that an Eloqua channel connection can reach its service and that the configured service
 * URL names the same host as the one discovered for the user. PerformConnectivityTest casts the
 * base class's connection object to ChannelEloqua and asks EloquaHelper to discover the pod. It
 * then compares hosts and records the outcome in two test items, with an overall result passed
 * back through the out parameter. URL problems lower the overall result to Warning; exceptions
 * make it ERROR.
 */
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    public class ConnectivityTesterEloqua : ConnectivityTesterBase
    {
        public ConnectivityTesterEloqua(IChannelConnection channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(
            string operationConnectionString,
            out eConnectivityResult overallResult)
        {
            // The overall result starts as SUCCESS and is only lowered by the failure branches
            // below.
            overallResult = eConnectivityResult.SUCCESS;
            var testInstance = new ConnectivityTestItem
            {
                Name = "Connect to Eloqua service",
                Result = eConnectivityResult.SUCCESS
            };

            try
            {
                // If the connection is not a ChannelEloqua, the cast throws. The outer catch then
                // logs it, sets ERROR and rethrows, so the caller gets an exception instead of a
                // list.
                var rootPluginConfig = (ChannelEloqua)_connectionObject;

                var serviceUrlCheck = new ConnectivityTestItem
                {
                    Name = "Validate service URL",
                    Result = eConnectivityResult.SUCCESS
                };

                // The list holds the same item objects that are changed later, so every change
                // made after this line shows up in the returned list.
                var testResult = new List<ConnectivityTestItem> { testInstance, serviceUrlCheck };

                try
                {
                    var result = EloquaHelper.DiscoverUserPod(rootPluginConfig);

                    // A missing DataCenter gives a null string, which TryCreate rejects, so it is
                    // reported as an invalid discovered URL.
                    if (!Uri.TryCreate(result.DataCenter?.BaseUrl, UriKind.RelativeOrAbsolute, out var serviceUri))
                    {
                        serviceUrlCheck.Message = $"Discovered service URL: '{result.DataCenter?.BaseUrl}' is not valid";
                        serviceUrlCheck.Result = eConnectivityResult.ERROR;
                        // The item itself is marked ERROR, but the overall result is only Warning.
                        overallResult = eConnectivityResult.Warning;
                    }
                    else
                    {
                        // The configured service URL must be absolute, so a relative string such as
                        // "foo" is reported as an invalid URL. A relative discovered URL still makes
                        // Host throw InvalidOperationException, which is caught below and reported
                        // as a connection error.
                        if (!Uri.TryCreate(rootPluginConfig.ServiceUrl, UriKind.Absolute, out var uriResult))
                        {
                            serviceUrlCheck.Message = "Service URL is not valid";
                            serviceUrlCheck.Result = eConnectivityResult.ERROR;
                            overallResult = eConnectivityResult.Warning;
                        }
                        else if (!uriResult.Host.Equals(serviceUri.Host, StringComparison.InvariantCultureIgnoreCase))
                        {
                            serviceUrlCheck.Message = $"Discovered service URL '{serviceUri.Host}' not match with service URL '{uriResult.Host}' provided";
                            serviceUrlCheck.Result = eConnectivityResult.ERROR;
                            overallResult = eConnectivityResult.Warning;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any failure during discovery or the host comparison marks both items and the
                    // overall result as ERROR, but the list is still returned.
                    LoggerHelper.HandleException(exception, "Business Error");
                    testInstance.Message = exception.Message;
                    overallResult = eConnectivityResult.ERROR;
                    testInstance.Result = eConnectivityResult.ERROR;
                    serviceUrlCheck.Result = eConnectivityResult.ERROR;
                }

                return testResult;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                testInstance.Message = exception.Message;
                overallResult = eConnectivityResult.ERROR;
                throw;
            }
        }
    }
}

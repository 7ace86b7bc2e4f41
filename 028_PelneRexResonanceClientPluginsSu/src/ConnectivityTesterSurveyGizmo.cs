/*
 * Runs one connectivity check by building a channel instance from the connection object held by
 * the base class and calling Connect. If anything throws, the item and the overall result both
 * become BUSINESS_FAILURE, the item carries the exception message, and the exception is logged.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class ConnectivityTesterSurveyGizmo : ConnectivityTesterBase
    {
        public ConnectivityTesterSurveyGizmo(
            ChannelSurveyGizmo channel) :
            base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(
            string operationConnectionString,
            out eConnectivityResult overallResult)
        {
            overallResult = eConnectivityResult.SUCCESS;

            var tests = new List<ConnectivityTestItem>();

            var connTest = new ConnectivityTestItem
            {
                Name = Plugins.Globalization.Shared.ConnectToAlchemer,
                Result = eConnectivityResult.SUCCESS
            };

            try
            {
                // The item is added before connecting, so it is returned even when Connect throws;
                // the catch block then updates that same object in place.
                tests.Add(connTest);
                var channelInstance = new ChannelSurveyGizmoInstance(_connectionObject as ChannelSurveyGizmo);
                channelInstance.Connect();
            }
            catch (Exception ex)
            {
                overallResult = eConnectivityResult.BUSINESS_FAILURE;
                connTest.Result = eConnectivityResult.BUSINESS_FAILURE;
                connTest.Message = ex.Message;
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return tests;
        }
    }
}

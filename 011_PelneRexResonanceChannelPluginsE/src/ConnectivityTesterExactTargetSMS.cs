/*
 * Extends the base connectivity checks for SMS channels. Here a failed built-in SFTP test counts
 * only as a warning, and an account set-up item is appended at the end of the report. The set-up
 * validation runs only when every earlier check passed. It applies only to channels of type
 * ChannelExactTargetSMS_MT, and consists of looking up their data extension by key through a SOAP
 * Retrieve call.
 */
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class ConnectivityTesterExactTargetSMS : ConnectivityTesterExactTarget
    {
        public ConnectivityTesterExactTargetSMS(IExactTargetChannel channel) : base(channel)
        {
        }

        /// <summary>
        /// Downgrades built-in SFTP failures in the base checks from FAIL to Warning.
        /// </summary>
        public override bool IsFTPEssential => false;

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            // Any exception from the base checks propagates unchanged, and in that case no set-up
            // item is added.
            List<ConnectivityTestItem> outputReport = base.PerformConnectivityTest(operationConnectionString, out overallResult);

            var validateAccountSetUp = new ConnectivityTestItem()
            {
                Name = ValidateSalesforceMarketingCloudSMSAccountSetUp,
                Result = eConnectivityResult.PASS
            };
            outputReport.Add(validateAccountSetUp);

            // A base-level Warning also lands here, for example from a failed SFTP test. The
            // set-up check is skipped with a Warning rather than being run against a possibly
            // broken connection.
            if (overallResult != eConnectivityResult.PASS)
            {
                validateAccountSetUp.Result = eConnectivityResult.Warning;
                validateAccountSetUp.Message = UnableToTestAccountSetUpDueToConnectivityIssues;
                return outputReport;
            }

            // For any other channel type, `as` gives null, and the set-up item stays PASS with no
            // message.
            var channel = _connectionObject as ChannelExactTargetSMS_MT;
            var client = ExactTargetHelper.GetExactTargetClient(channel);
            if (channel != null) // not required for SMS_LM
            {
                TestObjectAvailability(client, validateAccountSetUp, type: "DataExtension", key: channel.DataExtensionKey, description: "data extension");
            }

            return outputReport;
        }

        /// <summary>
        /// Looks up one object of the given type whose CustomerKey equals key, and asks only for
        /// the CustomerKey property. Three outcomes mark the item FAIL: a status other than "ok",
        /// an empty result, or an exception. On success the item is left unchanged.
        /// </summary>
        private static void TestObjectAvailability(SoapClient client, ConnectivityTestItem resultServiceTest, string type, string key, string description)
        {
            try
            {
                var simpleRetrieveResult = client.Retrieve(
                new RetrieveRequest
                {
                    ObjectType = type,
                    Properties = new string[] { "CustomerKey" },
                    Filter = new SimpleFilterPart
                    {
                        Property = "CustomerKey",
                        SimpleOperator = SimpleOperators.equals,
                        Value = new[] { key }
                    }
                },
                out string _,
                out var apiObjects);
                // The status comparison ignores case. The message is formatted with the status,
                // the description and the key, in that order.
                if (string.Equals(simpleRetrieveResult, "ok", StringComparison.InvariantCultureIgnoreCase) == false)
                {
                    resultServiceTest.Message = string.Format(StatusReceivedAttemptingToLocate, simpleRetrieveResult, description, key);
                    resultServiceTest.Result = eConnectivityResult.FAIL;
                }
                else if (apiObjects == null || apiObjects.Any() == false)
                {
                    // A call that succeeds but returns no objects means the key matches nothing.
                    resultServiceTest.Message = string.Format(NotFoundWithFormat, description, key);
                    resultServiceTest.Result = eConnectivityResult.FAIL;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are recorded on the item and not rethrown, so the report is still
                // returned.
                resultServiceTest.Message = string.Format(AttemptingToLocate, description, key, ex.Message);
                resultServiceTest.Result = eConnectivityResult.FAIL;
            }
        }
    }
}

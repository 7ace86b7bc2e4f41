/*
 * Runs a health check for an mPulse channel and reports three results: a member upsert that shows
 * the service accepts calls, a test message sent to a queue, and a read from that queue. Each
 * check starts as OK and only its own try block turns it into Failure with a message, so one
 * failing check does not stop the next. The read check depends on the send check, and the queue
 * set up for the send is deleted afterwards. overallResult becomes Failure when any of the three
 * fails, and the list comes back in the order connect, send, read.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class ConnectivityTestermPulse : ConnectivityTesterBase
    {
        public ConnectivityTestermPulse(IChannelConnection connectionObject) : base(connectionObject)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                overallResult = eConnectivityResult.OK;

                // The cast throws InvalidCastException when the connection is not a ChannelmPulse;
                // that lands in the outer catch, which logs and rethrows instead of returning a
                // result.
                var channel = (ChannelmPulse)_connectionObject;

                var _connectivityItem = new ConnectivityTestItem { Name = PelneRex.Plugins.Globalization.Shared.ConnectToMPulseService, Result = eConnectivityResult.OK };
                var sendcheckQueue = new ConnectivityTestItem { Name = "Test writing to a queue", Result = eConnectivityResult.OK };
                var readCheckqueue = new ConnectivityTestItem { Name = "Test reading from a queue", Result = eConnectivityResult.OK };

                var checks = new List<ConnectivityTestItem> { _connectivityItem, sendcheckQueue, readCheckqueue };
                try
                {
                    // A single member keyed only by the channel's MobilePhone is upserted with
                    // PUT, and the call's success count is the connectivity signal.
                    var memberList = new List<object>
                    {
                        new Dictionary<string, object>
                        {
                            {
                                "mobilephone", channel.MobilePhone
                            }
                        }
                    };
                    MemberListUploadResult result = channel.HttpClientInstance.UpdateOrInsertMember(memberList, HttpMethod.Put, false);

                    // The lifted comparison is false when Result or ImportResult is null, so a
                    // missing import result is not reported as a failure; only a success count
                    // below 1 is.
                    if (result.Result?.ImportResult?.Success < 1)
                    {
                        var member = result.Result.Members?.FirstOrDefault();
                        var errorDetails = string.Empty;
                        // Check specific reason of failure.
                        if (member?.Details != null && member.Details.ImportResult == "failure")
                        {
                            var firstError = member?.Details?.Errors?.FirstOrDefault();
                            var errorMessageDetails = firstError?.Error;
                            if (errorMessageDetails != null && errorMessageDetails.Reason != null)
                            {
                                var validationErrorDetails = new StringBuilder(128);
                                if (firstError.Error.Reason != null)
                                {
                                    validationErrorDetails.AppendFormat(
                                        " Reason:'{2}',Parameter:{0},Value:{1}",
                                        firstError.Error.Reason.Parameter,
                                        firstError.Error.Reason.Value,
                                        firstError.Error.Reason.Reason
                                    );
                                }

                                // Builds text shaped like Code: C,'M'
                                // Reason:'R',Parameter:P,Value:V; when the member carries no
                                // failure detail, errorDetails stays empty and the message is only
                                // the prefix.
                                errorDetails = $"Code: {firstError.Error.Code},'{firstError.Error.Message}'{validationErrorDetails}";
                            }
                        }
                        _connectivityItem.Message = "Connection has failed " + errorDetails;
                        _connectivityItem.Result = eConnectivityResult.Failure;
                    }
                }
                catch (Exception ex)
                {
                    // GetBaseException gives the innermost error's message, while the queue checks
                    // report the outer exception's message.
                    _connectivityItem.Message = ex.GetBaseException().Message;
                    _connectivityItem.Result = eConnectivityResult.Failure;
                }


                var queueName = string.Empty;

                try
                {
                    // Sets up the channel's sender and receiver queue instances for a health check
                    // and returns the queue name, which the cleanup step needs; if this throws,
                    // the name stays empty and nothing is deleted.
                    queueName = MPulseHelper.ConfigureQueueProvider(channel, 0, operationConnectionString, isHealthCheck: true);

                    if (channel.ActiveSenderQueueInstance == null)
                    {
                        throw new PelneRex.Plugins.Exceptions.mPulsePelneRexException("Default queue provider not found");
                    }

                    // Sends the literal message test and waits; any exception marks only the send
                    // check as failed.
                    channel.ActiveSenderQueueInstance.SendMessageAndWait("test", 0, "ConnectivityTestermPulse");
                }
                catch (Exception ex)
                {
                    sendcheckQueue.Message = ex.Message;
                    sendcheckQueue.Result = eConnectivityResult.Failure;
                }

                try
                {
                    // After a failed send a read would tell nothing new, so the read check copies
                    // the send failure message instead of calling ReadNext.
                    if (sendcheckQueue.Result == eConnectivityResult.Failure)
                    {
                        readCheckqueue.Message = sendcheckQueue.Message;
                        readCheckqueue.Result = eConnectivityResult.Failure;
                    }
                    else if (channel.ActiveReceiverQueueInstance != null)
                    {
                        channel.ActiveReceiverQueueInstance.ReadNext(0);
                    }
                    else
                    {
                        // The missing receiver is thrown rather than set directly so that it goes
                        // through the same catch as a failed read.
                        throw new PelneRex.Plugins.Exceptions.mPulsePelneRexException("Default queue provider not found");
                    }
                }
                catch (Exception ex)
                {
                    readCheckqueue.Message = ex.Message;
                    readCheckqueue.Result = eConnectivityResult.Failure;
                }

                try
                {

                    // Cleanup errors are swallowed below, so deleting the temporary queue can
                    // never change the reported results.
                    if (string.IsNullOrEmpty(queueName) == false)
                    {
                        channel.ActiveReceiverQueueInstance?.DeleteQueue(queueName, QueueFunction.Read);
                    }
                    if (string.IsNullOrEmpty(queueName) == false)
                    {
                        channel.ActiveSenderQueueInstance?.DeleteQueue(queueName, QueueFunction.Send);
                    }
                }
                catch (Exception)
                {
                }

                if (_connectivityItem.Result == eConnectivityResult.Failure
                    || sendcheckQueue.Result == eConnectivityResult.Failure
                    || readCheckqueue.Result == eConnectivityResult.Failure)
                {
                    overallResult = eConnectivityResult.Failure;
                }

                return checks;
            }
            catch (Exception ex)
            {
                // Only errors outside the per-check blocks reach this point; they are logged and
                // rethrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

/*
 * Runs the activation of one subscription group for a channel and records the result on a channel
 * execution record. The steps are a fixed sequence: create the execution record, optionally test
 * connectivity, confirm the channel is a subscription channel, reset the subscriber count metric,
 * then call the subclass's activation step. Every failure, including a failed connectivity test,
 * is caught, logged, marks the execution as failed, and is not rethrown.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public abstract class ChannelSubscriptionInstanceBase : BroadcastInstanceBase, IChannelSubscriptionInstance
    {
        protected ChannelSubscriptionInstanceBase(IChannelSubscription channel) : base(channel)
        {
        }

        protected abstract XElement StartSubscriptionGroupActivation(ISubscriptionGroup subscriptionGroup);

        /// <summary>
        /// CreateNewExecutionRecord runs first because both the metric reset and the final status
        /// update work on the execution identified by ChannelExecutionID.
        /// </summary>
        public void ActivateSubscriptionGroup(ISubscriptionGroup subscriptionGroup)
        {
            try
            {
                this.CreateNewExecutionRecord();
                if (this.Channel.IsConnectivityTestSupported)
                {
                    var tester = this.Channel.GetConnectivityTester();
                    tester.OnCommandRequest += this.Tester_OnCommandRequest;
                    var results = tester.PerformConnectivityTest(this.ConnectionStrings, out var connectivityResult);
                    // A failed overall result logs only the sub-results that did not succeed, then
                    // throws. The catch below turns that into a BroadcastFailed status.
                    if (connectivityResult != PelneRex.Shared.HealthCheck.eConnectivityResult.Success)
                    {
                        this.AddLogMessage("Unable to activate the subscription group for the following reasons:");
                        foreach (var result in results)
                        {
                            if (result.Result != PelneRex.Shared.HealthCheck.eConnectivityResult.Success)
                            {
                                this.AddLogMessage($"{result.Name}: {result.Message}");
                            }
                        }
                        throw InteractionsUserException.SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed();
                    }
                }
                if (!(this.Channel is IChannelSubscription channel))
                {
                    throw InteractionsException.ChannelIsNotSubscriptionGroupChannel();
                }
                // Resets the subscribers metric to 0 on this run's execution, using the same
                // channel ID and metric name added in BuildChannelFulfillmentMetrics. The update
                // and submit are skipped when no execution is found.
                var exec = WorkflowHelper.GetChannelExecution(this._dataContext.Context, this.ChannelExecutionID);
                if (exec != null)
                {
                    PlanFulfillmentHelper.UpdateStateResults(this._dataContext, exec, this.Channel.ID, (this.Channel as IChannelSubscription).SubscribersMetricName, this.Channel.Name, 0);
                    this._dataContext.SubmitChanges();
                }
                // The subclass does the delivery-specific work. The XElement it returns is stored
                // with the Completed status.
                var logElement = this.StartSubscriptionGroupActivation(subscriptionGroup);
                this.AddLogMessage($"{this.Channel.DeliveryMethod} subscription group activation complete");
                UpdateChannelExecutionStatus(logElement, ChannelExecutionStatus.Completed);
                this.SendPulse();
            }
            catch (Exception ex)
            {
                this.AddLogMessage($"Subscription group failed, {ex.Message}");
                UpdateChannelExecutionStatus(null, ChannelExecutionStatus.BroadcastFailed);
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}

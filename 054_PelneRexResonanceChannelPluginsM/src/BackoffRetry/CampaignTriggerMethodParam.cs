/*
 * Pairs a tagged parameter that holds an Action to attempt with a string result, both shaped to
 * the exponential backoff retry helper's parameter and result interfaces.
 */
using PelneRex.Plugins.Helpers;
using ExponentialBackoffRetryHelper = PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry
{
    public class CampaignTriggerMethodParam : ExponentialBackoffRetryHelper.IExecutionMethodParam
    {
        public string Tag { get; set; }

        public Action Attempt { get; set; }
    }

    public class CampaignTriggerResult : ExponentialBackoffRetryHelper.IExecutionMethodResult
    {
        public string Result { get; set; }
    }
}

/*
 * Carries an SFTP download command, a channel dataflow and a tag as input to the exponential
 * backoff retry helper, with a plain string as the matching output.
 */
using PelneRex.Plugins.Helpers;
using ExponentialBackoffRetryHelper = PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry
{
    public class DownloadCommandMethodParam : ExponentialBackoffRetryHelper.IExecutionMethodParam
    {
        public string Tag { get; set; }

        public ChannelDataflowBase ChannelDataflow { get; set; }

        public DownloadFromSFTPCommand DownloadCommand { get; set; }
    }

    public class DownloadCommandResult : ExponentialBackoffRetryHelper.IExecutionMethodResult
    {
        /// <summary>
        /// Only a string comes back, so no other type is carried out of the retried call.
        /// </summary>
        public string Result { get; set; }
    }
}

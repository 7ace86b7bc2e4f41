/*
 * Describes the inputs and output for the exponential backoff retry helper around an SFTP contents
 * listing. Two parameter shapes carry the same tag and list command, one with a channel dataflow
 * and one with a process instance, and both share a result made of a string and a string list.
 */
using PelneRex.Plugins.Helpers;
using ExponentialBackoffRetryHelper = PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Commands;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry
{
    public class ListCommandMethodParam : ExponentialBackoffRetryHelper.IExecutionMethodParam
    {
        public string Tag { get; set; }

        public ChannelDataflowBase ChannelDataflow { get; set; }

        public ListContentsFromSFTPCommand ListCommand { get; set; }
    }

    public class ListCommandProcessInstanceMethodParam : ExponentialBackoffRetryHelper.IExecutionMethodParam
    {
        public string Tag { get; set; }

        public IProcessInstance ProcessInstance { get; set; }

        public ListContentsFromSFTPCommand ListCommand { get; set; }
    }

    public class ListCommandResult : ExponentialBackoffRetryHelper.IExecutionMethodResult
    {
        public string Result { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until set.
        /// </summary>
        public List<string> List { get; set; }
    }
}

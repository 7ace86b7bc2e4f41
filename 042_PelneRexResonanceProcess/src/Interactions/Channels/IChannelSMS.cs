using System.Collections.Generic;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// SMS channel contract, layered on the dataflow contract.
    /// </summary>
    public interface IChannelSMS : IChannelDataflow
    {
        /// <summary>
        /// Attribute that supplies each contact's telephone number.
        /// </summary>
        IAttribute TelephoneNumberField { get; set; }
        /// <summary>
        /// Help text sent back to subscribers.
        /// </summary>
        string MarketingHelpMessage { get; set; }

        /// <summary>
        /// Checks message content keyed by string, in the same dictionary shape that
        /// GetMessageContent returns.
        /// </summary>
        bool IsContentLengthValid(Dictionary<string, string> getSerialContent);

        /// <summary>
        /// Returns message content keyed by string; invalidCount reports how many messages failed,
        /// and getAllContent widens what is returned.
        /// </summary>
        Dictionary<string, string> GetMessageContent(ActionChannelExecution action, IActionInstanceChannelExecution actionInstance, IProcessInstanceDataflow dflowInstance, bool getAllContent, out long invalidCount);

        /// <summary>
        /// Gets a single message for each seed to be used as a test SMS send.
        /// </summary>
        Dictionary<string, string> GetSeedMessageContent(ActionChannelExecution action, IProcessInstanceDataflow dflowInstance, bool getAllContent, out long invalidCount, out int seedCount);

        /// <summary>
        /// Length check run against a live action and dataflow instance, not against a prepared
        /// dictionary.
        /// </summary>
        bool ValidateMessageLength(ActionChannelExecution action, IActionInstanceChannelExecution actionInstance, IProcessInstanceDataflow dflowInstance);

        /// <summary>
        /// The underlying CSP supports a keyword feature, so that end subscribers can reply with SMS keyword to elect to subscribe or unsubscribe.
        /// </summary>
        bool AreKeywordsSupported { get; }
    }
}

/*
 * Holds an Acoustic channel and an email template together as one pair, and neither can be
 * replaced after construction.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;
using System.Collections.Concurrent;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailingList
{
    public sealed class MailingListGenerator
    {
        public ChannelAcoustic Channel { get; }
        public EmailTemplate Template { get; }

        /// <summary>
        /// The constructor is internal, so code outside this assembly must use Create.
        /// </summary>
        internal MailingListGenerator(ChannelAcoustic channel, EmailTemplate template)
        {
            Channel = channel;
            Template = template;
        }

        /// <summary>
        /// Passes both arguments to the constructor unchanged and checks neither for null.
        /// </summary>
        public static MailingListGenerator Create(ChannelAcoustic channel, EmailTemplate template)
        {
            return new MailingListGenerator(channel, template);
        }
    }
}

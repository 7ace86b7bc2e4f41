/*
 * Chooses the mailing-list generator implementation for a SendGrid channel. Because the
 * constructor is private, Create is the only entry point, and it exposes the chosen generator
 * through Instance for callers to use.
 */
using System.Text.Json.Nodes;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList
{
    public class MailingListGenerator
    {
        // Constructor
        private MailingListGenerator(ChannelSendGrid channel, EmailTemplate template)
        { 
            MailingListGeneratorBase instance;
            // A channel with SMTP disabled gets MailingListGeneratorVersion3, and an SMTP-enabled
            // channel gets MailingListGeneratorVersion2; both receive the same channel and
            // template.
            if (!channel.IsSmtpEnabled)
                instance = new MailingListGeneratorVersion3(channel, template);
            else
                instance = new MailingListGeneratorVersion2(channel, template);

            Instance = instance;
        }

        // static create
        public static MailingListGenerator Create(ChannelSendGrid channel, EmailTemplate template)
        {
            MailingListGenerator mailingList = new (channel, template);
            return mailingList;
        }

        // instance 
        public MailingListGeneratorBase Instance { get; }
    }
}

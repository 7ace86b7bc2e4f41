/*
 * Abstract base for mailing-list generators that holds the channel and email template.
 * GenerateMailingList validates its inputs before delegating to the subclass's
 * DoGenerateMailingList. It also provides helpers that build batch file names and collapse doubled
 * Unicode escapes in JSON text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList
{
    public abstract class MailingListGeneratorBase
    {
        // fields
        public const int GenerateFileNameMaxCount = 10;

        // constructor
        protected MailingListGeneratorBase(ChannelSendGrid channel, EmailTemplate template)
        { 
            Channel = channel;
            Template = template;
        }

        // properties
        public ChannelSendGrid Channel { get; }
        public EmailTemplate Template { get; }

        // virtual implementations
        protected virtual string SanitizeUnicodeCharacter(string jsonString)
        {
            // Each backslash-backslash-u sequence becomes a single backslash-u, so Unicode escapes
            // that were escaped twice are read as real escapes again; the interpolation turns a
            // null input into an empty string.
            var result = $"{jsonString}".Replace("\\\\u", "\\u");
            return result;
        }

        // methods
        public MailingListResult GenerateMailingList(MailMergeParameters mailMergeParams, Dictionary<string, ContentBaseGroupEmail> groupedCampaigns, EmailSender sender)
        {
            // A null in any of the five inputs throws before the subclass runs; empty collections
            // are not rejected here.
            if (Channel is null ||
                Template is null ||
                mailMergeParams == null ||
                groupedCampaigns == null ||
                sender == null)
            {
                throw SendGridPelneRexException.RequiredParametersToBuildMailingListAreMissing();
            }

            return DoGenerateMailingList(mailMergeParams, groupedCampaigns, sender);
        }

        protected string GenerateBatchName(MailMergeParameters mailMergeParams, string prefix, string fileName, string fileExtension)
        {
            try
            {
                string channelName = SendGridHelper.ReformatAttributeName(Channel.Name);
                // For example, with prefix "ML", BatchCount 0, ChannelExecutionId 42 and a
                // reformatted name "Newsletter", the result begins "ML_1_42_Newsl".
                if (channelName.Length > 5)
                    channelName = channelName.Substring(0, 5);

                StringBuilder filenameBuilder = new StringBuilder(128);
                filenameBuilder.Append(prefix);
                filenameBuilder.Append('_');
                filenameBuilder.Append(mailMergeParams.BatchCount + 1);
                filenameBuilder.Append('_');
                filenameBuilder.Append(mailMergeParams.ChannelExecutionId);
                filenameBuilder.Append('_');
                filenameBuilder.Append(channelName);
                // Five characters of a new Guid keep names from separate calls distinct; no
                // separator comes between the channel name, these characters and fileName.
                filenameBuilder.Append(Guid.NewGuid().ToString().Substring(0, 5));
                filenameBuilder.Append(fileName);
                filenameBuilder.Append(fileExtension);

                return (filenameBuilder.ToString());
            }
            catch (Exception e)
            {
                // The failure is logged and then rethrown with its original stack trace, so
                // callers still see the exception.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        protected abstract MailingListResult DoGenerateMailingList(MailMergeParameters mailMergeParams, Dictionary<string, ContentBaseGroupEmail> groupedCampaigns, EmailSender sender);
    }
}

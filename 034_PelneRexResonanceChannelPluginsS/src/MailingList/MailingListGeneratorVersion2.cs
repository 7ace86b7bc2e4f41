using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v2;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;

/// <summary>
/// This is the mailing list generator for SendGrid Web API V2.
/// </summary>
internal sealed class MailingListGeneratorVersion2 : MailingListGeneratorBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MailingListGeneratorVersion2" /> class.
    /// </summary>
    /// <param name="channel">The channel used to generate the mailing list.</param>
    /// <param name="template">The email template used to generate the mailing list.</param>
    public MailingListGeneratorVersion2(ChannelSendGrid channel, EmailTemplate template)
        : base(channel, template)
    {
    }

    /// <summary>
    /// Generates a mailing list based on specified mail merge parameters and grouped email campaigns.
    /// </summary>
    /// <param name="mailMergeParams">the mailmerge parameters to generate the mailing list.</param>
    /// <param name="groupedCampaigns">the email messages to generate the mailing list.</param>
    /// <param name="sender">the sender of the email.</param>
    /// <returns>mailing list and number of processed rows.</returns>
    [Localizable(false)]
    protected override MailingListResult DoGenerateMailingList(
        MailMergeParameters mailMergeParams,
        Dictionary<string, ContentBaseGroupEmail> groupedCampaigns,
        EmailSender sender)
    {
        try
        {
            var header = new Header();

            // Followings are generic mail properties
            // Domain names are rejecting the string without valid email format
            var email = string.Empty;
            var bccMails = new List<string>();

            // The BCC source is chosen in a fixed order. First comes the template's override text,
            // then the sender's BCC address when the template overrides and has a BCC attribute.
            // The channel BCC is used only when the template does not override, so an override
            // that matches neither branch sends no BCC.
            if (Template.IsBCCOverridden && !string.IsNullOrWhiteSpace(Template.BCCEmailOverride))
            {
                email = Template.BCCEmailOverride;
            }
            else if (Template.IsBCCOverridden && Template.BccEmailAddressAttribute != null && !string.IsNullOrEmpty(sender.BccEmailAddress))
            {
                email = sender.BccEmailAddress;
            }
            else if (!Template.IsBCCOverridden && !string.IsNullOrWhiteSpace(Channel.BCCEmail))
            {
                email = Channel.BCCEmail;
            }

            if (!string.IsNullOrWhiteSpace(email))
            {
                // The value is a semicolon-separated list. Distinct drops only exact duplicates;
                // entries are not trimmed and are compared case-sensitively.
                bccMails.AddRange(email.Split(';').Distinct());
            }

            var replyToAddress = string.Empty;
            // Without reply-to support or a template reply-to address, "rt" is sent as an empty
            // string.
            if (Channel.IsReplyToAddressSupported && !string.IsNullOrEmpty(Template.ReplyToAddress))
            {
                replyToAddress = Template.ReplyToAddress;
            }

            var fromAddress = sender.FromEmailAddress?.Trim();
            var fromName = sender.FromName?.Trim();

            var mailingContents = new List<string>();
            foreach (var emailCampaign in groupedCampaigns)
            {
                var personalizedGroupEmail = emailCampaign.Value;
                // A null group is skipped without error, while a group without content or with an
                // empty row list throws.
                if (personalizedGroupEmail != null)
                {
                    if (personalizedGroupEmail?.EmailContent == null)
                    {
                        throw SendGridPelneRexException.CampaignGroupNotFound();
                    }

                    if (personalizedGroupEmail?.Rows?.Any() == false)
                    {
                        throw SendGridPelneRexException.CampaignRecipientsIsNotAvailable();
                    }

                    // Substitution columns are read from the first row only, leaving out table and
                    // dynamic assets. Each column becomes one "%%name%%" tag holding one value per
                    // row, in row order.
                    foreach (var column in personalizedGroupEmail.Rows.First().CachedFields.OfType<EmailData>().Where(c => !c.IsTableAsset && !c.IsDynamicAsset).Select(x => x.FieldName))
                    {
                        var substitutionValues = new List<string>();
                        var receivers = new List<string>();
                        foreach (var row in personalizedGroupEmail?.Rows)
                        {
                            if (!row.CachedFields.OfType<EmailData>().Any(f => f.IsRecipient && !string.IsNullOrEmpty(f.FieldValueAsText)))
                            {
                                continue;
                            }

                            // find columns from results that match the placeholder columns
                            var columnValue = row.CachedFields.OfType<EmailData>().Where(f => f.FieldName == column)
                                .Select(f => f.FieldValueAsText).FirstOrDefault();
                            // A missing field still adds an empty value, so position i always
                            // belongs to the i-th row that has a recipient.
                            substitutionValues.Add(columnValue ?? string.Empty);

                            // the receiver check
                            var receiver = row.CachedFields.OfType<EmailData>().Where(f => f.FieldName == column && f.IsRecipient)
                                .Select(f => f.FieldValueAsText).FirstOrDefault();
                            if (!string.IsNullOrEmpty(receiver))
                            {
                                receivers.Add(receiver);
                            }
                        }

                        if (substitutionValues.Any())
                        {
                            // if there are any bcc recipients and the number of recipients is less than the number in recipients in a row(s)
                            if (bccMails.Any())
                            {
                                // valueCount is taken before the loop, so each BCC address appends
                                // exactly one copy of the original values. For example, 3 rows and
                                // 2 BCC addresses give 3 + 3 + 3 = 9 values.
                                var valueCount = substitutionValues.Count;
                                foreach (var bccMail in bccMails)
                                {
                                    var index = new List<string>();
                                    foreach (var item in substitutionValues.Take(valueCount))
                                    {
                                        index.Add(item);
                                    }

                                    substitutionValues.AddRange(index);
                                }
                            }

                            header.AddSubstitution("%%" + column + "%%", substitutionValues);
                        }

                        // SendGrid doesn't support 2D substitutions.
                        // ex. { "to" : [ [user1@example.com, admin@example.com] ] }
                        // Each recipient doesn't behave m as maillist. each recipient is individual email
                        // ex. if recipient has user1@example.com and user2@example.com - user2@example.com won't get the user1@example.com' personalization values.
                        if (receivers.Any())
                        {
                            // Copy bcc addresses to 'to' address for the count of total receivers.
                            var count = receivers.Count;

                            // bcc portion
                            if (bccMails.Any())
                            {
                                foreach (var bccMail in bccMails)
                                {
                                    // Each BCC address is repeated once per receiver, so the "to"
                                    // list lines up with the substitution list built above. For
                                    // example, 3 receivers and 2 BCC addresses give 9 entries, and
                                    // the BCC copy at position 4 gets row 1's value.
                                    for (int i = 0; i < count; i++)
                                    {
                                        receivers.Add(bccMail);
                                    }
                                }
                            }

                            header.SetTo(receivers);
                        }
                    }

                    var uniqueArgs = new Dictionary<string, string>();
                    // Dictionary.Add throws on a duplicate key. A custom header named
                    // channelExecutionId, channelId or clientId, or two headers with the same
                    // name, fail the whole generation.
                    uniqueArgs.Add("channelExecutionId", mailMergeParams.ChannelExecutionId.ToString());
                    uniqueArgs.Add("channelId", Channel.ID.ToString());
                    uniqueArgs.Add("clientId", mailMergeParams.ClientId);
                    if (Channel.CustomHeaders != null)
                    {
                        foreach (var customHeader in Channel.CustomHeaders)
                        {
                            uniqueArgs.Add(customHeader.CustomHeaderName, customHeader.CustomHeaderValue);
                        }
                    }

                    header.AddUniqueArgs(uniqueArgs);

                    // Test sends turn off click and open tracking whatever the channel settings
                    // are.
                    if (mailMergeParams.IsTest)
                    {
                        header.DisableFilter("clicktrack");
                        header.DisableFilter("opentrack");
                    }
                    else
                    {
                        if (!Channel.DisabledClickTrack)
                        {
                            header.EnableClickTracking(false);
                        }
                        else
                        {
                            header.DisableFilter("clicktrack");
                        }

                        // The open-track pixel takes precedence over DisabledOpenTrack.
                        if (Channel.UseOpenTrackPixel)
                        {
                            header.EnableFilter("opentrack");
                            header.EnableOpenTrack();
                        }
                        else if (!Channel.DisabledOpenTrack)
                        {
                            header.EnableFilter("opentrack");
                        }
                        else
                        {
                            header.DisableFilter("opentrack");
                        }
                    }

                    if (Channel.RemoveDefaultTextFooter)
                    {
                        header.DisableFilter("footer");
                    }

                    if (Channel.GetEffectiveOfferPurpose(Template) == MessageType.Marketing)
                    {
                        // Subscription tracking removes unsubscribe links.
                        header.DisableFilter("subscriptiontrack");
                    }

                    if (Channel.UseCampaignCategory && mailMergeParams.CategoryNames != null)
                    {
                        header.SetCategories(mailMergeParams.CategoryNames);
                    }

                    // Web API v2 (legacy) encodes the message as JSON.
                    var messageBodyJson = new JObject();
                    if (!string.IsNullOrEmpty(personalizedGroupEmail.EmailContent.HtmlBody))
                    {
                        messageBodyJson["html"] = personalizedGroupEmail.EmailContent.HtmlBody;
                    }

                    if (!string.IsNullOrEmpty(personalizedGroupEmail.EmailContent.TextBody))
                    {
                        messageBodyJson["text"] = personalizedGroupEmail.EmailContent.TextBody;
                    }

                    // TextSubject must be non-null here, because it is trimmed without a check.
                    var subject = Utils.EncodeNonAsciiCharacters(personalizedGroupEmail.EmailContent.TextSubject.Trim());
                    // The header JSON is sanitized and then parsed back, so "r" is nested as a
                    // JSON object rather than an escaped string.
                    var special = SanitizeUnicodeCharacter(header.JsonString());
                    messageBodyJson["r"] = JObject.Parse(special);

                    messageBodyJson["f"] = fromAddress;
                    messageBodyJson["n"] = fromName;
                    messageBodyJson["rt"] = replyToAddress;
                    messageBodyJson["u"] = subject;
                    messageBodyJson["c"] = personalizedGroupEmail?.Rows?.Count;

                    // Each group produces exactly one request body, however many rows it has.
                    mailingContents.Add(messageBodyJson.ToString());

                    // Rows without a recipient are still counted, and BatchCount grows by one per
                    // group.
                    mailMergeParams.ProcessedRows += personalizedGroupEmail.Rows.Count;
                    mailMergeParams.BatchCount++;
                }
            }

            return
                new MailingListResult()
                {
                    Contents = mailingContents
                };
        }
        catch (Exception ex)
        {
            // The exception is logged and rethrown with its stack intact, so callers still see the
            // original failure.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}

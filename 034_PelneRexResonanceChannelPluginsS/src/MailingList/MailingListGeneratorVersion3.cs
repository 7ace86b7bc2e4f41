/*
 * Turns each group of personalized campaign rows into one or more SendGrid v3 mail-send JSON
 * strings. For every group it builds a single HeaderVersion3 carrying the sender, reply-to,
 * subject, bodies, unsubscribe headers, tracking, footer, sandbox, category and custom-argument
 * settings. It then adds one personalization per row that has a recipient, and serializes the
 * message whenever the personalization count reaches the per-payload limit. Each group also
 * increments the shared ProcessedRows and BatchCount counters on mailMergeParams. Any exception is
 * logged and rethrown, so no partial result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;

/// <summary>
/// This is the mailing list generator for SendGrid Web API V3.
/// Mail Send API Maximum Personalization(1000) per call
/// https://sendgrid.com/docs/API_Reference/Web_API_v3/Mail/errors.html#-Errors
/// </summary>
internal sealed class MailingListGeneratorVersion3 : MailingListGeneratorBase
{
    /// <summary>
    /// Mail Send API Maximum Personalization(1000) per call
    /// https://sendgrid.com/docs/API_Reference/Web_API_v3/Mail/errors.html#-Errors
    /// </summary>
    public const int MaximumPersonalization = 1000;

    /// <summary>
    /// Initializes a new instance of the <see cref="MailingListGeneratorVersion3" /> class.
    /// </summary>
    /// <param name="channel">The channel used to generate the mailing list.</param>
    /// <param name="template">The email template used to generate the mailing list.</param>
    public MailingListGeneratorVersion3(ChannelSendGrid channel, EmailTemplate template)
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
    protected override MailingListResult DoGenerateMailingList(
        MailMergeParameters mailMergeParams,
        Dictionary<string, ContentBaseGroupEmail> groupedCampaigns,
        EmailSender sender)
    {
        try
        {
            var bccMails = new List<string>();
            var email = string.Empty;
            // BCC source precedence: the template's override text wins first. Next comes the
            // sender's BCC address, but only when the template overrides and has a BCC attribute.
            // The channel BCC is used only when the template does not override. An override with
            // neither value set yields no BCC.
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
                // Distinct drops exact repeats only, so "a@x;b@x;a@x" becomes two addresses;
                // entries are not trimmed.
                bccMails.AddRange(email.Split(';').Distinct());
            }

            var messages = new List<string>();
            foreach (var emailCampaign in groupedCampaigns)
            {
                var groupedEmail = emailCampaign.Value;
                // Throwing here abandons the payloads already built for earlier groups as well,
                // because the method never reaches its return.
                if (groupedEmail == null)
                {
                    throw SendGridPelneRexException.CampaignGroupNotFound();
                }

                if (groupedEmail.Rows == null || groupedEmail.Rows.Count == 0)
                {
                    throw SendGridPelneRexException.CampaignRecipientsIsNotAvailable();
                }

                var message = new HeaderVersion3()
                {
                    From = new EmailAddress(sender.FromEmailAddress, sender.FromName)
                };

                // A template address with no reply-to name gives a bare reply-to, and with a name
                // gives a named one. A name alone pairs it with the from address. When neither is
                // set, ReplyTo stays unset.
                if (Channel.IsReplyToAddressSupported)
                {
                    if (!string.IsNullOrEmpty(Template.ReplyToAddress) && string.IsNullOrWhiteSpace(sender.ReplyToName))
                    {
                        message.ReplyTo = new EmailAddress(Template.ReplyToAddress);
                    }

                    if (!string.IsNullOrEmpty(Template.ReplyToAddress) && !string.IsNullOrWhiteSpace(sender.ReplyToName))
                    {
                        message.ReplyTo = new EmailAddress(Template.ReplyToAddress, sender.ReplyToName);
                    }

                    if (string.IsNullOrEmpty(Template.ReplyToAddress) && !string.IsNullOrWhiteSpace(sender.ReplyToName))
                    {
                        message.ReplyTo = new EmailAddress(sender.FromEmailAddress, sender.ReplyToName);
                    }
                }

                // The null-conditional checks mean a group without EmailContent simply gets no
                // subject or bodies rather than failing here.
                if (!string.IsNullOrEmpty(groupedEmail.EmailContent?.TextSubject))
                {
                    message.Subject = groupedEmail.EmailContent.TextSubject.Trim();
                }

                if (!string.IsNullOrEmpty(groupedEmail.EmailContent?.TextBody))
                {
                    message.AddContent(new EmailContent("text/plain", groupedEmail.EmailContent.TextBody));
                }

                if (!string.IsNullOrEmpty(groupedEmail.EmailContent?.HtmlBody))
                {
                    message.AddContent(new EmailContent("text/html", groupedEmail.EmailContent.HtmlBody));
                }

                // List-Unsubscribe is always sent; the one-click POST header is added only when
                // the channel enables it.
                message.AddHeader("List-Unsubscribe", Channel.GetListUnsubscribe());
                if (Channel.UseUnsubscribeOneClick)
                {
                    message.AddHeader("List-Unsubscribe-Post", "List-Unsubscribe=One-Click");
                }

                // Test sends switch both click and open tracking off. Otherwise an empty settings
                // object is created and only the options the channel disables are set.
                if (mailMergeParams.IsTest)
                {
                    message.MailTrackingSettings = new TrackingSettings()
                    {
                        ClickTrackingOption = new ClickTrackingSettings() { Enabled = false },
                        OpenTrackingOption = new OpenTrackingSettings() { Enabled = false }
                    };
                }
                else
                {
                    message.MailTrackingSettings = new TrackingSettings();
                    if (Channel.DisabledClickTrack)
                    {
                        message.MailTrackingSettings.ClickTrackingOption = new ClickTrackingSettings() { Enabled = false };
                    }

                    if (Channel.DisabledOpenTrack)
                    {
                        message.MailTrackingSettings.OpenTrackingOption = new OpenTrackingSettings() { Enabled = false };
                    }
                }

                // This runs after the test branch, so with the pixel enabled it replaces even a
                // test send's disabled open tracking with enabled tracking using the %open-track%
                // tag.
                if (Channel.UseOpenTrackPixel)
                {
                    message.MailTrackingSettings.OpenTrackingOption = new OpenTrackingSettings() { Enabled = true, SubstitutionTag = "%open-track%" };
                }

                if (Channel.RemoveDefaultTextFooter)
                {
                    // Sandbox mode below either creates MailSettings or adds to this one, so the
                    // footer setting survives when both apply.
                    message.Settings = new MailSettings()
                    {
                        Footer = new FooterSettings() { Enabled = false }
                    };
                }

                if (AppSettingsConfig.Plugins.SendGrid.EnableSandboxMode)
                {
                    if (message.Settings == null)
                    {
                        message.Settings = new MailSettings()
                        {
                            SandBoxMode = new SandBoxModeSettings() { Enabled = true }
                        };
                    }
                    else
                    {
                        message.Settings.SandBoxMode = new SandBoxModeSettings() { Enabled = true };
                    }
                }

                if (Channel.GetEffectiveOfferPurpose(Template) == MessageType.Marketing)
                {
                    message.MailTrackingSettings ??= new TrackingSettings();
                    message.MailTrackingSettings.SubscriptionTrackingOption = new SubscriptionTrackingSettings()
                    {
                        Enabled = false,
                    };
                }

                if (Channel.UseCampaignCategory && mailMergeParams.CategoryNames != null)
                {
                    message.AddCategories(mailMergeParams.CategoryNames);
                }

                // These arguments live on the shared message, so every payload split from this
                // group carries them; custom header names follow the three fixed keys.
                message.AddCustomArgs("channelExecutionId", mailMergeParams.ChannelExecutionId.ToString());
                message.AddCustomArgs("channelId", Channel.ID.ToString());
                message.AddCustomArgs("clientId", mailMergeParams.ClientId);
                if (Channel.CustomHeaders != null)
                {
                    foreach (var customHeader in Channel.CustomHeaders)
                    {
                        message.AddCustomArgs(customHeader.CustomHeaderName, customHeader.CustomHeaderValue);
                    }
                }
                
                // Substituted field names come from the first row only, excluding table and
                // dynamic assets, and are applied to every later row.
                var ignoredFields = groupedEmail.Rows.First().CachedFields.OfType<EmailData>()
                    .Where(c => !c.IsTableAsset && !c.IsDynamicAsset).Select(x => x.FieldName).ToArray();
                
                var limit = MaximumPersonalization;
                if (bccMails.Count > 0)
                {
                    // Each personalization carries the recipient plus every BCC address. With two
                    // BCC addresses, the limit is 1000 / 3 = 333 personalizations per payload,
                    // with the remainder dropped. The divisor is at least 2 here, so it can't be
                    // zero.
                    limit = Math.DivRem(MaximumPersonalization, bccMails.Count + 1, out _);
                }

                foreach (var row in groupedEmail.Rows)
                {
                    var p = new PersonalizeContent();
                    // Only the first recipient field counts; rows without a recipient value are
                    // skipped but still counted in ProcessedRows.
                    var recipient = row.CachedFields.OfType<EmailData>()
                                    .Where(f => f.IsRecipient)
                                    .Select(f => f.FieldValueAsText)
                                    .FirstOrDefault() 
                                ?? string.Empty;
                    if (string.IsNullOrEmpty(recipient))
                    {
                        continue;
                    }

                    p.AddTo(new EmailAddress(recipient));
                    foreach (var column in ignoredFields)
                    {
                        // Names match case-insensitively and the first match is used. A field
                        // missing from this row is skipped, not sent as an empty value.
                        var emailData = row.CachedFields.OfType<EmailData>().Where(f => string.Equals(f.FieldName, column, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (emailData == null)
                        {
                            continue;
                        }

                        // When two fields share an encoded name, the first one's value is kept.
                        if (p.Substitutions?.ContainsKey(emailData.EncodedFieldName) ?? false)
                        {
                            continue;
                        }

                        p.AddSubstitution(emailData.EncodedFieldName, emailData.FieldValueAsText ?? string.Empty);
                    }

                    // The check runs before the current row is added, so each payload holds at
                    // most limit entries and this row starts the next one. Only Personalization is
                    // reset; headers and settings carry over. For example, 700 recipients with a
                    // limit of 333 give payloads of 333, 333 and 34.
                    if (message.Personalization?.Count >= limit)
                    {
                        var jsonString = SanitizeUnicodeCharacter(message.JsonString());
                        messages.Add(jsonString);
                        message.Personalization = new List<PersonalizeContent>();
                    }

                    if (bccMails.Any())
                    {
                        foreach (var bccMail in bccMails)
                        {
                            // Every personalization gets every BCC address, which is why the limit
                            // above is divided by the BCC count plus one.
                            p.AddBcc(new EmailAddress() { Address = bccMail });
                        }
                    }

                    message.AddPersonalization(p);
                }

                // This flushes the last partial chunk. A group whose rows all lack recipients
                // produces no payload here yet still updates the counters below.
                if (message.Personalization != null && message.Personalization.Count > 0)
                {
                    var jsonString = SanitizeUnicodeCharacter(message.JsonString());
                    messages.Add(jsonString);
                }

                // BatchCount rises once per group, not once per serialized payload, and
                // ProcessedRows includes skipped rows.
                mailMergeParams.ProcessedRows += groupedEmail.Rows.Count;
                mailMergeParams.BatchCount++;
            }

            return new MailingListResult { Contents = messages };
        }
        catch (Exception ex)
        {
            // The bare throw rethrows after logging, keeping the original stack trace for the
            // caller.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}

/*
 * Sends one email over SMTP from a JSON payload, using the server, port, timeout and credentials
 * of the channel it was built with. The public SendEmail creates a client for each call and
 * disposes it afterwards. The private overload validates the payload, builds a MailMessage with
 * text and HTML views, and puts the recipient configuration in the X-SMTPAPI header. Each of the
 * three working methods logs a failure through HandleException before letting it leave.
 */
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.Json.Nodes;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Smtp;

public sealed class MailSenderService
{
    private readonly ChannelSendGrid _channel;

    public MailSenderService(ChannelSendGrid channel)
    {
        _channel = channel;
    }

    public void SendEmail(string content)
    {
        try
        {
            // The client is disposed when this method returns, so no client outlives a single
            // send.
            using var smtpClient = CreateSmtpClient(_channel);
            SendEmail(smtpClient, content);
        }
        catch (Exception ex)
        {
            // Failures from the private overload have already passed through HandleException there
            // and pass through it again here. The bare throw keeps the original stack.
            ex.HandleException("Business Error");
            throw;
        }
    }

    // https://github.com/sendgrid/sendgrid-csharp/blob/main/examples/helpers/mail-smtp-api-example/Example.cs
    // https://docs.sendgrid.com/for-developers/sending-email/smtpapi-with-c-sharp-and-net#messages
    private void SendEmail(SmtpClient client, string content)
    {
        try
        {
            // JsonNode.Parse throws on malformed JSON, and GetValue<string> below throws when a
            // field is present but is not a JSON string; both end in the catch block. Absent
            // fields give null.
            var payload = JsonNode.Parse(content);
            if (payload == null)
            {
                throw new SendGridPelneRexException("Unable to read SendGrid SMTP settings");
            }

            var htmlBody = payload["html"]?.GetValue<string>();
            var textBody = payload["text"]?.GetValue<string>();
            // The r field is kept as JSON text rather than read as a string value, because the
            // whole object becomes the X-SMTPAPI header.
            var recipientConfig = payload["r"]?.ToJsonString();

            var senderEmailAddress = payload["f"]?.GetValue<string>();
            var senderDisplayName = payload["n"]?.GetValue<string>();
            var replyAddress = payload["rt"]?.GetValue<string>();
            var subjectValue = Utils.DecodeNonAsciiCharacters(payload["u"]?.GetValue<string>());

            string? list = _channel.GetListUnsubscribe();

            // The checks run in this order, so a payload missing several parts reports the sender
            // first, then the body, subject and recipient header. A body needs only one of html or
            // text.
            if (string.IsNullOrEmpty(senderEmailAddress))
            {
                throw SendGridPelneRexException.SenderEmailAddressIsMissing();
            }

            if (string.IsNullOrEmpty(htmlBody) && string.IsNullOrEmpty(textBody))
            {
                throw SendGridPelneRexException.EmailBodyIsMissing();
            }

            if (string.IsNullOrEmpty(subjectValue))
            {
                throw SendGridPelneRexException.EmailSubjectLineIsMissing();
            }

            if (string.IsNullOrEmpty(recipientConfig))
            {
                throw new SendGridPelneRexException("Recipient X-SMTPAPI header is missing");
            }

            // Only for HTML-only mail is the header JSON rewritten, kept on a single line.
            // In every other case the compact form is sent.
            if (!string.IsNullOrEmpty(recipientConfig) && !string.IsNullOrEmpty(htmlBody) && string.IsNullOrEmpty(textBody))
            {
                // Invalid JSON here also throws into the catch block below.
                var smtpApi = Newtonsoft.Json.Linq.JObject.Parse(recipientConfig);
                recipientConfig = smtpApi.ToString(Newtonsoft.Json.Formatting.None);
            }

            using var message = new MailMessage();
            message.From = new MailAddress(senderEmailAddress, senderDisplayName);
            // The To address is the same literal for every message; the per-message recipient data
            // travels in the X-SMTPAPI header.
            message.To.Add(new MailAddress("anything@domain.com"));

            message.Subject = subjectValue;

            if (!string.IsNullOrWhiteSpace(replyAddress))
            {
                message.ReplyToList.Add(replyAddress);
            }

            // Text is added before HTML, so when both are present the views keep that order.
            if (!string.IsNullOrEmpty(textBody))
            {
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(textBody, Encoding.UTF8, "text/plain"));
            }

            if (!string.IsNullOrEmpty(htmlBody))
            {
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(htmlBody, Encoding.UTF8, "text/html"));
            }

            // To use subscription tracking or set categories, include X-Header
            message.Headers.Add("X-SMTPAPI", recipientConfig);

            // To use one-click unsubscribe, include List-Unsubscribe,
            if (!string.IsNullOrEmpty(list))
            {
                message.Headers.Add("List-Unsubscribe", list);
            }

            client.Send(message);
        }
        catch (Exception ex)
        {
            ex.HandleException("Business Error");
            throw;
        }
    }

    /// <summary>
    /// Port, host and timeout come from the channel. SSL starts from the application-wide SendGrid
    /// setting and can only be switched on afterwards, by the TLS relay case.
    /// </summary>
    private static SmtpClient CreateSmtpClient(ISendGridChannel channel)
    {
        try
        {
            SmtpClient client = new()
            {
                Port = channel.SMTPPort,
                Host = channel.SMTPServer,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                Timeout = channel.SMTPTimeout,
                EnableSsl = AppSettingsConfig.Plugins.SendGrid.EnableSmtpSSL
            };

            if (client.EnableSsl)
            {
                channel.TraceVerboseInformation("Creating SendGrid SMTP client instance (SSL enabled)");
            }

            if (!channel.UseSMTPRelay)
            {
                // https://support.sendgrid.com/hc/en-us/articles/4404387576987-What-are-my-SMTP-credentials-
                client.UseDefaultCredentials = false;
                // Without a relay, the SMTP user name is paired with the decrypted API key; a null
                // APIKey gives a null password.
                client.Credentials = new NetworkCredential(channel.SmtpUserName, channel.APIKey?.GetDecryptedPassword());
            }
            else
            {
                // An authentication type outside these three cases leaves the client's default
                // credential settings untouched.
                switch (channel.RelayServiceAuthenticationType)
                {
                    case SmtpRelayAuthenticationType.Credentials:
                    {
                        client.UseDefaultCredentials = false;
                        client.Credentials = new NetworkCredential(channel.SMTPRelayUsername, channel.SMTPRelayPassword.GetDecryptedPassword());
                        break;
                    }
                    case SmtpRelayAuthenticationType.WindowsIntegrated:
                    {
                        client.UseDefaultCredentials = true;
                        client.Credentials = CredentialCache.DefaultNetworkCredentials;
                        break;
                    }
                    case SmtpRelayAuthenticationType.TransportLayerSecurity:
                    {
                        // No credentials; the connection itself is TLS, whatever the SSL setting.
                        client.EnableSsl = true;
                        break;
                    }
                }
            }

            return client;
        }
        catch (Exception ex)
        {
            ex.HandleException("Business Error");
            // Unlike the other two methods, this one does not rethrow the original. It passes it
            // to FailedToCreateSmtpClient and throws the result.
            throw SendGridPelneRexException.FailedToCreateSmtpClient(ex);
        }
    }
}

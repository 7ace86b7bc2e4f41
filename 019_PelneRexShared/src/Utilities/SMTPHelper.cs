/*
 * Sends mail through an SmtpClient configured once from the cluster SMTP settings. A default
 * SMTPSettings is used when the cluster configuration has none. Every message is sent from the
 * configured sender address. Dispose releases the client.
 */
using System;
using System.Net.Mail;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Utilities;

[System.ComponentModel.Localizable(false)]
public sealed class SMTPHelper : IDisposable
{
    private readonly string _senderAddress;
    private readonly SmtpClient _mailClient;
    public SMTPHelper()
    {
        try
        {
            var smtpSettings = AppSettingsConfig.ClusterConfiguration.SMTP ?? new SMTPSettings();
            _senderAddress = smtpSettings.EmailSenderAddress;
            _mailClient = new(smtpSettings.Address)
            {
                EnableSsl = smtpSettings.EnableSSL,
                Port = smtpSettings.Port
            };
            if (smtpSettings.UseCredentials)
            {
                _mailClient.Credentials = new System.Net.NetworkCredential(smtpSettings.Username, smtpSettings.Password);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public void Send(MailMessage message)
    {
        // Overwrites any From address the caller set on the message.
        message.From = new MailAddress(_senderAddress);
        _mailClient.Send(message);
    }

    public void Dispose()
    {
        // Exceptions raised while disposing the client are swallowed, so Dispose never throws.
        try
        {
            _mailClient?.Dispose();
        }
        catch (Exception)
        {
        }
    }
}

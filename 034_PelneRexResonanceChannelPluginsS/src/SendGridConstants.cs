using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

/// <summary>
/// Constants used for SendGrid channel plugin.
/// </summary>
[Localizable(false)]
public static class SendGridConstants
{
    /// <summary>
    /// Port 587 is SMTP submission. SendGrid's SMTP login uses the literal user name "apikey", with
    /// the API key as password.
    /// </summary>
    public const string DefaultSMTPDomain = "smtp.sendgrid.net";
    public const int DefaultSMTPPort = 587;
    public const string DefaultSmtpUserName = "apikey";

    /// <summary>
    /// The maximum number of events retry for errors to send an email in one batch send.
    /// Only used when the SendGrid channel failed to batch send already once before.
    /// This is to get around transient errors resulting from our side sending too many events at once too quickly.
    /// </summary>
    public const int DefaultRateLimitMaximumRetry = 15;

    /// <summary>
    /// The maximum number of SendGrid email headers customer can use in one SMTP transaction. 0 means no restrictions from SendGrid.
    /// </summary>
    public const int DefaultCategoryMaxCount = 10;

    /// <summary>
    /// The minimum number of events retry for errors to send an email in one batch send.
    /// Only used when the SendGrid channel failed to batch send already once before.
    /// This is to get around transient errors resulting from our side sending too many events at once too quickly.
    /// </summary>
    public const int DefaultRateLimitMinimumRetry = 5;

    /// <summary>
    /// The maximum number of times the send threshold (the same Touch Point) can occur
    /// </summary>
    public const int DefaultMaxSendThresholds = 10;

    /// <summary>
    /// The trailing slash matters. Relative URIs combined with this base keep its path instead of
    /// replacing the last segment.
    /// </summary>
    public static readonly Uri DefaultWebApiUrl = new Uri("https://api.sendgrid.com/");
}

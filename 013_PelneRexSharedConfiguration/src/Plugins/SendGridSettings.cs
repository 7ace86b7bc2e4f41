/*
 * Holds the SendGrid plugin limits, batch sizes and timeouts as an init-only record with non-zero
 * defaults. Of its boolean flags, only EnableSmtpSSL defaults to true.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record SendGridSettings
{
    public int DefaultSendBatchLimit { get; init; } = 1000;

    public int DefaultSMTPPort { get; init; } = 587;

    /// <summary>
    /// 300000 milliseconds is five minutes.
    /// </summary>
    public int DefaultSMTPTimeoutInMilliseconds { get; init; } = 300000;

    /// <summary>
    /// This timeout is in minutes, unlike the SMTP one above, so 60 means one hour.
    /// </summary>
    public int DefaultRequestTimeoutInMinutes { get; init; } = 60;

    public int DefaultRecipientsPerBatch { get; init; } = 1000;

    public int DefaultChannelSyncImportFileCount { get; init; } = 200;

    public int DefaultEventImportBatchSize { get; init; } = 10000;

    public int MaxErrorMessages { get; init; } = 10;

    public int MaxContactPerPersonalizeContentGeneration { get; init; } = 10000;

    public int MaxReadQueueRetryAttempt { get; init; } = 10;

    public bool DisableCallbackServiceCheck { get; init; }

    public bool DisableSendEmailCampaign { get; init; }

    public bool EnableSmtpSSL { get; init; } = true;

    public bool EnableSandboxMode { get; init; }
}

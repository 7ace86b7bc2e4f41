/*
 * Holds default settings for a messaging service integration: service address, contact field
 * names, batch and send limits, retry limits and opt-out texts. Every property is init-only with
 * an inline default, so an instance keeps these defaults unless an object initializer or
 * with-expression replaces them, and values stay fixed after construction.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record MarigoldSettings
{
    public string ServiceUrl { get; init; } =
        @"https://aet.eccmp.com";

    public string StandardEmailFieldName { get; init; } =
        @"Email";

    public string BatchImportTypeId { get; init; } =
        @"FILE";

    public string BatchImportEncoding { get; init; } =
        @"UTF8";

    public string VmtaPoolId { get; init; } =
        @"100231";

    /// <summary>
    /// Several field names packed into one comma-separated string rather than a collection, so
    /// adding a name means extending this text.
    /// </summary>
    public string ExcludedDataFields { get; init; } =
        @"phone_sp10_status_id,email_sp1_status_id,domain_prefix,ak_pelnerex_recipient,pk_pelnerex_recipient_id";

    public string StandardPhoneFieldName { get; init; } =
        @"Phone";

    public string StandardPushFieldName { get; init; } =
        @"PRID";

    public string OptOutConfirmationMessage { get; init; } =
        @"You have been unsubscribed";

    public string OptOutMessage { get; init; } =
        @"Text XXX HELP for help, XXX STOP to opt-out. Msg&data rates may apply";

    public string DefaultCampaignTimeZone { get; init; } =
        @"UTC";

    public long MaximumBatchWrite { get; init; } =
        10_000;

    public long CampaignCodePage { get; init; } =
        65_001;

    /// <summary>
    /// This limit (3,000) and the minimum below (500) are independent defaults; the record itself
    /// does not relate them.
    /// </summary>
    public int MessagePerHourLimit { get; init; } =
        3_000;

    public int MinMessagePerHourLimit { get; init; } =
        500;

    public int DefaultMaxSendBatchSize { get; init; } =
        3_000;

    public int FileImportMaximumDuration { get; init; } =
        30;

    public int BatchWriteExportContactTimeout { get; init; } =
        24;

    public int CampaignTriggerSendThreadCount { get; init; } =
        8;

    public int CampaignTriggerSendBatchSize { get; init; } =
        100;

    public int CampaignStatMaxRetryCount { get; init; } =
        30;

    public int MaxFileRecordCount { get; init; } =
        1_000_000;

    /// <summary>
    /// Unit is minutes by name, unlike the seconds-based trigger retry delay below.
    /// </summary>
    public int RetryMaxDelayInMinutes { get; init; } =
        20;

    public int CampaignTriggerRetryCount { get; init; } =
        5;

    public int CampaignTriggerRetryMaxDelayInSeconds { get; init; } =
        30;

    public int FileUploadMaxSize { get; init; } =
        500_000_000;

    public int CampaignTriggerMaxMessageSize { get; init; } =
        8_388_608;
}

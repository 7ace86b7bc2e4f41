/*
 * Gathers the string constants the plugin shares: column and key names, table, index and
 * collection names, data-sync status values, folder and field-merge types, activity names,
 * fulfillment state labels, paging keys and a date format.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua;

/// <summary>
/// Marks these strings as not to be translated, so localization tooling treats them as fixed
/// identifiers.
/// </summary>
[Localizable(false)]
public static class CommonNames
{
    public const string RPContactID = "RPContactID";
    public const string ChannelExecutionID = "ChannelExecutionID";
    public const string ChannelID = "ChannelID";
    public const string ImportId = "ImportId";
    public const string SynchId = "SynchId";
    /// <summary>
    /// The value is "SendID" with a capital D, unlike the constant's name, so code that uses this
    /// constant gets that exact spelling.
    /// </summary>
    public const string SendId = "SendID";
    public const string SendType = "SendType";
    public const string DateSent = "DateSent";
    /// <summary>
    /// Each table and its collection share the same literal, and each index name is its table name
    /// prefixed with "IX_".
    /// </summary>
    public const string ImportStatusTableName = "NORTALIA_EloquaImportStatus";
    public const string ImportStatusTableIndex = "IX_NORTALIA_EloquaImportStatus";
    public const string ImportStatusCollectionName = "NORTALIA_EloquaImportStatus";
    public const string EmailSendLookupTableName = "NORTALIA_EloquaEmailSendLookup";
    public const string EmailSendLookupTableIndex = "IX_NORTALIA_EloquaEmailSendLookup";
    public const string EmailSendLookupCollectionName = "NORTALIA_EloquaEmailSendLookup";

    /// <summary>
    /// Status values are lowercase literals and must be matched exactly as written.
    /// </summary>
    public const string DataSynchStatusSuccess = "success";
    public const string DataSynchStatusPending = "pending";
    public const string DataSynchStatusActive = "active";
    public const string RawHtmlContent = "RawHtmlContent";
    /// <summary>
    /// Slash-separated year, month and day, then a 24-hour clock; MM is month while mm is minutes.
    /// </summary>
    public const string DefaultDateFormat = "yyyy/MM/dd HH:mm:ss";
    public const string Test = "TEST";
    public const string QueueListener = "QL";
    public const string Import = "import";
    public const string Export = "export";
    public const string FolderTypeEmail = "email";
    public const string FolderTypeCampaign = "campaign";
    public const string FolderTypeDynamicContent = "dynamicContent";
    public const string FieldMergeTypeContactField = "contactField";
    public const string FieldMergeTypeCustomObjectField = "customObjectField";

    public const string ActivityEmailSend = "EmailSend";
    public const string ActivityEmailOpen = "EmailOpen";
    /// <summary>
    /// The activity name spells "Clickthrough" with a lowercase t, while the fulfillment state
    /// label is "ClickThrough", so the two strings are not interchangeable.
    /// </summary>
    public const string ActivityEmailClickThrough = "EmailClickthrough";
    public const string ActivityBounceBack = "Bounceback";
    public const string ActivityUnsubscribe = "Unsubscribe";
    
    public const string FulfillmentActivitiesPageIndex = "faPageIndex";
    public const string FulfillmentActivitiesPageSize = "faPageSize";
    public const string FulfillmentStateSent = "Sent";
    public const string FulfillmentStateOpened = "Opened";
    public const string FulfillmentStateClickThrough = "ClickThrough";
    public const string FulfillmentStateBounced = "Bounced";
    public const string FulfillmentStateUnsubscribed = "Unsubscribed";
    /// <summary>
    /// Unlike the other states, these labels contain spaces or a comma, so they must be compared as
    /// whole strings.
    /// </summary>
    public const string FulfillmentStateNotOpened = "Not Opened";
    public const string FulfillmentStateOpenedNotClickThrough = "Opened, Not Clicked Through";
    public const string FulfillmentStateSpecificLinkClicks = "Specific Link Clicks";
    public const string UserRequest = "User Request";
    public const string Targeted = "Targeted";
    
    public const string OutputName = "OutputName";
}

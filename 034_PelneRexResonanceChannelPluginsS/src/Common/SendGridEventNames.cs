/*
 * Gathers one table name and the field names used with it as compile-time string constants.
 * Because const values are copied into every calling assembly at build time, changing a spelling
 * here only takes effect in callers that are rebuilt.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Common;

public static class SendGridEventNames
{
    /// <summary>
    /// The field names below are plain identifiers. Two entries with the same text would address
    /// the same field, so each value must stay distinct.
    /// </summary>
    public const string SendGridEventsTableName = "SendGridEvents";
    public const string EntryDateFieldName = "EntryDate";
    public const string EventFieldName = "Event";
    public const string EmailFieldName = "Email";
    public const string CategoryFieldName = "Category";
    public const string ResponseFieldName = "Response";
    public const string AttemptFieldName = "Attempt";
    public const string UrlFieldName = "Url";
    public const string StatusFieldName = "Status";
    public const string ReasonFieldName = "Reason";
    public const string TypeFieldName = "Type";
    public const string ChannelExecutionIdFieldName = "ChannelExecutionId";
    public const string ChannelIdFieldName = "ChannelId";
    public const string ClientIdFieldName = "ClientId";
    public const string TimestampFieldName = "Timestamp";
    public const string SgEventIdFieldName = "SgEventId";
    public const string IpAddressFieldName = "IpAddress";
    public const string UserAgentFieldName = "UserAgent";
    public const string SgMachineOpenFieldName = "SgMachineOpen";
}

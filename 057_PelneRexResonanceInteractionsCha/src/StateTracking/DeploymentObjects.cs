namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Names of the deployed event table and of the columns that the projection store reads from it;
/// they match the table definition written by TwilioEventStore.
/// </summary>
public static class DeploymentObjects
{
    public const string TableName_TwilioEvents = CommonNames.TwilioEventsTableName;

    public const string ColumnName_EventType = "EventType";
    public const string ColumnName_MessageSid = "MessageSid";
    public const string ColumnName_MessageStatus = "MessageStatus";
    public const string ColumnName_RPContactID = "RPContactID";
    public const string ColumnName_ErrorCode = "ErrorCode";
    public const string ColumnName_ErrorMessage = "ErrorMessage";
    public const string ColumnName_Body = "Body";
    public const string ColumnName_From = "From";
    public const string ColumnName_To = "To";
    public const string ColumnName_MessagingServiceSid = "MessagingServiceSid";
    public const string ColumnName_ReceivedUtc = "ReceivedUtc";
    public const string ColumnName_NortaliaTwilioEventsId = "NortaliaTwilioEventsId";
    public const string ColumnName_TriggerRecordId = "TriggerRecordId";
    public const string ColumnName_IsProcessed = CommonNames.IsProcessed;
    public const string ColumnName_CorrelationID = "CorrelationID";
}

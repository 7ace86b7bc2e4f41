using System.Data;
using System.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// One unprocessed row of the event table, as the projection store reads it back: the event's
/// type, the message and contact it belongs to, and the key under which it is marked processed.
/// </summary>
public sealed record TwilioInboxEvent
{
    public string? EventType { get; init; }
    public string? MessageSid { get; init; }
    public string? MessageStatus { get; init; }
    public string? RpContactId { get; init; }
    public string? ErrorCode { get; init; }
    public string? ErrorMessage { get; init; }
    public string? Body { get; init; }
    public string? From { get; init; }
    public string? To { get; init; }
    public string? MessagingServiceSid { get; init; }
    public DateTime? ReceivedUtc { get; init; }
    /// <summary>
    /// The row's own id (the NortaliaTwilioEventsId column), under which it is marked processed.
    /// </summary>
    public string? RowKey { get; init; }
    public long? TriggerRecordId { get; init; }

    /// <summary>
    /// The key the row was stored under (see <see cref="BuildEventKey"/>); it is kept when the
    /// contact id is filled in later, so it still matches the stored row.
    /// </summary>
    public string EventKey { get; init; } = string.Empty;

    /// <summary>
    /// The message, its status and the contact, joined by '|'; a missing part stays empty.
    /// </summary>
    public static string BuildEventKey(string? messageSid, string? messageStatus, string? rpContactId)
    {
        return string.Join("|", messageSid ?? string.Empty, messageStatus ?? string.Empty, rpContactId ?? string.Empty);
    }

    /// <summary>
    /// Reads a row of the columns the projection store selects. DBNull and empty values read as
    /// null; the trigger record id is stored as invariant text.
    /// </summary>
    public static TwilioInboxEvent FromDataRow(DataRow row)
    {
        var messageSid = Text(row, DeploymentObjects.ColumnName_MessageSid);
        var messageStatus = Text(row, DeploymentObjects.ColumnName_MessageStatus);
        var rpContactId = Text(row, DeploymentObjects.ColumnName_RPContactID);
        var received = row[DeploymentObjects.ColumnName_ReceivedUtc];
        var triggerRecordId = Text(row, DeploymentObjects.ColumnName_TriggerRecordId);

        return new TwilioInboxEvent
        {
            EventType = Text(row, DeploymentObjects.ColumnName_EventType),
            MessageSid = messageSid,
            MessageStatus = messageStatus,
            RpContactId = rpContactId,
            ErrorCode = Text(row, DeploymentObjects.ColumnName_ErrorCode),
            ErrorMessage = Text(row, DeploymentObjects.ColumnName_ErrorMessage),
            Body = Text(row, DeploymentObjects.ColumnName_Body),
            From = Text(row, DeploymentObjects.ColumnName_From),
            To = Text(row, DeploymentObjects.ColumnName_To),
            MessagingServiceSid = Text(row, DeploymentObjects.ColumnName_MessagingServiceSid),
            ReceivedUtc = received is DBNull or null ? null : Convert.ToDateTime(received, CultureInfo.InvariantCulture),
            RowKey = Text(row, DeploymentObjects.ColumnName_NortaliaTwilioEventsId),
            TriggerRecordId = triggerRecordId is null ? null : long.Parse(triggerRecordId, CultureInfo.InvariantCulture),
            EventKey = BuildEventKey(messageSid, messageStatus, rpContactId),
        };
    }

    private static string? Text(DataRow row, string column)
    {
        var value = row[column];
        if (value is DBNull || value is null)
        {
            return null;
        }

        var text = Convert.ToString(value, CultureInfo.InvariantCulture);
        return string.IsNullOrEmpty(text) ? null : text;
    }
}

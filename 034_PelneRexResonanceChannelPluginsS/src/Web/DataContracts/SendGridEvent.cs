/*
 * Represents one delivery or engagement event and implements IChannelCallbackServiceData. It is
 * built from either a database row or a set of name/value attributes. Both Create overloads fill
 * the same properties, split the stored comma-joined category back into an array, and turn a
 * stored DateTime into a Unix timestamp. Several text properties keep whatever was assigned but
 * cut it to a column size when read, and a null value reads as empty. Members without DataMember,
 * such as EntryDate and Timestamp, are left out of contract serialization.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Data;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class SendGridEvent : IChannelCallbackServiceData
{
    

    /// <summary>
    /// Upper bound on the joined category text; FlattenCategory cuts anything longer down to this
    /// many characters.
    /// </summary>
    public const int CategoryFieldMaxColumnSize = 1000;

    /// <summary>
    /// Reads each column through the column map, and null strings become empty. A null Timestamp
    /// leaves SourceTimestamp null. SgMachineOpen is true only when the stored text parses as the
    /// boolean true.
    /// </summary>
    public static SendGridEvent Create(IDataReader reader, IReadOnlyDictionary<string, int> columnMap) => new SendGridEvent
    {
        ChannelId = reader.GetValue<string>("ChannelId", columnMap) ?? string.Empty,
        ChannelExecutionId = reader.GetValue<int?>("ChannelExecutionId", columnMap),
        SgEventId = reader.GetValue<string>("SgEventId", columnMap) ?? string.Empty,
        EntryDate = reader.GetValue<DateTime?>("EntryDate", columnMap),
        Event = reader.GetValue<string>("Event", columnMap) ?? string.Empty,
        Email = reader.GetValue<string>("Email", columnMap) ?? string.Empty,
        SourceCategory = ExplodeCategory(reader.GetValue<string>("Category", columnMap) ?? string.Empty),
        Response = reader.GetValue<string>("Response", columnMap) ?? string.Empty,
        Attempt = reader.GetValue<string>("Attempt", columnMap) ?? string.Empty,
        Url = reader.GetValue<string>("Url", columnMap) ?? string.Empty,
        Status = reader.GetValue<string>("Status", columnMap) ?? string.Empty,
        Reason = reader.GetValue<string>("Reason", columnMap) ?? string.Empty,
        Type = reader.GetValue<string>("Type", columnMap) ?? string.Empty,
        ClientId = reader.GetValue<string>("ClientId", columnMap) ?? string.Empty,
        SourceTimestamp = reader.GetValue<DateTime?>("Timestamp", columnMap) is { } t1 ? (long)Utils.DateTimeToUnixTimestamp(t1) : null,
        IpAddress = reader.GetValue<string>("IpAddress", columnMap) ?? string.Empty,
        UserAgent = reader.GetValue<string>("UserAgent", columnMap) ?? string.Empty,
        SgMachineOpen = bool.TryParse(reader.GetValue<string>("SgMachineOpen", columnMap) ?? string.Empty, out var isMachineOpen) ? isMachineOpen : false
    };

    /// <summary>
    /// Every attribute name read below must be present, because indexing the dictionary throws
    /// KeyNotFoundException for a missing one. Dictionary.Add throws on a repeated name. Null
    /// values become empty strings through interpolation.
    /// </summary>
    public static SendGridEvent Create(IEnumerable<DataReaderAttribute> reader)
    {
        var dict = new Dictionary<string, object?>();
        
        foreach (var attribute in reader)
        {
            dict.Add(attribute.AttributeName, attribute.Value);
        }
        
        // ChannelExecutionId and EntryDate use as casts, so a value boxed as another type, such as
        // a long 5, yields null rather than throwing.
        var readerSendgridEvent = new SendGridEvent
        {
            ChannelId = $"{dict["ChannelId"]}",
            ChannelExecutionId = dict["ChannelExecutionId"] as int?,
            SgEventId = $"{dict["SgEventId"]}",
            EntryDate = dict["EntryDate"] as DateTime?,
            Event = $"{dict["Event"]}",
            Email = $"{dict["Email"]}",
            SourceCategory = ExplodeCategory($"{dict["Category"]}"),
            Response = $"{dict["Response"]}",
            Attempt = $"{dict["Attempt"]}",
            Url = $"{dict["Url"]}",
            Status = $"{dict["Status"]}",
            Reason = $"{dict["Reason"]}",
            Type = $"{dict["Type"]}",
            ClientId = $"{dict["ClientId"]}",
            IpAddress = $"{dict["IpAddress"]}",
            UserAgent = $"{dict["UserAgent"]}"
        };

        // Only a boxed DateTime sets SourceTimestamp; any other value leaves it null.
        if (dict["Timestamp"] is DateTime t1)
            readerSendgridEvent.SourceTimestamp = (long)Utils.DateTimeToUnixTimestamp(t1);

        // A failed parse leaves SgMachineOpen at its default, false.
        if (bool.TryParse($"{dict["SgMachineOpen"]}", out var isMachineOpen))
            readerSendgridEvent.SgMachineOpen = isMachineOpen;

        return readerSendgridEvent;
    }
    
    /// <summary>
    /// Splits on commas without trimming, so "a, b" yields "a" and " b". Null, empty or
    /// whitespace-only input yields an empty array.
    /// </summary>
    private static string[] ExplodeCategory(string category)
    {
        if (string.IsNullOrWhiteSpace(category))
            return [];
        return category.Split(",");
    }

    [DataMember(Name = "event")]
    public string Event { get; set; }

    [DataMember(Name = "email")]
    public string Email { get; set; }

    // Full category string will be limited to 1,000 chars based on the data context
    [DataMember(Name = "category")]
    public string[] SourceCategory { get; set; }

    public string Category => FlattenCategory;

    /// <summary>
    /// Joins SourceCategory with commas and cuts the result to CategoryFieldMaxColumnSize. For
    /// example, two 600-character entries join to 1201 characters and come back as the first 1000.
    /// A null or empty array gives an empty string.
    /// </summary>
    public string FlattenCategory
    {
        get
        {
            if (SourceCategory == null || SourceCategory.Length == 0)
                return string.Empty;

            var joinedString = string.Join(",", SourceCategory);

            if (joinedString.Length > CategoryFieldMaxColumnSize)
                joinedString = joinedString[..CategoryFieldMaxColumnSize];

            return joinedString;
        }
    }
    
    /// <summary>
    /// The backing field keeps the full assigned text, and the getter returns at most this many
    /// characters. A 3000-character response reads back as its first 2048, and a serializer reading
    /// the property sees the cut value.
    /// </summary>
    public const int ResponseFieldMaxColumnSize = 2048;
    private string? _response;
    [DataMember(Name = "response")]
    public string Response 
    {
        get
        {
            var response = _response ?? string.Empty;
            if (response.Length > ResponseFieldMaxColumnSize)
                response = response[..ResponseFieldMaxColumnSize];
            return response;
        }
        set => _response = value;
    }
    
    /// <summary>
    /// Follows the same keep-full, cut-on-read pattern as Response, with a 500-character limit.
    /// </summary>
    public const int AttemptFieldMaxColumnSize = 500;
    private string? _attempt;
    [DataMember(Name = "attempt")]
    public string Attempt 
    {
        get
        {
            var attempt = _attempt ?? string.Empty;
            if (attempt.Length > AttemptFieldMaxColumnSize)
                attempt = attempt[..AttemptFieldMaxColumnSize];
            return attempt;
        }
        set => _attempt = value;
    }
    
    public const int UrlFieldMaxColumnSize = 2048;
    private string? _url;
    [DataMember(Name = "url")]
    public string Url 
    {
        get
        {
            var url = _url ?? string.Empty;
            if (url.Length > UrlFieldMaxColumnSize)
                url = url[..UrlFieldMaxColumnSize];
            return url;
        }
        set => _url = value;
    }

    [DataMember(Name = "status")]
    public string Status { get; set; }

    /// <summary>
    /// Reason allows the longest text, 8192 characters, under the same cut-on-read rule.
    /// </summary>
    public const int ReasonFieldMaxColumnSize = 8192;
    private string? _reason;
    [DataMember(Name = "reason")]
    public string Reason 
    {
        get
        {
            var reason = _reason ?? string.Empty;
            if (reason.Length > ReasonFieldMaxColumnSize)
                reason = reason[..ReasonFieldMaxColumnSize];
            return reason;
        }
        set => _reason = value;
    }

    [DataMember(Name = "type")]
    public string Type { get; set; }
    
    [DataMember(Name = "channelExecutionId")]
    public int? ChannelExecutionId { get; set; }
    
    [DataMember(Name = "channelId")]
    public string ChannelId { get; set; }

    [DataMember(Name = "clientId")]
    public string ClientId { get; set; }

    /// <summary>
    /// Holds the Unix timestamp as a long; Timestamp and GetSendGridTimestamp turn it back into a
    /// DateTime.
    /// </summary>
    [DataMember(Name = "timestamp")]
    public long? SourceTimestamp { get; set; }
    
    [DataMember(Name = "sg_event_id")]
    public string SgEventId { get; set; }

    public const int UserAgentFieldMaxColumnSize = 2048;
    private string? _userAgent;
    [DataMember(Name = "useragent")]
    public string UserAgent 
    {
        get
        {
            var userAgent = _userAgent ?? string.Empty;
            if (userAgent.Length > UserAgentFieldMaxColumnSize)
                userAgent = userAgent[..UserAgentFieldMaxColumnSize];
            return userAgent;
        }
        set => _userAgent = value;
    }
    
    [DataMember(Name = "ip")]
    public string IpAddress { get; set; }

    /// <summary>
    /// Has no DataMember, so EntryDate is set only by the Create overloads and is neither written
    /// nor read by contract serialization.
    /// </summary>
    public DateTime? EntryDate { get; set; }

    [DataMember(Name = "sg_machine_open")]
    public bool SgMachineOpen { get; set; }

    /// <summary>
    /// Returns null when no timestamp was set, otherwise the converted DateTime.
    /// </summary>
    public DateTime? GetSendGridTimestamp()
    {
        if (SourceTimestamp != null)
            return Utils.UnixTimestampToDateTime(SourceTimestamp.Value);
        else
            return null;
    }

    public DateTime? Timestamp => GetSendGridTimestamp();
}

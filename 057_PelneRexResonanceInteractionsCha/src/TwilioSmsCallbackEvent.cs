/*
 * Holds one SMS callback record as string properties, built from a sequence of named data-reader
 * attributes. Create turns the attributes into a name-to-value dictionary and copies each expected
 * entry into its property. A record missing any of those names makes Create throw instead of
 * returning a partly filled object. DataMember names set the external field names, and one group
 * of them differs from the keys Create reads. The six properties marked with the ignore attribute
 * are never set by Create and stay null until a caller assigns them.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio;

public class TwilioSmsCallbackEvent : IChannelCallbackServiceData
{
    /// <summary>
    /// Each property is read by a fixed attribute name, so the input must contain every listed
    /// name. If one is missing, the dictionary indexer throws KeyNotFoundException. Attributes
    /// whose names are not listed are ignored. A null reader makes the LINQ call throw
    /// ArgumentNullException.
    /// </summary>
    public static TwilioSmsCallbackEvent Create(IEnumerable<DataReaderAttribute> reader)
    {
        // ToDictionary throws ArgumentException when two attributes share a name, and throws
        // ArgumentNullException for a null name. Input with duplicate names is rejected, not
        // merged.
        var keyValDict = reader.ToDictionary(dataReaderAttribute => dataReaderAttribute.AttributeName, dataReaderAttribute => dataReaderAttribute.Value);

        // Appending string.Empty turns a null value into "" (for example, a missing ErrorCode
        // value becomes ""). A non-string value becomes its ToString text, so no string property
        // is left null.
        return new TwilioSmsCallbackEvent()
        {
            MessagingServiceSid = keyValDict["MessagingServiceSid"] + string.Empty,
            ApiVersion = keyValDict["ApiVersion"] + string.Empty,
            MessageStatus = keyValDict["MessageStatus"] + string.Empty,
            SmsSid = keyValDict["SmsSid"] + string.Empty,
            SmsStatus = keyValDict["SmsStatus"] + string.Empty,
            To = keyValDict["To"] + string.Empty,
            From = keyValDict["From"] + string.Empty,
            MessageSid = keyValDict["MessageSid"] + string.Empty,
            AccountSid = keyValDict["AccountSid"] + string.Empty,
            ErrorMessage = keyValDict["ErrorMessage"] + string.Empty,
            ErrorCode = keyValDict["ErrorCode"] + string.Empty,

            EventType = keyValDict["EventType"] + string.Empty,
            MessagingServiceIdFromEvent = keyValDict["MessagingServiceSidFromEvent"] + string.Empty,
            ClickTime = keyValDict["ClickTime"] + string.Empty,
            SmsSidFromEvent = keyValDict["SmsSidFromEvent"] + string.Empty,
            Link = keyValDict["Link"] + string.Empty,
            AccountSidFromEvent = keyValDict["AccountSidFromEvent"] + string.Empty,
            StatusCallback = keyValDict["StatusCallback"] + string.Empty,
            UserAgent = keyValDict["UserAgent"] + string.Empty,
            ToCountry = keyValDict["ToCountry"] + string.Empty,
            ToState = keyValDict["ToState"] + string.Empty,
            SmsMessageSid = keyValDict["SmsMessageSid"] + string.Empty,
            NumMedia = keyValDict["NumMedia"] + string.Empty,
            ToCity = keyValDict["ToCity"] + string.Empty,
            FromZip = keyValDict["FromZip"] + string.Empty,
            FromState = keyValDict["FromState"] + string.Empty,
            FromCity = keyValDict["FromCity"] + string.Empty,
            Body = keyValDict["Body"] + string.Empty,
            FromCountry = keyValDict["FromCountry"] + string.Empty,
            ToZip = keyValDict["ToZip"] + string.Empty,
            NumSegments = keyValDict["NumSegments"] + string.Empty
        };
    }

    /// <summary>
    /// These DataMember names match the keys Create reads.
    /// </summary>
    [DataMember(Name = "MessagingServiceSid")]
    public string MessagingServiceSid { get; set; }

    [DataMember(Name = "ApiVersion")]
    public string ApiVersion { get; set; }

    [DataMember(Name = "MessageStatus")]
    public string MessageStatus { get; set; }

    [DataMember(Name = "SmsSid")]
    public string SmsSid { get; set; }

    [DataMember(Name = "SmsStatus")]
    public string SmsStatus { get; set; }

    [DataMember(Name = "To")]
    public string To { get; set; }

    [DataMember(Name = "From")]
    public string From { get; set; }

    [DataMember(Name = "MessageSid")]
    public string MessageSid { get; set; }

    [DataMember(Name = "AccountSid")]
    public string AccountSid { get; set; }

    [DataMember(Name = "ErrorMessage")]
    public string ErrorMessage { get; set; }

    [DataMember(Name = "ErrorCode")]
    public string ErrorCode { get; set; }

    /// <summary>
    /// From here to User_Agent, the serialized names use underscores and differ from the dictionary
    /// keys in Create. For example, Create reads "MessagingServiceSidFromEvent" into this group,
    /// but that property serializes as "Messaging_Service_Id". Renaming a key and renaming a
    /// DataMember must be done separately.
    /// </summary>
    [DataMember(Name = "Event_Type")]
    public string EventType { get; set; }

    [DataMember(Name = "Messaging_Service_Id")]
    public string MessagingServiceIdFromEvent { get; set; }

    [DataMember(Name = "Click_Time")]
    public string ClickTime { get; set; }

    [DataMember(Name = "Sms_Sid")]
    public string SmsSidFromEvent { get; set; }

    [DataMember(Name = "Link")]
    public string Link { get; set; }

    [DataMember(Name = "Account_Sid")]
    public string AccountSidFromEvent { get; set; }

    [DataMember(Name = "Status_Callback")]
    public string StatusCallback { get; set; }

    [DataMember(Name = "User_Agent")]
    public string UserAgent { get; set; }

    /// <summary>
    /// From here down, serialized names again match the keys Create reads.
    /// </summary>
    [DataMember(Name = "ToCountry")]
    public string ToCountry { get; set; }

    [DataMember(Name = "ToState")]
    public string ToState { get; set; }

    [DataMember(Name = "SmsMessageSid")]
    public string SmsMessageSid { get; set; }

    [DataMember(Name = "NumMedia")]
    public string NumMedia { get; set; }

    [DataMember(Name = "ToCity")]
    public string ToCity { get; set; }

    [DataMember(Name = "FromZip")]
    public string FromZip { get; set; }

    [DataMember(Name = "FromState")]
    public string FromState { get; set; }

    [DataMember(Name = "FromCity")]
    public string FromCity { get; set; }

    [DataMember(Name = "Body")]
    public string Body { get; set; }

    [DataMember(Name = "FromCountry")]
    public string FromCountry { get; set; }

    [DataMember(Name = "ToZip")]
    public string ToZip { get; set; }

    [DataMember(Name = "NumSegments")]
    public string NumSegments { get; set; }

    /// <summary>
    /// Create never assigns this property or the five that follow, so they stay null after Create.
    /// </summary>
    [CallbackServiceDataPropertyIgnore]
    public DateTime? EntryDate { get; set; }

    [CallbackServiceDataPropertyIgnore]
    public int? ChannelExecutionId { get; set; }

    [CallbackServiceDataPropertyIgnore]
    public string ChannelId { get; set; }

    [CallbackServiceDataPropertyIgnore]
    public string Event { get; set; }

    [CallbackServiceDataPropertyIgnore]
    public string Email { get; set; }

    [CallbackServiceDataPropertyIgnore]
    public string ClientId { get; set; }
}

#nullable disable
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "AsyncResponseType")]
public enum AsyncResponseType
{
    None,
    email,
    FTP,
    HTTPPost
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "CompressionEncoding")]
public enum CompressionEncoding
{
    base64
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "CompressionType")]
public enum CompressionType
{
    gzip
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DailyRecurrencePatternTypeEnum")]
public enum DailyRecurrencePatternTypeEnum
{
    Interval,
    EveryWeekDay
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DataExtensionFieldType")]
public enum DataExtensionFieldType
{
    Text,
    Number,
    Date,
    Boolean,
    EmailAddress,
    Phone,
    Decimal,
    Locale
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DataSourceTypeEnum")]
public enum DataSourceTypeEnum
{
    List,
    CustomObject,
    DomainExclusion,
    SalesForceReport,
    SalesForceCampaign,
    FilterDefinition,
    OptOutList
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DateTimeUnitOfMeasure")]
public enum DateTimeUnitOfMeasure
{
    Days,
    Weeks,
    Months,
    Years,
    None
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DayOfWeekEnum")]
public enum DayOfWeekEnum
{
    Sunday,
    Monday,
    Tuesday,
    Wednesday,
    Thursday,
    Friday,
    Saturday
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DeliveryProfileDomainTypeEnum")]
public enum DeliveryProfileDomainTypeEnum
{
    DefaultDomain,
    CustomDomain
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "DeliveryProfileSourceAddressTypeEnum")]
public enum DeliveryProfileSourceAddressTypeEnum
{
    DefaultPrivateIPAddress,
    CustomPrivateIPAddress
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "EmailType")]
public enum EmailType
{
    Text,
    HTML
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "EventType")]
public enum EventType
{
    Open,
    Click,
    HardBounce,
    SoftBounce,
    OtherBounce,
    Unsubscribe,
    Sent,
    NotSent,
    Survey,
    ForwardedEmail,
    ForwardedEmailOptIn
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ExtractParameterDataType")]
public enum ExtractParameterDataType
{
    datetime,
    @bool,
    @string,
    integer,
    dropdown
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "FileType")]
public enum FileType
{
    CSV,
    TAB,
    Other
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "HourlyRecurrencePatternTypeEnum")]
public enum HourlyRecurrencePatternTypeEnum
{
    Interval
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ImportDefinitionColumnBasedActionType")]
public enum ImportDefinitionColumnBasedActionType
{
    AddAndUpdate,
    AddButDoNotUpdate,
    Delete,
    Skip,
    UpdateButDoNotAdd
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ImportDefinitionFieldMappingType")]
public enum ImportDefinitionFieldMappingType
{
    InferFromColumnHeadings,
    MapByOrdinal,
    ManualMap
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ImportDefinitionSubscriberImportType")]
public enum ImportDefinitionSubscriberImportType
{
    Email,
    SMS
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ImportDefinitionUpdateType")]
public enum ImportDefinitionUpdateType
{
    AddAndUpdate,
    AddAndDoNotUpdate,
    UpdateButDoNotAdd,
    Merge,
    Overwrite,
    ColumnBased
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "LayoutType")]
public enum LayoutType
{
    HTMLWrapped,
    RawText,
    SMS
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ListAttributeFieldType")]
public enum ListAttributeFieldType
{
    Text,
    Number,
    Date,
    Boolean,
    Decimal
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ListClassificationEnum")]
public enum ListClassificationEnum
{
    ExactTargetList,
    PublicationList,
    SuppressionList
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "ListTypeEnum")]
public enum ListTypeEnum
{
    Public,
    Private,
    SalesForce,
    GlobalUnsubscribe,
    Master
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "LogicalOperators")]
public enum LogicalOperators
{
    OR,
    AND
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "MinutelyRecurrencePatternTypeEnum")]
public enum MinutelyRecurrencePatternTypeEnum
{
    Interval
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "MonthOfYearEnum")]
public enum MonthOfYearEnum
{
    January,
    February,
    March,
    April,
    May,
    June,
    July,
    August,
    September,
    October,
    November,
    December
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "MonthlyRecurrencePatternTypeEnum")]
public enum MonthlyRecurrencePatternTypeEnum
{
    ByDay,
    ByWeek
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "OverrideType")]
public enum OverrideType
{
    DoNotOverride,
    Override,
    OverrideExceptWhenNull
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "Priority")]
public enum Priority
{
    Low,
    Medium,
    High
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "PropertyType")]
public enum PropertyType
{
    @string,
    boolean,
    @double,
    datetime
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "RecurrenceRangeTypeEnum")]
public enum RecurrenceRangeTypeEnum
{
    EndAfter,
    EndOn
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "RecurrenceTypeEnum")]
public enum RecurrenceTypeEnum
{
    Secondly,
    Minutely,
    Hourly,
    Daily,
    Weekly,
    Monthly,
    Yearly
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "RequestType")]
public enum RequestType
{
    Synchronous,
    Asynchronous
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "RespondWhen")]
public enum RespondWhen
{
    Never,
    OnError,
    Always,
    OnConversationError,
    OnConversationComplete,
    OnCallComplete
}

[Serializable]
[GeneratedCode("System.Xml", "4.6.1064.2")]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI", TypeName = "SalutationSourceEnum")]
public enum SalutationSourceEnum
{
    Default,
    ContentLibrary,
    None
}

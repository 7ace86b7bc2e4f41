/*
 * Collects string constants used as keys and names across the plugin. They include very short XML
 * attribute keys, setting and paging keys, body kind keys, three space-separated labels, and a
 * name with the same prefix as the temp table names, followed by four names. Callers match against
 * these exact spellings, so editing a value changes what they read or write.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

/// <summary>
/// Localizable(false) tells design-time tools and analyzers that these strings are identifiers, not
/// text to translate, so they must not vary by language.
/// </summary>
[Localizable(false)]
public static class CommonNames
{
    /// <summary>
    /// The XML attribute keys are one or two letters long. Each must differ from every other key,
    /// or two settings would share one attribute.
    /// </summary>
    public const string ChtmlFileXmlAttributeKey = "h";
    public const string CtextFileXmlAttributeKey = "t";
    public const string CheaderFileXmlAttributeKey = "r";
    public const string FromEmailAddressXmlAttributeKey = "f";
    public const string FromNameXmlAttributeKey = "n";
    public const string SubjectLineXmlAttributeKey = "u";
    public const string ReplyToAddressXmlAttributeKey = "rt";
    public const string ReplyToNameXmlAttributeKey = "rn";
    public const string TotalCampaignRowCountXmlAttributeKey = "c";
    public const string EmailCampaignSendingFlag = "x";
    public const string EmailAddress = "EmailAddress";
    public const string SendAddress = "SendAddress";
    public const string Template = "template";
    /// <summary>
    /// These three values contain spaces, so they cannot double as XML names or simple identifiers.
    /// </summary>
    public const string InvalidAddresses = "Invalid Addresses";
    public const string InvalidSenderAddresses = "Invalid Sender Addresses";
    public const string InvalidBccAddresses = "Invalid Bcc Addresses";
    public const string LastUnsubImport = "lastUnsubImport";
    public const string ImportUnsubFrequency = "importUnsubFrequency";
    /// <summary>
    /// These two keys hold paging values, one for the page index and one for the page size.
    /// </summary>
    public const string FulfillmentActivitiesPageIndex = "faPageIndex";
    public const string FulfillmentActivitiesPageSize = "faPageSize";
    public const string MarketingEmailField = "email";    
    public const string HtmlBody = "html";
    public const string TextBody = "text";
    public const string SendGridMailMergeTemplates = "NORTALIA_SendGridMailMergeTemplates";
    public const string MailMergeId = "MailMergeId";
    public const string ContentType = "ContentType";
    public const string TemplateContent = "TemplateContent";
    public const string DateCreated = "DateCreated";
}

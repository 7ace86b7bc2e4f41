using System.Globalization;
using System.Text.RegularExpressions;
using Fluid;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content.Dynamic;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content.Links;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content;

/// <summary>
/// SMS/MMS rendering for the Twilio channel: template rendering, mobile-content tagging and link
/// personalization.
///
/// - Dynamic images are lifted out of the SMS body and carried separately as
///   <see cref="TwilioMessage.MediaUrls"/>.
/// - A "[RPICONTENTSID]...[/RPICONTENTSID]" marker in the rendered body is lifted out into
///   <see cref="TwilioMessage.ContentSid"/>.
/// - URL tags are personalized via the injected <see cref="ITwilioLinkPersonalizer"/>.
/// </summary>
internal sealed class TwilioContentRenderer
{
    /// <summary>
    /// A Content API card SID is declared inside the "[RPICONTENTSID]...[/RPICONTENTSID]" tag.
    /// </summary>
    private static readonly Regex ContentSidMarker = new Regex(
        "\\[RPICONTENTSID\\](?<sid>.*?)\\[/RPICONTENTSID\\]",
        RegexOptions.Compiled | RegexOptions.Singleline);

    public TwilioContentRenderer(
        TwilioRenderContext context,
        ITwilioMmsAssetStore mmsAssetStore,
        ITwilioLinkPersonalizer? linkPersonalizer = null)
    {
        this.Context = context;
        this.MmsAssetStore = mmsAssetStore;
        this.LinkPersonalizer = linkPersonalizer ?? new TwilioLinkPersonalizer(context);
        this.MultimediaImagesMap = new Dictionary<string, Uri>();
    }

    private TwilioRenderContext Context { get; }
    private ITwilioMmsAssetStore MmsAssetStore { get; }
    private ITwilioLinkPersonalizer LinkPersonalizer { get; }
    private Dictionary<string, Uri> MultimediaImagesMap { get; }

    #region Content tagging

    /// <summary>
    /// Converts an embedded content object into a string tag.
    /// SMS/MMS output tags differ from email HTML: a dynamic image becomes "[RPIMMS]MmsAssetGUID[/RPIMMS]"
    /// (registered in <see cref="MultimediaImagesMap"/> with its resource URL and lifted out as an MMS
    /// attachment by <see cref="ResolveMmsMedia"/>) and dynamic content tables are not supported.
    /// </summary>
    public string GenerateContentTag(
        ISerializor embeddedObject,
        bool isHTML,
        bool isTestFulfillment,
        IContentFormat? contentFormat)
    {
        try
        {
            var template = this.Context.Template;
            if (embeddedObject == null)
            {
                return string.Empty;
            }

            if (embeddedObject is IAttribute attribute)
            {
                return BuildAttributeTag(
                    attribute,
                    contentFormat,
                    template.SystemDateFormat,
                    this.Context.IsDocumentDatabase,
                    this.Context.QueryGenerator);
            }

            if (embeddedObject is PersonalizedLink personalizedLink)
            {
                return this.LinkPersonalizer.RegisterPersonalizedLink(personalizedLink, isTestFulfillment);
            }

            if (embeddedObject is TwilioContentSidInsert contentSidInsert)
            {
                // A Content API card: emit a body-inline marker the renderer lifts out into
                // TwilioMessage.ContentSid.
                return $"[RPICONTENTSID]{contentSidInsert.ContentSid}[/RPICONTENTSID]";
            }

            if (template.MobileMessaging == MobileMessagingType.SMS)
            {
                var mmsContentURL = string.Empty;
                if (embeddedObject is IImageContent
                    || (embeddedObject is ExternalFileObject externalFileObject && string.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase))
                    || (embeddedObject is IWebDynamicContent webDynamicContent && webDynamicContent.IsOutboundRealtimeActivated))
                {
                    var deliveredResourceURL = string.Empty;
                    // A 32-character hex key without dashes, used both as the map key and inside
                    // the body marker.
                    mmsContentURL = Guid.NewGuid().ToString().Replace("-", string.Empty);

                    if (embeddedObject is ExternalFileObject externalFile && !string.IsNullOrEmpty(externalFile.FileURL))
                    {
                        // Only spaces are escaped; other characters in the stored file URL pass
                        // through as-is.
                        deliveredResourceURL = externalFile.FileURL.Replace(" ", "%20");
                    }
                    else if (embeddedObject is IWebDynamicContent dynamicContent)
                    {
                        deliveredResourceURL = this.Context.GetRealtimeDynamicImageURL(dynamicContent, contentFormat);
                    }
                    else if (embeddedObject is IImageContent imageContent)
                    {
                        deliveredResourceURL = this.MmsAssetStore.GetUrl(imageContent.ID);
                    }

                    if (!string.IsNullOrWhiteSpace(deliveredResourceURL))
                    {
                        // The guid key is new per call, so Add never collides; an empty resolved
                        // URL registers nothing, leaving its "[RPIMMS]" marker unresolved so the
                        // message is later dropped or the preview reported malformed. A relative
                        // or malformed URL makes new Uri throw, which the catch below logs and
                        // rethrows.
                        this.MultimediaImagesMap.Add(mmsContentURL, new Uri(deliveredResourceURL));
                    }
                }

                // Dynamic and text content return their own output here even though an image check
                // above may already have registered a map entry for them.
                if (embeddedObject is DynamicContent dynamicContentObject)
                {
                    return ProcessDynamicContentObject(dynamicContentObject, template, isTestFulfillment);
                }

                if (embeddedObject is TextContent textContent)
                {
                    return textContent.Content;
                }

                // Reached for image-like objects and for any other object on a text-message
                // template; the key is empty when no image branch ran, and such objects emit nothing.
                return string.IsNullOrEmpty(mmsContentURL) ? string.Empty : $"[RPIMMS]{mmsContentURL}[/RPIMMS]";
            }

            // Reached only for non text-message templates, where a realtime image is inlined as
            // its URL instead of a marker.
            if (embeddedObject is IWebDynamicContent dynamicWeb && dynamicWeb.IsOutboundRealtimeActivated)
            {
                var dynamicImage = this.Context.GetRealtimeDynamicImageURL(dynamicWeb, contentFormat);
                return string.IsNullOrEmpty(dynamicImage) ? string.Empty : dynamicImage;
            }

            if (embeddedObject is DynamicTableContent)
            {
                // Dynamic content tables/decisioning are not supported on the SMS/MMS channel.
                return string.Empty;
            }

            if (embeddedObject is DynamicContent dynamicContent2)
            {
                return ProcessDynamicContentObject(dynamicContent2, template, isTestFulfillment);
            }

            // Text content is always generated in HTML mode, whatever isHTML says.
            return this.Context.BaseGenerateContentTag(
                embeddedObject,
                (embeddedObject is TextContent) || isHTML,
                isTestFulfillment,
                contentFormat);
        }
        catch (Exception ex)
        {
            // The exception is reported and then rethrown unchanged, so callers still see the
            // failure.
            ex.HandleException("Business Error");
            throw;
        }
    }

    /// <summary>
    /// Lifts resolved media markers ("[RPIMMS]...[/RPIMMS]") still present in the rendered body out
    /// of it and returns them as attachments. Returns null attachments when nothing resolved.
    /// </summary>
    private (string Body, List<Uri>? MediaUrls) ResolveMmsMedia(string body)
    {
        return ResolveMmsMarkers(body, this.MultimediaImagesMap);
    }

    /// <summary>
    /// Lifts each "[RPIMMS]<guid>[/RPIMMS]" marker whose guid appears in <paramref name="media"/>
    /// out of the body and returns them as attachments. Returns null attachments when nothing resolved.
    /// </summary>
    internal static (string Body, List<Uri>? MediaUrls) ResolveMmsMarkers(string body, IReadOnlyDictionary<string, Uri> media)
    {
        List<Uri>? mediaUrls = null;
        // Each marker is looked up from the map rather than parsed from the body, so only markers
        // produced by this renderer instance are lifted; attachment order follows dictionary
        // enumeration, not position in the body.
        foreach (var (guid, url) in media)
        {
            var marker = $"[RPIMMS]{guid}[/RPIMMS]";
            if (body.Contains(marker))
            {
                // Replace removes every occurrence of the marker, but the URL is added once, so a
                // repeated image yields one attachment.
                body = body.Replace(marker, string.Empty);
                (mediaUrls ??= new List<Uri>()).Add(url);
            }
        }

        return (body, mediaUrls);
    }

    /// <summary>
    /// Lifts the "[RPICONTENTSID]x[/RPICONTENTSID]" marker out of the body, returning the
    /// body with the marker removed plus the ContentSid value (null when the template declared
    /// none).
    /// </summary>
    internal static (string Body, string? ContentSid) ResolveContentSidMarker(string body)
    {
        var match = ContentSidMarker.Match(body);
        if (!match.Success)
        {
            return (body, null);
        }

        var rawSid = match.Groups["sid"].Value.Trim();
        // Replace removes every marker, while only the first match supplies the SID; a marker with
        // only whitespace inside is removed and yields a null SID.
        return (ContentSidMarker.Replace(body, string.Empty), string.IsNullOrWhiteSpace(rawSid) ? null : rawSid);
    }

    #endregion

    #region Link route helpers

    /// <summary>
    /// Gets the value lookup expression for a link.
    /// </summary>
    public string GetLinkLookupValue(EmbeddedLink link)
    {
        return this.LinkPersonalizer.GetLinkLookupValue(link);
    }

    /// <summary>
    /// Gets the personalized link that can be sent to the customer.
    /// </summary>
    public string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
    {
        return this.LinkPersonalizer.GetPersonalizedLink(link, urlAttributes);
    }

    #endregion

    #region Dynamic content

    private string ProcessDynamicContentObject(DynamicContent dynamicContent, SMSTemplate template, bool isTestFulfillment)
    {
        return TwilioDynamicContentBuilder.Build(
            dynamicContent,
            template,
            this.Context.IsDocumentDatabase,
            this.Context.QueryGenerator,
            content => this.GenerateContentTag(content, false, isTestFulfillment, null));
    }

    #endregion

    #region Render

    /// <summary>
    /// Resolves the cached render inputs (the record's captured attributes) into one
    /// <see cref="TwilioMessage"/> per template. Dynamic media is lifted out of the body as
    /// <see cref="TwilioMessage.MediaUrls"/> and a Content API card marker becomes
    /// <see cref="TwilioMessage.ContentSid"/>.
    /// </summary>
    public IReadOnlyList<TwilioMessage> RenderMessages(
        PersonalizeContentConfiguration configuration,
        IPersonalizeContentCachedRecord cachedRecord,
        ChannelExecution channelExecution)
    {
        try
        {
            // Build the Fluid model from the record's captured attributes.
            var model = new Dictionary<string, object>();
            // The cast throws InvalidCastException for any other cached record type.
            var cachedContact = (TwilioPersonalizeContentCachedRecord)cachedRecord;
            // The filter checks the reformatted name that is added as the key, so the first of
            // several fields reformatting to the same name wins.
            foreach (var cacheField in cachedContact.CachedFields.Where(cacheField => !model.ContainsKey(cacheField.FieldName.ReformatAttributeName(this.Context.QueryGenerator))))
            {
                var fieldValue = cacheField.FieldValue?.ToString() ?? string.Empty;
                model.Add(cacheField.FieldName.ReformatAttributeName(this.Context.QueryGenerator), fieldValue);
            }

            var messages = new List<TwilioMessage>();
            // One culture instance is shared by all templates of this record.
            var fluidOptions = new TemplateOptions { CultureInfo = GetRenderCulture() };

            // Render each template independently.
            foreach (var template in configuration.Templates)
            {
                var parsedTemplate = ContentTemplatingHelper.Parse(template.Source, model, fluidOptions);

                // Links are re-tagged after Fluid rendering so personalization sees the final link
                // text.
                var renderedContent = this.LinkPersonalizer.ReTagLinks(parsedTemplate, model, channelExecution);

                // Lift out resolved dynamic media as the message's attachments.
                var (bodyAfterMedia, mediaUrls) = ResolveMmsMedia(renderedContent);
                // Any "[RPIMMS]" still present after lifting means an image marker had no
                // registered URL; that template's message is skipped rather than sent with a raw
                // marker, and the other templates still render.
                if (bodyAfterMedia.Contains("[RPIMMS]"))
                {
                    // A media marker that resolved to no attachment - drop the message.
                    this.Context.Log?.Invoke($"Dropped message to {cachedContact.PhoneNumber}: rendered content contains an unresolved media marker.");
                    continue;
                }

                // Lower a Content API card marker to the message's ContentSid.
                var (body, contentSid) = ResolveContentSidMarker(bodyAfterMedia);

                messages.Add(new TwilioMessage
                {
                    PhoneNumber = cachedContact.PhoneNumber,
                    RPContactId = cachedContact.RpContactId,
                    Content = body,
                    MediaUrls = mediaUrls,
                    ContentSid = contentSid
                });
            }

            return messages;
        }
        catch (Exception ex)
        {
            ex.HandleException("Business Error");
            throw;
        }
    }

    #endregion

    #region Preview rendering

    /// <summary>
    /// Generates the SMS content for preview with the personalization params defined by the user.
    /// Links are personalized for preview and shortened through the shortener web adaptor when one
    /// applies. Media markers are lifted out into the returned attachments.
    /// </summary>
    public PreviewRenderResult RenderPreviewMessage(
        List<PreviewParameter>? previewParameters,
        ChannelExecution? channelExecution)
    {
        try
        {
            var template = this.Context.Template;

            var shortenerWebAdaptor = this.LinkPersonalizer.GetUrlShortenerWebAdaptor();

            // Preview parameters are shortened first because the text preview is built from them
            // on the next line.
            previewParameters = this.LinkPersonalizer.ShortenPreviewParameterLinks(previewParameters, shortenerWebAdaptor);

            var content = template.MobileMessage.GetTextPreview(previewParameters, template.SystemDateFormat) ?? string.Empty;
            foreach (var embeddedLink in template.MobileMessage.EmbeddedLinks)
            {
                var linkBuild = this.LinkPersonalizer.BuildPreviewPersonalizedLink(embeddedLink, previewParameters, template);

                if (shortenerWebAdaptor == null)
                {
                    // Without a shortener each personalized link is replaced by its encoded form;
                    // with one, links outside the adapter's website stay unencoded.
                    content = content.Replace(linkBuild.PersonalizedLink, linkBuild.EncodedPersonalizedLink);
                }
                // Only shorten the link if no Website URL is defined in the web adapter,
                // or if the link's original URL refers to the web adapter's website URL.
                else if (string.IsNullOrWhiteSpace(shortenerWebAdaptor.WebSiteURL) ||
                    embeddedLink.OriginalAddress.StartsWith(shortenerWebAdaptor.WebSiteURL))
                {
                    var configuredWebAdapterURL = this.LinkPersonalizer.ConfigureWebAdapterParameters(
                        shortenerWebAdaptor,
                        template,
                        previewParameters,
                        channelExecution,
                        linkBuild.PersonalizedLink,
                        linkBuild.LinkBuilder,
                        linkBuild.QueryVarBuilder,
                        this.Context.IsTestFulfillmentInstance);

                    var shortenedUrl = shortenerWebAdaptor.ShortenURL(configuredWebAdapterURL, this.Context.OpsDatabaseConnectionString);
                    // Replace swaps every occurrence of the personalized link, so identical links
                    // share one shortened URL.
                    content = content.Replace(linkBuild.PersonalizedLink, shortenedUrl);
                }
            }

            var (bodyAfterMedia, mediaUrls) = ResolveMmsMedia(content);
            if (bodyAfterMedia.Contains("[RPIMMS]"))
            {
                this.Context.Log?.Invoke("Test fulfillment not sent: rendered content contains an unresolved media marker.");
                return new PreviewRenderResult.MalformedContent();
            }

            var (resolvedBody, contentSid) = ResolveContentSidMarker(bodyAfterMedia);
            return new PreviewRenderResult.Success(resolvedBody, mediaUrls, contentSid);
        }
        catch (Exception ex)
        {
            ex.HandleException("Business Error");
            throw;
        }
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Builds an attribute token tag ({{name | format_date: '...'}} / {{name | format_number:'N2'}})
    /// applying the system date format and decimal settings.
    /// </summary>
    /// <remarks>
    /// A meta-item attribute whose parameter value uses a system variable emits its default value
    /// as a constant rather than a Fluid token.
    /// </remarks>
    internal static string BuildAttributeTag(
        IAttribute attribute,
        IContentFormat? contentFormat,
        string systemDateFormat,
        bool isDocumentDatabase,
        IQueryGenerator queryGenerator)
    {
        // The default value is emitted as literal text, so it is not escaped for Fluid.
        if (attribute is AttributeMetaItem { ParameterValue: { UseSystemVariable: true } parameterValue })
        {
            return parameterValue.DefaultValue?.ToString() ?? string.Empty;
        }

        var columnName = attribute.DatabaseColumnName;

        // Document databases keep the raw column name; others use the query generator's
        // reformatted name, matching the model keys built in RenderMessages.
        if (!isDocumentDatabase)
        {
            columnName = attribute.ReformatAttributeName(queryGenerator);
        }

        var dataFormat = System.String.Empty;

        switch (attribute.DataType)
                {
                    case ColumnDataType.Date:
                    case ColumnDataType.Time:
                    case ColumnDataType.DateTimeOffset:
                        if (contentFormat is DateAttributeFormat dateAttributeFormat)
                        {
                            if (dateAttributeFormat.IsUsingCustomDateFormat)
                            {
                                // A custom format wins over an override; with neither flag set the
                                // template's system format is kept.
                                systemDateFormat = dateAttributeFormat.CustomDateFormat;
                            }
                            else if (!dateAttributeFormat.IsUsingCustomDateFormat && dateAttributeFormat.IsOverridingTemplateDateFormat)
                            {
                                systemDateFormat = dateAttributeFormat.DateFormat.SystemFormat;
                            }
                        }

                        // The format is inserted inside single quotes unescaped, so a format
                        // containing a quote breaks the token.
                        dataFormat = $"| format_date: '{systemDateFormat}'";
                        break;
        }

        // A decimal format replaces any date format chosen above.
        if (contentFormat is DecimalAttributeFormat decimalAttribute)
        {
            var formatSpecifier = "N";

            if (decimalAttribute.DecimalDisplay == DecimalStyle.Percentage)
            {
                formatSpecifier = "P";
            }
            else if (decimalAttribute.DecimalDisplay == DecimalStyle.Currency)
            {
                formatSpecifier = "C";
            }

            // Zero or negative decimal places fall back to the bare specifier, for example "N";
            // two places give "N2".
            dataFormat = decimalAttribute.NumberOfDecimalPlaces > 0
                                ? $"| format_number:'{formatSpecifier}{decimalAttribute.NumberOfDecimalPlaces}'"
                                : $"| format_number:'{formatSpecifier}'";
        }

        // Currency columns always use "C", overriding any decimal format.
        if (attribute.DataType == ColumnDataType.Money)
        {
            dataFormat = "| format_number:'C'";
        }

        // For example column "Amount" with two-place percent gives "{{Amount|
        // format_number:'P2'}}".
        return "{{" + columnName + dataFormat + "}}";
    }

    /// <summary>
    /// Builds the render culture from the current culture name with PercentPositivePattern = 1.
    /// </summary>
    private static CultureInfo GetRenderCulture()
    {
        // PercentPositivePattern 1 renders a positive percent as "n%" with no space, for example
        // "12%".
        return new CultureInfo(CultureInfo.CurrentCulture.Name)
        {
            NumberFormat = { PercentPositivePattern = 1 }
        };
    }
    #endregion
}

internal abstract record PreviewRenderResult
{
    public sealed record Success(string Body, List<Uri>? MediaUrls, string? ContentSid) : PreviewRenderResult;

    public sealed record MalformedContent : PreviewRenderResult;
}

/// <summary>
/// The Twilio channel's <see cref="ContentInsertBase"/> that renders as
/// <c>[RPICONTENTSID]&lt;SID&gt;[/RPICONTENTSID]</c>, later lifted out into a message's
/// <c>ContentSid</c>.
/// </summary>
public class TwilioContentSidInsert : ContentInsertBase
{
    private string ContentSidValue { get; set; } = null!;

    /// <summary>The Twilio Content template SID.</summary>
    [SerializorProperty("sid")]
    public string ContentSid
    {
        get => this.ContentSidValue;

        set
        {
            // Equal values skip the change notification.
            if (this.ContentSidValue == value) return;

            this.ContentSidValue = value;
            this.RaisePropertyChanged("ContentSid");
        }
    }

    /// <inheritdoc/>
    public override string TypeName => "TwilioContentSid";

    /// <inheritdoc/>
    public override bool IsHTMLGenerationSupported => false;

    /// <inheritdoc/>
    public override bool IsTextGenerationSupported => true;

    /// <inheritdoc/>
    public override bool IsShareContentButton => false;

    /// <inheritdoc/>
    public override bool IsValidInEmail => false;

    /// <inheritdoc/>
    public override bool IsValidInWebPage => false;

    /// <inheritdoc/>
    public override bool IsValidInSms => true;

    /// <inheritdoc/>
    public override TextContent GenerateText()
    {
        // Must produce the same marker text as GenerateContentTag so ResolveContentSidMarker lifts
        // both.
        return new TextContent
        {
            Content = $"[RPICONTENTSID]{this.ContentSidValue}[/RPICONTENTSID]"
        };
    }
}

/// <summary>
/// A Twilio message to be sent to a contact
/// </summary>
public sealed record TwilioMessage
{
    /// <summary>
    /// Contact Phone Number
    /// </summary>
    public required string PhoneNumber { get; set; }

    /// <summary>
    /// Message Content
    /// </summary>
    public required string Content { get; set; }

    /// <summary>
    /// Contact PelneRex Contact ID
    /// </summary>
    public required string RPContactId { get; set; }

    /// <summary>
    /// URLs rendered as MMS media attachments.
    /// </summary>
    public List<Uri>? MediaUrls { get; set; }

    /// <summary>
    /// The Twilio Content template SID, when the message uses a Content API card.
    /// </summary>
    public string? ContentSid { get; set; }
}

/*
 * Builds tracked, personalized links for SMS content in two stages. While content is assembled,
 * each link is recorded in a per-instance map from a key to a URL, and the key stands in the text
 * in place of the link. The key is a SHA-256 hash of the match address or the raw address itself,
 * and the URL may carry UTM parameters and {{...}} template fields. ReTagLinks must run
 * afterwards: it adds web-adaptor campaign parameters to each stored URL, renders the template
 * fields against the message model, optionally shortens the result and swaps each key in the
 * content for its final link. The shortener adaptor is resolved lazily and cached, and the preview
 * helpers build the same kind of links from preview values instead of templates.
 */
using System.Globalization;
using System.Text;
using Fluid;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using System.Web;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Links;

/// <summary>
/// Handles personalized link generation and tracking for the Twilio channel.
/// Manages link deduplication, UTM parameters, and web adapter integration.
/// </summary>
internal sealed class TwilioLinkPersonalizer : ITwilioLinkPersonalizer
{
    /// <summary>
    /// Used as the separator before the first query parameter when the address has no usable query
    /// yet.
    /// </summary>
    private const string QueryPrefix = "?";
    /// <summary>
    /// Separator before every later query parameter, or before the first one when the address
    /// already has a query.
    /// </summary>
    private const string QueryDelimiter = "&";
    /// <summary>
    /// Prepended by ConfigureWebAdapterParameters when the link's scheme is neither http nor https.
    /// </summary>
    private const string DefaultScheme = "http://";
    private const int DefaultBufferSize = 128;

    /// <summary>
    /// Initializes a new instance of the <see cref="TwilioLinkPersonalizer"/> class.
    /// </summary>
    /// <param name="context">The rendering context containing configuration and request information.</param>
    public TwilioLinkPersonalizer(TwilioRenderContext context)
    {
        Context = context;
        // Maps a placeholder key, which is the hash or the raw address, to the URL or URL template
        // that replaces it. It is shared by every method here and lives for the life of this
        // instance.
        PersonalizeLinks = new Dictionary<string, string>();
    }

    /// <summary>
    /// Gets the rendering context for this personalizer.
    /// </summary>
    private TwilioRenderContext Context { get; }

    /// <summary>
    /// Gets the dictionary mapping encoded link values to their personalized versions.
    /// </summary>
    private Dictionary<string, string> PersonalizeLinks { get; }

    /// <inheritdoc />
    public bool IsPersonalizedLinkValue(string address)
    {
        // Checks the map's values rather than its keys, so an address counts as already handled
        // once it is some link's final or template URL. ContainsValue is a linear scan over all
        // entries.
        return PersonalizeLinks.ContainsValue(address);
    }

    /// <inheritdoc />
    public string RegisterPersonalizedLink(PersonalizedLink link, bool isTestFulfillment)
    {
        // This gives us our fake url because the relative url might be something invalid like "/pelnerex/5/preferences/"
        var encodedLinkValue = link.MatchAddress.GenerateSha256Hash();
        // The first registration for a match address wins; later calls with the same address only
        // return the same hash and do not re-render the channel content.
        if (!PersonalizeLinks.ContainsKey(encodedLinkValue))
        {
            PersonalizeLinks.Add(encodedLinkValue, Context.RenderLinkChannelContent(link, isTestFulfillment));
        }
        return encodedLinkValue;
    }

    /// <inheritdoc />
    public string GetLinkLookupValue(EmbeddedLink link)
    {
        // Registers the raw address as its own key and value, unless it is already a key or a
        // value, so that ReTagLinks still adds adaptor parameters and shortening to it. The
        // address itself is returned, so the text keeps the link unchanged until then.
        if (!PersonalizeLinks.ContainsKey(link.OriginalAddress) && !PersonalizeLinks.ContainsValue(link.OriginalAddress))
        {
            PersonalizeLinks.TryAdd(link.OriginalAddress, link.OriginalAddress);
        }

        return link.OriginalAddress;
    }

    /// <inheritdoc />
    public string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
    {
        try
        {
            // Same hash as RegisterPersonalizedLink, so both methods address the same map entry
            // for one match address.
            var encodedLinkValue = link.MatchAddress.GenerateSha256Hash();

            // When there aren't any UTM attributes, use the original link address
            if (urlAttributes.Count <= 0)
            {
                // Any earlier entry is dropped first because TryAdd never overwrites; together
                // they make the last call for a match address win.
                if (PersonalizeLinks.ContainsKey(encodedLinkValue))
                {
                    PersonalizeLinks.Remove(encodedLinkValue);
                }
                PersonalizeLinks.TryAdd(encodedLinkValue, link.OriginalAddress);
                return link.OriginalAddress;
            }

            // Throws for a relative or malformed OriginalAddress, which then goes through the
            // catch block below.
            var uri = new Uri(link.OriginalAddress);
            var queryKeys = new List<string>();
            var canInsertCharacter = true;
            if (!string.IsNullOrEmpty(uri.Query))
            {
                // The keys already in the link's query are collected so that a UTM parameter of
                // the same name is not added twice.
                queryKeys = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();

                canInsertCharacter = queryKeys.Count == 0 && (!(uri.Query == QueryPrefix) || string.IsNullOrEmpty(uri.Fragment));
            }

            // The list starts with the whole original address, and each parameter fragment is
            // appended in order after it.
            var newQueryVar = new List<string> { link.OriginalAddress };

            foreach (var urlAttribute in urlAttributes)
            {
                // Names are compared case-insensitively, so an existing "UTM_SOURCE" suppresses
                // utm_source. A skipped parameter still switches later ones to "&".
                if (queryKeys.Where(qk => qk is not null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)).Any())
                {
                    // When the key already exists, don't override
                    canInsertCharacter = false;
                    continue;
                }

                var appendVar = canInsertCharacter ? QueryPrefix : QueryDelimiter;
                // A plain constant is written literally; a parameter attribute, or any other
                // attribute, becomes a {{...}} template field that ReTagLinks renders against the
                // model.
                if (urlAttribute.Attribute is AttributeConstant attributeConstant && attributeConstant is not AttributeParameter)
                {
                    newQueryVar.Add($"{appendVar}{urlAttribute.ParameterName}={attributeConstant.Value}");
                }
                else
                {
                    var attributeReference = ReformatCustomFieldName(urlAttribute.Attribute!.ReformatAttributeName(Context.QueryGenerator)!);
                    newQueryVar.Add(appendVar + urlAttribute.ParameterName + "=" + attributeReference);
                }

                if (urlAttribute.Attribute is not null)
                {
                    canInsertCharacter = false;
                }
            }

            var queryVarBuilder = new StringBuilder(DefaultBufferSize);
            foreach (var qv in newQueryVar)
            {
                queryVarBuilder.Append(qv);
            }

            //NOTE: the fake URI we can add query string params that aren't encoded in real URL
            if (PersonalizeLinks.ContainsKey(encodedLinkValue))
            {
                PersonalizeLinks.Remove(encodedLinkValue);
            }
            PersonalizeLinks.TryAdd(encodedLinkValue, queryVarBuilder.ToString());
            return encodedLinkValue;
        }
        catch (Exception ex)
        {
            // The error is logged and then rethrown unchanged with its original stack, so callers
            // still see the failure.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public PreviewLinkBuild BuildPreviewPersonalizedLink(EmbeddedLink link, List<PreviewParameter> previewParameters, SMSTemplate smsTemplate)
    {
        // link.Address is used here instead of OriginalAddress; UriBuilder throws if it cannot be
        // parsed.
        var linkBuilder = new UriBuilder(link.Address);
        var queryVarBuilder = new StringBuilder(DefaultBufferSize);
        // Two query strings are built side by side: queryVarBuilder with URL-encoded values and
        // queryLinkVarBuilder with raw values.
        var queryLinkVarBuilder = new StringBuilder(DefaultBufferSize);

        foreach (var linkURLAttribute in link.URLAttributes)
        {
            // The preview value is looked up first by attribute ID among the given preview
            // parameters, then by database column name among the template's own preview
            // parameters. With no match the value stays empty, giving "name=".
            var parameter = previewParameters.Where(q => q.Attribute.ID == linkURLAttribute.Attribute?.ID).FirstOrDefault()
                        ?? smsTemplate.MobileMessage.GetPreviewParameters().Where(q => q.Attribute.DatabaseColumnName == linkURLAttribute.Attribute?.DatabaseColumnName).FirstOrDefault();
            var previewValue = string.Empty;

            if (parameter?.PreviewValue != null)
            {
                switch (parameter.PreviewValue)
                {
                    // A DateTime value and a date string that can be parsed both use the
                    // template's SystemDateFormat; a date string that fails to parse leaves the
                    // value empty.
                    case DateTime dateValue:
                        previewValue = dateValue.ToString(smsTemplate.SystemDateFormat);
                        break;
                    default:
                        switch (parameter.DataType)
                        {
                            case ColumnDataType.DateTime:
                            case ColumnDataType.Date:
                                if (DateTime.TryParse(parameter.PreviewValue?.ToString(), out var dateTime))
                                {
                                    previewValue = dateTime.ToString(smsTemplate.SystemDateFormat);
                                }
                                break;
                            case ColumnDataType.Money:
                                // Money is shown as currency in the current culture, and decimals
                                // always get two digits, so 3.5 becomes "3.50".
                                previewValue = string.Format(CultureInfo.CurrentCulture, "{0:c}", parameter.PreviewValue);
                                break;
                            case ColumnDataType.Decimal:
                                if (decimal.TryParse(parameter.PreviewValue?.ToString(), out var decimalValue))
                                {
                                    previewValue = decimalValue.ToString("0.00");
                                }
                                break;
                            default:
                                previewValue = parameter.PreviewValue.ToString();
                                break;
                        }
                        break;
                }
            }


            // "&" is needed when the address already has a query or when an earlier attribute has
            // already been appended; otherwise the first pair is written bare, and the "?" is
            // added below.
            if (!string.IsNullOrEmpty(linkBuilder.Query) || queryLinkVarBuilder.Length > 0)
            {
                queryVarBuilder.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(previewValue));
                queryLinkVarBuilder.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, previewValue);
            }
            else
            {
                queryVarBuilder.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(previewValue));
                queryLinkVarBuilder.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, previewValue);
            }
        }

        var personalizedLink = link.Address + (!string.IsNullOrEmpty(linkBuilder.Query) ? queryLinkVarBuilder.ToString() : queryLinkVarBuilder.Length > 0 ? '?' + queryLinkVarBuilder.ToString() : string.Empty);
        var encodedPersonalizedLink = link.Address + (!string.IsNullOrEmpty(linkBuilder.Query) ? queryVarBuilder.ToString() : queryVarBuilder.Length > 0 ? '?' + queryVarBuilder.ToString() : string.Empty);
        // The record carries the raw-value builder, not the encoded one, as its QueryVarBuilder.
        return new PreviewLinkBuild(personalizedLink, encodedPersonalizedLink, linkBuilder, queryLinkVarBuilder);
    }

    /// <inheritdoc />
    public string ConfigureWebAdapterParameters(
        IWebAdaptor adaptor,
        SMSTemplate smsTemplate,
        List<PreviewParameter> previewParameters,
        ChannelExecution channelExecution,
        string personalizedLink,
        UriBuilder linkBuilder,
        StringBuilder queryVarBuilder,
        bool isTest)
    {
        // Without an adaptor the link is returned as given, with no parameters and no scheme
        // added.
        if (adaptor is null)
        {
            return personalizedLink;
        }

        // The campaign attributes depend on the channel execution, the client and whether the
        // fulfillment is a test.
        var attributes = adaptor.GetURLCampaignAttributes(Context.OperationalDatabaseConnectionString, channelExecution, null, null, Context.ClientId, isTest);
        var modPersonalizedLink = personalizedLink;
        var delimiter = QueryPrefix;
        System.Collections.Specialized.NameValueCollection? nameValueCollection = null;
        // When the link has a query or parameters are already pending, later pairs start with "&".
        // The existing query keys are then parsed so that those names are skipped by an exact,
        // case-sensitive match.
        if (string.IsNullOrEmpty(linkBuilder.Query) && queryVarBuilder.Length <= 0)
        {
            delimiter = QueryPrefix;
        }
        else
        {
            delimiter = QueryDelimiter;
            nameValueCollection = HttpUtility.ParseQueryString(linkBuilder.Query);
        }

        foreach (var urlAttribute in attributes)
        {
            if (nameValueCollection is not null && nameValueCollection.AllKeys?.Contains(urlAttribute.ParameterName) == true)
            {
                continue;
            }

            // The delimiter variable also accumulates the text of the pairs. Once it holds more
            // than the bare separator, each further pair is preceded by "&", giving for example
            // "?utm_source=sms&utm_medium=text".
            if (delimiter.Length > 1)
            {
                delimiter += QueryDelimiter;
            }
            if (urlAttribute.Attribute is AttributeConstant attributeConstant && attributeConstant is not AttributeParameter)
            {
                delimiter = $"{delimiter}{urlAttribute.ParameterName}={attributeConstant.Value}";
                continue;
            }

            // Non-constant values use the same two-step preview lookup as
            // BuildPreviewPersonalizedLink, and they are inserted without URL encoding.
            var parameter = previewParameters.Where(q => q.Attribute.ID == urlAttribute.Attribute?.ID).FirstOrDefault()
                        ?? smsTemplate.MobileMessage.GetPreviewParameters().Where(q => q.Attribute.DatabaseColumnName == urlAttribute.Attribute?.DatabaseColumnName).FirstOrDefault();
            delimiter = $"{delimiter}{urlAttribute.ParameterName}={parameter?.PreviewValue}";
        }

        if (attributes.Count > 0)
        {
            // When every campaign attribute was skipped and only "&" is left, nothing is appended.
            if (delimiter == QueryDelimiter)
            {
                delimiter = string.Empty;
            }
            modPersonalizedLink = personalizedLink + delimiter;
        }

        if (linkBuilder.Scheme != Uri.UriSchemeHttp && linkBuilder.Scheme != Uri.UriSchemeHttps)
        {
            modPersonalizedLink = DefaultScheme + modPersonalizedLink;
        }

        return modPersonalizedLink;
    }

    /// <summary>
    /// Gets a value indicating whether the URL shortener adaptor has been resolved.
    /// </summary>
    private bool UrlShortenerAdaptorResolved { get; set; }

    /// <summary>
    /// Gets or sets the cached URL shortener web adaptor instance.
    /// </summary>
    private IWebAdaptor? UrlShortenerAdaptor { get; set; }

    /// <inheritdoc />
    public IWebAdaptor? GetUrlShortenerWebAdaptor()
    {
        // The flag is separate from the cached adaptor, so a null result is also remembered and
        // resolution runs at most once per instance.
        if (!UrlShortenerAdaptorResolved)
        {
            UrlShortenerAdaptor = ResolveUrlShortenerWebAdaptor();
            UrlShortenerAdaptorResolved = true;
        }

        return UrlShortenerAdaptor;
    }

    /// <summary>
    /// Resolves the URL shortener web adaptor from client settings or default adaptors.
    /// </summary>
    /// <returns>The resolved web adaptor, or null if none is configured or supported.</returns>
    private IWebAdaptor? ResolveUrlShortenerWebAdaptor()
    {
        var template = Context.Template;
        IWebAdaptor? adaptor = null;

        if (!Context.IsUrlShortenerWebAdaptorSupported)
        {
            return null;
        }

        // An adaptor chosen on the template is loaded by ID from the ops database collection.
        // Otherwise the first adaptor in the context's list is used, and if there is none the
        // result is null.
        if (template.IsUrlShortenerEnabled && template.SelectedURLShortener != null)
        {
            adaptor = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(Context.OpsDatabaseConnectionString, false).GetObject(template.SelectedURLShortener.ID);
        }
        else if (Context.WebAdaptors?.Any() == true && Context.IsUrlShortenerWebAdaptorSupported)
        {
            adaptor = Context.WebAdaptors.FirstOrDefault();
        }

        return adaptor;
    }

    /// <inheritdoc />
    public List<PreviewParameter> ShortenPreviewParameterLinks(List<PreviewParameter> previewParameters, IWebAdaptor? adaptor)
    {
        if (adaptor is null)
        {
            return previewParameters;
        }

        foreach (var parameter in previewParameters)
        {
            // Only the first embedded link in each preview value is handled. Links that are
            // already personalized link values are left alone, since ReTagLinks processes those.
            var previewValueLink = TextContent.GetEmbeddedLinks(parameter.PreviewValue?.ToString() ?? string.Empty).FirstOrDefault();
            if (previewValueLink is not null && !IsPersonalizedLinkValue(previewValueLink.Address))
            {
                var original = previewValueLink.Address;
                // Without a WebSiteURL every link is shortened; with one, only links starting with
                // it, compared case-insensitively.
                if (string.IsNullOrWhiteSpace(adaptor.WebSiteURL) ||
                    original.StartsWith(adaptor.WebSiteURL, StringComparison.OrdinalIgnoreCase))
                {
                    var shortUrl = adaptor.ShortenURL(original, Context.OpsDatabaseConnectionString);
                    // The parameters are changed in place and the same list is returned. The
                    // shortener gets Address, but the text replaced in the value is
                    // OriginalAddress.
                    parameter.PreviewValue = parameter.PreviewValue!.ToString()!.Replace(previewValueLink.OriginalAddress, shortUrl);
                }
            }
        }

        return previewParameters;
    }

    /// <inheritdoc />
    public string ReTagLinks(string content, Dictionary<string, object> model, ChannelExecution channelExecution)
    {
        if (string.IsNullOrWhiteSpace(content))
        {
            return content;
        }

        var template = Context.Template;
        // Resolving the adaptor here defers that lookup until links are actually retagged, and the
        // cache makes later calls free.
        var adaptor = GetUrlShortenerWebAdaptor();

        // delayed the web look up until we really need it
        foreach (var item in PersonalizeLinks)
        {
            // Only entries whose URL parses as absolute get campaign parameters. An empty preview
            // list is passed, so non-constant values come from the template's own preview
            // parameters.
            if (Uri.TryCreate(item.Value, UriKind.Absolute, out var uri))
            {
                var linkBuilder = new UriBuilder(uri);
                var personalizedLink = ConfigureWebAdapterParameters(adaptor, template, new List<PreviewParameter>(), channelExecution, item.Value, linkBuilder, new StringBuilder(DefaultBufferSize), Context.IsTestFulfillmentInstance);
                PersonalizeLinks[item.Key] = personalizedLink;
            }
        }

        var personalizedRenderContentModel = new Dictionary<string, object>();

        // Replace the links that were embedded into the data model with their valid counterparts.
        foreach (var modelValue in model)
        {
            var parameterValue = modelValue.Value?.ToString() ?? string.Empty;
            // The render model holds each value as a string with its spaces encoded as "%20", so
            // that substituted field values do not break the rendered URLs.
            personalizedRenderContentModel.Add(modelValue.Key, parameterValue.Replace(" ", "%20"));

            var link = TextContent.GetEmbeddedLinks(parameterValue).FirstOrDefault();
            // A model value that contains a link not already mapped is shortened when the
            // adaptor's site rule matches, which here is a case-sensitive prefix check. The
            // caller's model and the content are both updated, while the render model keeps the
            // unshortened text.
            if (link is not null && !PersonalizeLinks.ContainsValue(link.Address) && adaptor is not null)
            {
                var original = link.Address;
                if (string.IsNullOrWhiteSpace(adaptor.WebSiteURL) || original.StartsWith(adaptor.WebSiteURL))
                {
                    var temp = adaptor.ShortenURLs(new List<string> { original });
                    if (temp is not null && temp.Count > 0 && !String.IsNullOrEmpty(parameterValue))
                    {
                        var shortenedValue = parameterValue.Replace(link.OriginalAddress, temp[0].ShortUrl);
                        content = content.Replace(parameterValue, shortenedValue);
                        model[modelValue.Key] = shortenedValue;
                    }
                }
            }
        }

        var templateOptions = new TemplateOptions
        {
            CultureInfo = GetRenderCulture(),
        };

        foreach (var personalizeLink in PersonalizeLinks)
        {
            // Each stored URL is rendered with Fluid against the render model so that its {{...}}
            // fields are filled.
            var personalizedLink = ContentTemplatingHelper.Parse(personalizeLink.Value, personalizedRenderContentModel, templateOptions);
            var personalizedLinkValue = personalizeLink.Key;

            // When the key is not in the content, as for an entry whose key equals its address,
            // the unrendered stored URL is used both as the text to find and as the replacement.
            if (!content.Contains(personalizedLinkValue))
            {
                personalizedLink = personalizeLink.Value;
                personalizedLinkValue = personalizedLink;
            }

            if (adaptor is not null)
            {
                var shortUrl = string.Empty;
                // With a WebSiteURL set, only links under that site are shortened and the rest are
                // replaced unshortened. With no WebSiteURL every link is sent to the shortener.
                if (!string.IsNullOrWhiteSpace(adaptor.WebSiteURL))
                {
                    if (personalizedLink.StartsWith(adaptor.WebSiteURL))
                    {
                        var temp = adaptor.ShortenURLs(new List<string> { personalizedLink });
                        if (temp is not null && temp.Count > 0)
                        {
                            shortUrl = temp[0].ShortUrl;
                        }

                        // An empty result from the shortener falls back to the rendered link, so a
                        // key is never replaced with an empty string.
                        if (string.IsNullOrWhiteSpace(shortUrl))
                        {
                            shortUrl = personalizedLink;
                        }

                        content = content.Replace(personalizedLinkValue, shortUrl);
                        continue;
                    }

                    content = content.Replace(personalizedLinkValue, personalizedLink);
                    continue;
                }
                else
                {
                    var temp = adaptor.ShortenURLs(new List<string> { personalizedLink });
                    if (temp is not null && temp.Count > 0)
                    {
                        shortUrl = temp[0].ShortUrl;
                    }

                    if (string.IsNullOrWhiteSpace(shortUrl))
                    {
                        shortUrl = personalizedLink;
                    }

                    content = content.Replace(personalizedLinkValue, shortUrl);
                    continue;
                }
            }
            // Without an adaptor the key is simply replaced with the rendered link.
            content = content.Replace(personalizedLinkValue, personalizedLink);
        }

        return content;
    }

    /// <summary>
    /// Formats a database column name for use in URL query parameters.
    /// </summary>
    /// <param name="databaseColumnName">The database column name to format.</param>
    /// <returns>The formatted column name enclosed in double curly braces for attribute replacement.</returns>
    private static string ReformatCustomFieldName(string databaseColumnName)
    {
        // "FirstName" becomes "{{FirstName}}", a Fluid output tag that ReTagLinks fills from the
        // render model.
        return "{{" + databaseColumnName + "}}";
    }

    /// <summary>
    /// Gets the culture info for content rendering with invariant percentage formatting.
    /// </summary>
    /// <returns>A <see cref="CultureInfo"/> configured for template rendering.</returns>
    private static CultureInfo GetRenderCulture()
    {
        // BUG #424: Use an invariant format for percentages in interactions.
        return new CultureInfo(CultureInfo.CurrentCulture.Name)
        {
            NumberFormat =
            {
                PercentPositivePattern = 1,
            },
        };
    }
}

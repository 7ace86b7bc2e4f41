using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.DataModels.Client;
using System.Text;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Links;

/// <summary>
/// Provides personalized link generation and tracking for Twilio messages.
/// Handles URL attribute injection, web adapter integration, and link shortening.
/// </summary>
internal interface ITwilioLinkPersonalizer
{
    /// <summary>
    /// Checks if a link address is already registered as a personalized link value.
    /// </summary>
    /// <param name="address">The link address to check.</param>
    /// <returns>True if the address is already a personalized link; otherwise, false.</returns>
    bool IsPersonalizedLinkValue(string address);

    /// <summary>
    /// Registers a personalized link with its channel-specific content.
    /// </summary>
    /// <param name="link">The personalized link to register.</param>
    /// <param name="isTestFulfillment">Indicates whether this is a test fulfillment.</param>
    /// <returns>The encoded (hashed) address of the registered link.</returns>
    string RegisterPersonalizedLink(PersonalizedLink link, bool isTestFulfillment);

    /// <summary>
    /// Gets the lookup value for a link address used during content rendering.
    /// </summary>
    /// <param name="link">The embedded link to get the lookup value for.</param>
    /// <returns>The lookup value to use for this link during rendering.</returns>
    string GetLinkLookupValue(EmbeddedLink link);

    /// <summary>
    /// Generates a personalized link with URL attributes appended.
    /// </summary>
    /// <param name="link">The embedded link to personalize.</param>
    /// <param name="urlAttributes">The URL attributes to append (typically UTM parameters).</param>
    /// <returns>The personalized link address with attributes.</returns>
    string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes);

    /// <summary>
    /// Builds a preview version of a personalized link for send preview mode.
    /// </summary>
    /// <param name="link">The embedded link to preview.</param>
    /// <param name="previewParameters">The preview parameter values to use.</param>
    /// <param name="smsTemplate">The SMS template containing preview settings.</param>
    /// <returns>A <see cref="PreviewLinkBuild"/> containing both raw and encoded preview links.</returns>
    PreviewLinkBuild BuildPreviewPersonalizedLink(EmbeddedLink link, List<PreviewParameter> previewParameters, SMSTemplate smsTemplate);

    /// <summary>
    /// Configures links with web adapter tracking parameters.
    /// </summary>
    /// <param name="adaptor">The web adapter to configure links for.</param>
    /// <param name="smsTemplate">The SMS template containing configuration.</param>
    /// <param name="previewParameters">The preview parameters.</param>
    /// <param name="channelExecution">The current channel execution context.</param>
    /// <param name="personalizedLink">The base personalized link.</param>
    /// <param name="linkBuilder">The URI builder for the link.</param>
    /// <param name="queryVarBuilder">The builder for query variables.</param>
    /// <param name="isTest">Indicates whether this is a test fulfillment mode.</param>
    /// <returns>The configured link with web adapter parameters applied.</returns>
    string ConfigureWebAdapterParameters(
        IWebAdaptor adaptor,
        SMSTemplate smsTemplate,
        List<PreviewParameter> previewParameters,
        ChannelExecution channelExecution,
        string personalizedLink,
        UriBuilder linkBuilder,
        StringBuilder queryVarBuilder,
        bool isTest);

    /// <summary>
    /// Gets the URL shortener web adapter for link condensing.
    /// </summary>
    /// <returns>The URL shortener web adapter, or null if not configured.</returns>
    IWebAdaptor? GetUrlShortenerWebAdaptor();

    /// <summary>
    /// Shortens the links in preview parameters using the URL shortener adapter.
    /// </summary>
    /// <param name="previewParameters">The preview parameters whose links need shortening.</param>
    /// <param name="adaptor">The URL shortener adapter to use.</param>
    /// <returns>The preview parameters with shortened links.</returns>
    List<PreviewParameter> ShortenPreviewParameterLinks(List<PreviewParameter> previewParameters, IWebAdaptor? adaptor);

    /// <summary>
    /// Re-tags links in content with their final shortened/measured versions.
    /// </summary>
    /// <param name="content">The content with template markers.</param>
    /// <param name="model">The template model with link values to replace.</param>
    /// <param name="channelExecution">The current channel execution context.</param>
    /// <returns>The content with all link markers replaced.</returns>
    string ReTagLinks(string content, Dictionary<string, object> model, ChannelExecution channelExecution);
}

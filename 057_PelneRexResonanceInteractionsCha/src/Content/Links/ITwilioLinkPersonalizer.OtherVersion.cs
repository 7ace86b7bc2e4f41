using PelneRex.Resonance.Interactions.Channels.Twilio.Send;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Links;

internal interface ITwilioLinkPersonalizer
{
    /// <summary>True if the address refers to a personalized link.</summary>
    bool IsPersonalizedLinkValue(string address);

    /// <summary>Seeds the shared link transaction for a personalization link, returns the placeholder to embed.</summary>
    string RegisterPersonalizedLink(PersonalizedLink link, bool isTestFulfillment);

    /// <summary>Lookup value for the link's destination.</summary>
    string GetLinkLookupValue(EmbeddedLink link);

    /// <summary>
    /// Fetches/builds the personalized link URL; returns <c>null</c> if it could not be built so the
    /// caller can fall back.
    /// </summary>
    string? GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes);

    /// <summary>Builds the test/preview personalized link.</summary>
    PreviewLinkBuild BuildPreviewPersonalizedLink(EmbeddedLink link, List<PreviewParameter> previewParameters, SMSTemplate smsTemplate);

    /// <summary>
    /// Merges attribute/preview parameters, message identifiers, UTM parameters, and tracking values into the resolved
    /// link via the web adapter. Returns the updated link.
    /// </summary>
    string ConfigureWebAdapterParameters(
        IWebAdaptor adaptor,
        SMSTemplate smsTemplate,
        List<PreviewParameter> previewParameters,
        ChannelExecution channelExecution,
        string personalizedLink,
        UriBuilder linkBuilder,
        StringBuilder queryVarBuilder,
        bool isTest);

    /// <summary>Resolves the web adapter for URL shortening.</summary>
    IWebAdaptor GetUrlShortenerWebAdaptor();

    /// <summary>Shortens preview parameter link values.</summary>
    List<PreviewParameter> ShortenPreviewParameterLinks(List<PreviewParameter> previewParameters, IWebAdaptor adaptor);

    /// <summary>
    /// Rewrites content links to carry attribution and trigger parameters via the web adapter.
    /// </summary>
    string ReTagLinks(string content, Dictionary<string, object?> model, ChannelExecution channelExecution);
}

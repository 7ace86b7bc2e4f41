using System.Text;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Links;

/// <summary>
/// Represents the result of building a preview version of a personalized link.
/// Contains both the raw and encoded variants of the link for display and processing.
/// </summary>
/// <param name="PersonalizedLink">The personalized link with all UTM parameters embedded.</param>
/// <param name="EncodedPersonalizedLink">The URL-encoded version of the personalized link.</param>
/// <param name="LinkBuilder">The URI builder used to construct the link.</param>
/// <param name="QueryVarBuilder">The string builder containing the query variables.</param>
internal sealed record PreviewLinkBuild(string PersonalizedLink, string EncodedPersonalizedLink, UriBuilder LinkBuilder, StringBuilder QueryVarBuilder);

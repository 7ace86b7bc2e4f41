/*
 * Kinds of message pieces: plain text, or a URL rendered as a clickable link.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

internal enum MessageTokenType
{
    Text,
    Url
}

/*
 * Kinds of asset content: text, HTML, JSON, XML, or URLs.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum AssetType
    {
        Text,
        ImageURL,
        HTML,
        JSON,
        XML,
        LinkURL
    }
}

using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    /// <summary>
    /// A social plugin that can be inserted into content: it has a name, renders its own HTML and
    /// may give an image resource to show in its place.
    /// </summary>
    public interface ISocialPlugin
    {
        string PluginName { get; set; }

        ImageContentResource CreateContentResource();

        HTMLContent GenerateHtml();
    }
}

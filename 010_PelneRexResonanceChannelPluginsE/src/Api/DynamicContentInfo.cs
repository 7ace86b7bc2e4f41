/*
 * Wraps one dynamic content item with flags marking it as HTML, test or subject content.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
public class DynamicContentInfo : SerializorBase
{
    public bool IsHtml { get; set; }
    public bool IsTest { get; set; }

    public bool IsSubjectContent { get; set; }

    public DynamicContent Content { get; set; }

}

/*
 * Typed collection of HostedRootFolder items that adds no members of its own.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class HostedRootFolders : BaseSerializationCollection<HostedRootFolder>
    {
    }
}

/*
 * Serializable collection type for RootDataFolder items, with no members of its own.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Folders
{
    public class RootDataFolders : BaseSerializationCollection<RootDataFolder>
    {
        public RootDataFolders()
        {
        }
    }
}

/*
 * Declares a serializable collection type for DataExtensionRootFolder items, with no members of
 * its own.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class DataExtensionRootFolders: BaseSerializationCollection<DataExtensionRootFolder>
    {
    }
}

using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Carries a file approval: the file itself, its serializable content and the reviewer's
    /// comments.
    /// </summary>
    public class FileApprovalCommandParameter
    {
        /// <summary>
        /// Must be a type that implements ISerializableFile.
        /// </summary>
        public ISerializor SerializorObject { get; set; }

        public FileStorageItem File { get; set; }

        /// <summary>
        /// This may be null or empty when no comment is given.
        /// </summary>
        public string Comments { get; set; }
    }
}

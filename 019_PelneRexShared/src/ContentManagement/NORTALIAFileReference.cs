using System.Runtime.Serialization;

namespace PelneRex.Shared.ContentManagement
{
    /// <summary>
    /// A reference from a product object to an external content file, carried in the file item's
    /// FileReferences list.
    /// </summary>
    [DataContract]
    public class NORTALIAFileReference
    {
        /// <summary>
        /// The ID of the product file that is referenced.
        /// </summary>
        [DataMember]
        public Guid FileID { get; set; }

        [DataMember]
        public string FileName { get; set; }
    }
}

/*
 * Serializable request that names a server file to download and carries a compression flag.
 */
namespace PelneRex.Shared.Storage
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ClusterFileDownloadRequest
    {
        [DataMember]
        public string ServerFileName { get; set; }

        [DataMember]
        public bool Compress { get; set; }
    }
}

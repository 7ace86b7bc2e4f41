/*
 * Serializable download request that names a server file and a compression flag, with an optional
 * folder ID and a source configuration name.
 */
namespace PelneRex.Shared.Storage
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class FileDownloadRequest
    {
        [DataMember]
        public string ServerFileName { get; set; }

        [DataMember]
        public bool Compress { get; set; }

        [DataMember]
        public Guid? FolderID { get; set; }

        [DataMember]
        public string SourceConfigName { get; set; }
    }
}

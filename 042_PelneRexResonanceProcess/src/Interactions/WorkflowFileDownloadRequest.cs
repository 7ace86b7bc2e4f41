/*
 * Describes a request to download a file from a workflow association instance's activity, with an
 * optional compression flag and asset name, as a data contract for serialization.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    [DataContract]
    public class WorkflowFileDownloadRequest
    {
        [DataMember]
        public bool Compress
        {
            get;
            set;
        }

        [DataMember]
        public int WorkflowAssociationInstanceID
        {
            get;
            set;
        }

        [DataMember]
        public Guid ActivityID
        {
            get;
            set;
        }

        [DataMember]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, unlike FileName, so an asset name can be omitted.
        /// </summary>
        [DataMember]
        public string? AssetName
        {
            get;
            set;
        }
    }
}

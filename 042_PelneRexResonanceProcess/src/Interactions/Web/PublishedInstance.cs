/*
 * Data contract for one published instance of content: its identifiers, publish details,
 * thumbnails, result summary and nested embedded instances. Publish and unpublish dates are stored
 * and serialized in UTC backing members, and the public date properties convert them to and from
 * local time on every access. Clone builds a new instance that shares most references with the
 * source, and it deep-copies only the result summary when asked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedInstance
    {
        [DataMember]
        public int InstanceID { get; set; }
        [DataMember]
        public Guid PublishID { get; set; }
        [DataMember]
        public Guid? VersionControlID { get; set; }
        [DataMember]
        public Guid ObjectID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public PublishedObjectType Type { get; set; }
        [DataMember]
        public Guid? WebPublishSiteID { get; set; }
        [DataMember]
        public Guid? WebPublishFolderID { get; set; }

        [DataMember]
        public WebPublishMethod PublishedMethod { get; set; }
        [DataMember]
        public string PublishedBy { get; set; }
        [DataMember]
        public string PublishedURL { get; set; }
        [DataMember]
        public GoalAssetResults GoalAssetResults { get; set; }
        /// <summary>
        /// False when this published instance is submitted in Design-Time.  Manual Publish is specifically the UI process of Web Publishing
        /// an instance of content.  FALSE when this is published as a result of a view through the deploy tool.
        /// </summary>
        [DataMember]
        public bool IsManualPublish { get; set; }

        [DataMember]
        public PublishedThumbnails Thumbnails { get; set; }

        /// <summary>
        /// This UTC value is what gets serialized, under its own explicit name. PublishedDate is
        /// not a DataMember, so the local-time view exists only in memory and is rebuilt from this
        /// field on every read.
        /// </summary>
        [DataMember(Name = "_UTCPublishedDate")]
        internal DateTime _UTCPublishedDate { get; set; }

        //Note:  We do not want to serialize any byte arrays due to potential for multiple image types in the future
        public object MasterThumbnail
        {
            get
            {
                // The null-conditional access returns null, rather than throwing, when Thumbnails
                // has not been set.
                return (this.Thumbnails?.MasterThumbnailImage);
            }
        }

        public object DynamicContentThumbnail
        {
            get
            {
                return (this.Thumbnails?.DynamicContentThumbnailImage);
            }
        }

        /// <summary>
        /// The setter stores value.ToUniversalTime(). A value whose Kind is Unspecified is treated
        /// as local time, and a Utc value is stored unchanged.
        /// </summary>
        public DateTime PublishedDate
        {
            get
            {
                return (_UTCPublishedDate.ToLocalTime());
            }
            set
            {
                _UTCPublishedDate = value.ToUniversalTime();
            }
        }
        [DataMember]
        public string PublishedName { get; set; }
        [DataMember]
        public List<PublishedInstance> EmbeddedInstances { get; set; }
        [DataMember]
        public PublishedResults ResultSummary { get; set; } = new PublishedResults();
        [DataMember]
        public bool IsUnpublished { get; set; }
        [DataMember]
        public string UnPublishedBy { get; set; }
        [DataMember]
        public string FileVersion { get; set; }
        [DataMember]
        public bool CanPreviewResultContent { get; set; } = true;

        [DataMember(Name = "_UTCUnpublishedDate")]
        internal DateTime? _UTCUnpublishedDate { get; set; }

        /// <summary>
        /// Null passes through in both directions. Any other value gets the same UTC/local
        /// conversion that PublishedDate uses.
        /// </summary>
        public DateTime? UnPublishedDate
        {
            get
            {
                return (_UTCUnpublishedDate == null ? null : _UTCUnpublishedDate.Value.ToLocalTime());
            }
            set
            {
                if (value.HasValue)
                    _UTCUnpublishedDate = value.Value.ToUniversalTime();
                else
                    _UTCUnpublishedDate = null;
            }
        }

        /// <summary>
        /// The copy is shallow: EmbeddedInstances, ResultSummary and GoalAssetResults reference the
        /// same objects as the source. Thumbnails, IsManualPublish, FileVersion and
        /// CanPreviewResultContent are not assigned, so they keep their defaults, and
        /// CanPreviewResultContent is therefore true. The dates are copied through the local-time
        /// properties and converted back to UTC by their setters.
        /// </summary>
        public PublishedInstance Clone(Boolean recursiveClone = false)
        {
            var clone = new PublishedInstance
            {
                InstanceID = this.InstanceID,
                PublishID = this.PublishID,
                VersionControlID = this.VersionControlID,
                ObjectID = this.ObjectID,
                Name = this.Name,
                Type = this.Type,
                WebPublishSiteID = this.WebPublishSiteID,
                WebPublishFolderID = this.WebPublishFolderID,
                PublishedMethod = this.PublishedMethod,
                PublishedBy = this.PublishedBy,
                PublishedURL = this.PublishedURL,
                PublishedDate = this.PublishedDate,
                PublishedName = this.PublishedName,
                EmbeddedInstances = this.EmbeddedInstances,
                ResultSummary = this.ResultSummary,
                IsUnpublished = this.IsUnpublished,
                UnPublishedBy = this.UnPublishedBy,
                UnPublishedDate = this.UnPublishedDate,
                GoalAssetResults = this.GoalAssetResults
            };
            // Only ResultSummary is deep-copied; the EmbeddedInstances list stays shared even in a
            // recursive clone. This line throws if the source's ResultSummary is null.
            if (recursiveClone)
            {
                clone.ResultSummary = this.ResultSummary.Clone();                
            }
            return clone;
        }
    }
}

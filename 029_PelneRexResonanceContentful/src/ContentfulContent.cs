using System;

namespace PelneRex.Resonance.Contentful
{
    /// <summary>
    /// Flattened view of one entry together with its content type's ID and name. Unlike
    /// ContentfulContentType, the timestamps are not nullable, so an unset value stays DateTime's
    /// default.
    /// </summary>
    public class ContentfulContent
    {
        /// <summary>
        /// ID of the content type, used to make API calls.
        /// </summary>
        public string? ContentTypeID { get; set; }

        /// <summary>
        /// Human readable name of the content type.
        /// </summary>
        public string? ContentTypeName { get; set; }
        
        /// <summary>
        /// ID of each entry of this content type.
        /// </summary>
        public string? EntryID { get; set; }
        
        /// <summary>
        /// Name of each entry of this content type.
        /// </summary>
        public string? EntryName { get; set; }

        /// <summary>
        /// The date and time that the content item was created.
        /// </summary>
        public DateTime CreatedAt { get; set; }
        
        /// <summary>
        /// The date and time that the content item was last updated.
        /// </summary>
        public DateTime LastUpdatedAt { get; set; }
        
    }
}

using System;

namespace PelneRex.Resonance.Contentful
{
    /// <summary>
    /// Defines the schema for a set of interchangeable entries and determines the data structure and behavior of entries.
    /// </summary>
    public record ContentfulContentType
    {
        /// <summary>
        /// ID of the content type, used to make API calls.
        /// </summary>
        public string? Id { get; set; }
        
        /// <summary>
        /// Human readable name of the content type.
        /// </summary>
        public string? Name { get; set; }
        
        /// <summary>
        /// Content type description.
        /// </summary>
        public string? Description { get; set; }
        
        /// <summary>
        /// The date and time that the content type was created.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
    }
}

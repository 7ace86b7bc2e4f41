using System;

namespace PelneRex.Resonance.Contentful
{
    /// <summary>
    /// A Contentful space is a container for related content, like blog posts or products, and assets, like product images.
    /// By default, the creator of a space becomes its sole user,
    /// but you can update the space’s users at any time by adding members to or removing members from it.
    /// </summary>
    public record ContentfulSpace
    {
        /// <summary>
        /// ID of the space.
        /// </summary>
        public string? Id { get; set; }
        
        /// <summary>
        /// Name of the space.
        /// </summary>
        public string? Name { get; set; }
        
        /// <summary>
        /// The date and time that the space was created.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
    }
}

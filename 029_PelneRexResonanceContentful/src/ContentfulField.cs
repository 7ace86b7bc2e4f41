/*
 * Describes one field of a content entry. FieldType tags its kind, and ArrayIndex and IsList
 * position it within a list. It also carries the NORTALIAFileReference items embedded in it. Copy
 * returns a duplicate whose embedded-asset list is independent of the source's.
 */
using PelneRex.Shared.ContentManagement;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Contentful
{
    public enum ContentfulFieldType 
    {
        RichText,
        Text,
        Integer,
        Number,
        Datetime,
        Boolean,
        Media,
        Json,
    }

    public record ContentfulField
    {
        public string? ContentTypeID { get; set; }
        public string? EntryID { get; set; }
        public string? EntryName { get; set; }
        public string? FieldID { get; set; }
        public string? FieldName { get; set; }
        public string? Name { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastUpdatedAt { get; set; }
        public string? Path { get; set; }
        public string? URL { get; set; }
        public string? FileName { get; set; }
        public string? Host { get; set; }
        public bool IsList { get; set; }
        public int? ArrayIndex { get; set; }
        public string? Preview { get; set; }
        public ContentfulFieldType FieldType {  get; set; }  
        public List<NORTALIAFileReference> EmbeddedAssets { get; set; }
        
        /// <summary>
        /// Clone the current ContentfulField.
        /// </summary>
        /// <returns></returns>
        public ContentfulField Copy()
        {
            // MemberwiseClone copies each property as is, so the clone would share this instance's
            // EmbeddedAssets list until it is replaced below.
            ContentfulField copy = (ContentfulField)this.MemberwiseClone();
            // A fresh list means adding to or removing from the copy's assets leaves the
            // original's list untouched.
            copy.EmbeddedAssets = new List<NORTALIAFileReference>();
            foreach (var item in this.EmbeddedAssets)
            {
                // Only FileID and FileName are carried over. Any other members of each new
                // reference keep what the parameterless constructor gives them.
                copy.EmbeddedAssets.Add(new NORTALIAFileReference()
                {
                    FileID = item.FileID,
                    FileName = item.FileName,
                });
            }
            return copy;
        }

        public ContentfulField() 
        { 
            // Starting with an empty list lets Copy's loop and callers add assets without first
            // creating the list.
            this.EmbeddedAssets= new List<NORTALIAFileReference>();
        }
    }
}

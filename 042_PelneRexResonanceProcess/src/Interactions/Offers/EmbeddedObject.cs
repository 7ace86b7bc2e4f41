using System;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// One object embedded in text content under a key. The text refers to it with the tag
    /// "({Type;Key:Name})"; ContentFormat holds the formatting chosen for this one use.
    /// </summary>
    public class EmbeddedObject
    {
        public EmbeddedObject()
        {
        }

        public EmbeddedObject(int key, ISerializor linkedObject, IContentFormat contentFormat = null)
        {
            this.Key = key;
            this.LinkedObject = linkedObject;
            this.ContentFormat = contentFormat;
        }

        /// <summary>
        /// The number of the tag within its content.
        /// </summary>
        public int Key { get; set; }

        public ISerializor LinkedObject { get; set; }

        public IContentFormat ContentFormat { get; set; }

        private Guid? _contentID;

        /// <summary>
        /// The ID of the content the entry stands for: the linked object's ID unless one is given
        /// (Guid.Empty when nothing is linked).
        /// </summary>
        public Guid ContentID
        {
            get { return _contentID ?? (this.LinkedObject == null ? Guid.Empty : this.LinkedObject.ID); }
            set { _contentID = value; }
        }

        /// <summary>
        /// The type part of the tag: "Attribute" for attributes, the object's own EmbeddedTag for
        /// digital content and content inserts, otherwise "Content" (as TextContentBase.AddEmbeddedObject
        /// writes it).
        /// </summary>
        public string TagType
        {
            get
            {
                if (this.LinkedObject is IAttribute)
                {
                    return "Attribute";
                }
                if (this.LinkedObject is IDigitalContent digitalContent)
                {
                    return digitalContent.EmbeddedTag;
                }
                if (this.LinkedObject is IContentInsert contentInsert)
                {
                    return contentInsert.EmbeddedTag;
                }
                return "Content";
            }
        }

        /// <summary>
        /// The name part of the tag: the linked object's name, or for an inbound message asset the
        /// name of its message list.
        /// </summary>
        public string TagName
        {
            get
            {
                if (this.LinkedObject == null)
                {
                    return string.Empty;
                }
                if (this.LinkedObject is Messages.InboundMessageAsset messageAsset && messageAsset.MessageList != null)
                {
                    return messageAsset.MessageList.Name;
                }
                return this.LinkedObject.Name;
            }
        }

        /// <summary>
        /// The whole tag as it stands in the text, e.g. "({Attribute;3:Age})".
        /// </summary>
        public string Tag
        {
            get { return "({" + this.TagType + ";" + this.Key.ToString() + ":" + this.TagName + "})"; }
        }
    }
}

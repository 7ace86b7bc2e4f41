/*
 * Holds thumbnail image bytes and a lookup that maps ints to Guids, and can serialize itself to a
 * byte array. The two object-typed image properties lack DataMember, so DataContractSerializer
 * leaves them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using HtmlAgilityPack;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedThumbnails
    {
        [DataMember]
        public byte[] MasterThumbnail { get; set; }

        public object MasterThumbnailImage { get; set; }

        [DataMember]
        public byte[] DynamicContentThumbnail { get; set; }

        public object DynamicContentThumbnailImage { get; set; }

        [DataMember]
        public Dictionary<int, Guid> DynamicContentLookup { get; set; } = new Dictionary<int, Guid>();

        /// <summary>
        /// Writes this instance as DataContractSerializer XML into memory and returns the bytes.
        /// </summary>
        public byte[] GetStream()
        {
            System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(PublishedThumbnails));
            byte[] value;
            using (var mem = new MemoryStream())
            {
                ser.WriteObject(mem, this);
                value = mem.ToArray();
            }
            return value;
        }
    }
}

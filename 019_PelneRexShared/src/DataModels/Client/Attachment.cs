/*
 * Holds a file's bytes under a Guid, with a link to its File record.
 */
using System;
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    public class Attachment
    {
        public Guid ID { get; set; }
        public byte[] FileAttachment { get; set; }

        /// <summary>
        /// System.Text.Json skips this link, so serializing an attachment writes only the ID and
        /// the bytes.
        /// </summary>
        [JsonIgnore]
        public File File { get; set; }
    }
}

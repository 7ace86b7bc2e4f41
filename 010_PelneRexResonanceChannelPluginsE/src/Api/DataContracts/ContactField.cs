using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A contact field as the bulk API lists it; its id is the last segment of its uri.
    /// </summary>
    public class ContactField
    {
        private string _id;

        [JsonProperty("id")]
        public string Id
        {
            get => _id ?? Uri?.Split('/').LastOrDefault();
            set => _id = value;
        }

        [JsonProperty("uri")]
        public string Uri { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("internalName")]
        public string FieldName { get; set; }

        [JsonProperty("dataType")]
        public string DataType { get; set; }

        /// <summary>The import syntax, such as {{Contact.Field(C_EmailAddress)}}.</summary>
        [JsonProperty("statement")]
        public string Syntax { get; set; }

        [JsonProperty("hasNotNullConstraint")]
        public bool NotNullable { get; set; }

        [JsonProperty("hasReadOnlyConstraint")]
        public bool IsReadOnly { get; set; }
    }
}

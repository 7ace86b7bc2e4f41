using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Narrows the "used in" list of a file (GET api/FileSystem/Files/{VersionControlID}/FilterUsedInList)
    /// to the dependents that use one of its attribute values: the value, the operator it is compared
    /// with and the attribute's data type go into the request's query string as given.
    /// </summary>
    [DataContract]
    public class AttributeFilterOnValueUsage
    {
        /// <summary>Version control ID of the file whose dependents are filtered.</summary>
        [DataMember]
        public Guid VersionControlID { get; set; }

        /// <summary>The attribute value the dependents must use.</summary>
        [DataMember]
        public string AttributeValue { get; set; }

        /// <summary>The operator the value is used with.</summary>
        [DataMember]
        public string AttributeOperator { get; set; }

        /// <summary>The attribute's data type.</summary>
        [DataMember]
        public string AttributeDatatype { get; set; }
    }
}

/*
 * Serializable argument that pairs a folder, passed as an IStorageItem, with a list of type
 * filters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    using PelneRex.Shared.DataModels.Client;

    [DataContract]
    public class ECPFolderListArg
    {
        [DataMember]
        public IStorageItem Folder { get; set; }

        [DataMember]
        public List<string> TypeFilters { get; set; }
    }
}

/*
 * Serializable result pairing a set of restored file items with a list of issue messages.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage;

using System.Collections.Generic;

[DataContract]
public class RestoredFileDetails
{
    [DataMember]
    public IEnumerable<FileStorageItem> Files { get; set; }

    [DataMember]
    public List<string> Issues { get; set; }
}

/*
 * Serializable request naming a cluster file, its destination configuration name, stored and
 * original lengths, and a DeCompress flag.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage;

[DataContract]
public class RemoteClusterFileInfoRequest
{
    [DataMember]
    public string FileName { get; set; }    // Name des Cluster Files (Nicht DesTiNaTiOn aus InBox)

    [DataMember]
    public string DestinationConfigName { get; set; }

    [DataMember]
    public long Length { get; set; }

    [DataMember]
    public long OriginalLength { get; set; }

    [DataMember]
    public bool DeCompress { get; set; }
}

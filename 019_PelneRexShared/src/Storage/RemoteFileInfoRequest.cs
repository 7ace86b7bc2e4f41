using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Transfer request for an uploaded file that names its target folder and configuration.
/// </summary>
[DataContract]
public class RemoteFileInfoRequest
{
    // Name des Cluster Files (Nicht DesTiNaTiOn aus InBox)
    [DataMember]
    public string FileName { get; set; }

    // Kann null sein, dann landet das FileStorageItem im Null Ordner
    [DataMember]
    public Guid? DestinationFolderID { get; set; }

    [DataMember]
    public string DestinationConfigName { get; set; }

    /// <summary>
    /// Length is the transferred size. OriginalLength is the size before compression.
    /// </summary>
    [DataMember]
    public long Length { get; set; }

    [DataMember]
    public long OriginalLength { get; set; }

    [DataMember]
    public bool DeCompress { get; set; }
}

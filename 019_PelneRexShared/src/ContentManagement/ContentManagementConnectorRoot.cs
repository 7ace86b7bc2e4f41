/*
 * A serializable folder node that acts as the root of an external content management connector. It
 * is readable by default, not read-only, and its type name is part of the data contract.
 */
using PelneRex.Shared.Storage;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ContentManagement;

[DataContract]
public class ContentManagementConnectorRoot : FolderStorageItem
{
    public ContentManagementConnectorRoot()
    {
        // Both flags are set here so that a freshly constructed root is readable and writable
        // until deserialization or a caller changes them.
        IsReadAllowed = true;
        IsReadOnlyContentProvider = false;
    }

    [DataMember]
    public override string TypeName { get; set; }

    public override bool IsExternal => true;
    [DataMember]
    public bool IsReadOnlyContentProvider { get; set; }
}

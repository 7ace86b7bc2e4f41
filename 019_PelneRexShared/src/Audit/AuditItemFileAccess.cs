/*
 * Records an access to a stored item, copying its path, ID and name. For file items it also copies
 * the version control ID, the version numbers and the type name. Details packs the access subtype
 * as a number in "op" and, when present, the version control ID in "vci".
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Runtime.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Shared.Audit;

[DataContract]
public class AuditItemFileAccess : AuditItemBase
{
    [DataMember]
    private string _fileType = string.Empty;
        
    public AuditItemFileAccess(IStorageItem storageItem, AuditItemFileAccessSubType auditType)
    {
        FileAccessAuditType = auditType;
        ObjectFolder = storageItem.FullPath;
        ObjectID = storageItem.ID;
        ObjectName = storageItem.Name;

        // Other storage item kinds leave the version fields null, so ObjectVersion returns null
        // for them.
        if (storageItem is FileStorageItem item)
        {
            VersionControlID = item.VersionControlID;
            VersionMajor = item.VersionMajor;
            VersionMinor = item.VersionMinor;
            _fileType = item.TypeName;
        }
    }

    public AuditItemFileAccess()
    {
    }

    [DataMember]
    public AuditItemFileAccessSubType FileAccessAuditType { get; set; }

    public override PulseMessage GetPulseMessage()
    {
        return null;
    }

    public override string AuditType => "File Access";

    /// <summary>
    /// Inserts a space wherever a lowercase letter is followed by an uppercase one, so an enum name
    /// such as "ReadWrite" becomes "Read Write".
    /// </summary>
    public override string AuditSubType => Regex.Replace(FileAccessAuditType.ToString(), "([a-z])([A-Z])", "$1 $2");

    [DataMember]
    public Guid? VersionControlID { get; set; }

    [Localizable(false)]
    public override XElement Details
    {
        get
        {
            XElement detailsElement = new XElement("details");
            // The subtype is written as its numeric value, not its name.
            detailsElement.SetAttributeValue("op", Convert.ToInt16(FileAccessAuditType).ToString());

            if (VersionControlID != null)
            {
                detailsElement.SetAttributeValue("vci", VersionControlID.ToString());
            }

            return detailsElement;
        }
        set
        {
            // Missing attributes leave the current values untouched. A "vci" value that is not a
            // GUID makes the Guid constructor throw.
            if (value.Attribute("op") != null)
            {
                FileAccessAuditType = (AuditItemFileAccessSubType)Convert.ToInt16(value.Attribute("op")?.Value);
            }
            if (value.Attribute("vci") != null)
            {
                VersionControlID = new Guid(value.Attribute("vci").Value);
            }
        }
    }
}

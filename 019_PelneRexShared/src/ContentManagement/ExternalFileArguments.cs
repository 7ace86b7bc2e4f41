/*
 * Carries the arguments for an external file operation across a DataContract: file name,
 * connector, zip and public-access flags, and the destination folder. DestinationFolder is not a
 * data member. It travels as XML through ContentManagementFolderItemXML, which converts it with
 * ContentManagementFolderSerializor on every get and set.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared.ContentManagement
{
    [DataContract]
    public class ExternalFileArguments
    {
        [DataMember]
        public string FileName
        {
            get;
            set;
        }

        [DataMember]
        public Guid ConnectorID
        {
            get;
            set;
        }

        [DataMember]
        public XElement ContentManagementFolderItemXML
        {
            get
            {
                // A null folder serializes as null, and a null XML value clears the folder, so an
                // absent destination survives the round trip.
                if (DestinationFolder == null)
                {
                    return null;
                }
                return this.DestinationFolder.GetSerializableFolder().GetXML();
            }
            set
            {
                if (value == null)
                {
                    this.DestinationFolder = null;
                    return;
                }
                // The cast throws InvalidCastException when the XML deserializes to some other
                // type.
                this.DestinationFolder = ((ContentManagementFolderSerializor)Deserializor.Deserialize(value)).GetFolderItem();
            }
        }

        [DataMember]
        public bool IsZipFile
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPubliclyAccessible
        {
            get;
            set;
        }

        public ContentManagementFolderItem DestinationFolder
        {
            get;
            set;
        }
    }
}

/*
 * Records the execution of a stored object as an audit item. It takes a snapshot of the object's
 * XML, identity, storage folder and version at construction. The subtype text joins a type name
 * with the execution type. Details wraps the XML under a "type" attribute, and its setter restores
 * both; no pulse message is produced.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Linq;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemObjectExecution : AuditItemBase
    {
        public AuditItemObjectExecution(Serialization.ISerializor obj, String executionType)
        {
            this.ObjectXML = obj.GetXML();
            this.ObjectID = obj.ID;
            this.ObjectName = obj.Name;
            // For example, a TypeName of "Report" with executionType "Started" gives the subtype
            // "Report Started".
            this._objectType = obj.TypeName + " " + executionType;
            this._versionControlID = obj.VersionControlID;
            // When the object has no storage item, the folder and version fields keep their
            // defaults.
            if (obj.StorageItem != null)
            {
                this.ObjectFolder = obj.StorageItem.FullPath;
                this.VersionMajor = obj.StorageItem.VersionMajor;
                this.VersionMinor = obj.StorageItem.VersionMinor;
            }
        }

        /// <summary>
        /// Same as the constructor above, except the caller-supplied type replaces obj.TypeName in
        /// the subtype text.
        /// </summary>
        public AuditItemObjectExecution(Serialization.ISerializor obj, String executionType, String type)
        {
            this.ObjectXML = obj.GetXML();
            this.ObjectID = obj.ID;
            this.ObjectName = obj.Name;
            this._objectType = type + " " + executionType;
            this._versionControlID = obj.VersionControlID;
            if (obj.StorageItem != null)
            {
                this.ObjectFolder = obj.StorageItem.FullPath;
                this.VersionMajor = obj.StorageItem.VersionMajor;
                this.VersionMinor = obj.StorageItem.VersionMinor;
            }
        }

        public AuditItemObjectExecution()
        {
        }

        /// <summary>
        /// This is a data member here, unlike in the interaction event, but it is still not part of
        /// Details.
        /// </summary>
        [DataMember]
        private Guid? _versionControlID;

        /// <summary>
        /// The explicit name fixes the serialized member name regardless of the field's name.
        /// </summary>
        [DataMember(Name="_ObjectType")]
        private String _objectType;

        [DataMember]
        public XElement ObjectXML { get; set; }

        public override string AuditType
        {
            get { return "Object Execution"; }
        }

        public override string AuditSubType
        {
            get { return this._objectType; }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Xml.Linq.XElement.#ctor(System.String)")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Xml.Linq.XElement.#set_Item(System.String,System.String)")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.String.Equals(System.String)")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [System.ComponentModel.Localizable(false)]
        public override XElement Details
        {
            get
            {
                XElement details = new XElement("details");
                details.SetAttributeValue("type", this._objectType);
                // If ObjectXML is null, Add ignores it and the element has no child, which the
                // setter cannot read back.
                details.Add(this.ObjectXML);
                return details;
            }
            set 
            {
                // A null element leaves every field unchanged.
                if (value == null)
                {
                    return;
                }
                if (value.Attribute("type") != null)
                {
                    this._objectType = value.Attribute("type")?.Value;
                }
                // Takes the first child element as the object XML. A details element without
                // children throws InvalidOperationException.
                this.ObjectXML = value.Elements().First();
            }
        }

        public override PulseMessage GetPulseMessage()
        {
            return null;
        }
    }
}

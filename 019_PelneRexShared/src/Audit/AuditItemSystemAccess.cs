/*
 * Records a system access event as an audit item whose only data is its subtype. Details stores
 * the subtype as a numeric "op" attribute, and the setter reads it back. AuditSubType spaces the
 * enum name, for example LoginFailed becomes "Login Failed". No pulse message is produced.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemSystemAccess : AuditItemBase
    {
        public AuditItemSystemAccess(AuditItemSystemAccessSubType auditType)
        {
            this.SystemAccessAuditType = auditType;
        }

        public AuditItemSystemAccess()
        {
        }

        public override string AuditType
        {
            get { return "System Access"; }
        }

        public override string AuditSubType
        {
            get { return Regex.Replace(this.SystemAccessAuditType.ToString(), "([a-z])([A-Z])", "$1 $2"); }
        }

        /// <summary>
        /// Unlike the other audit items, Details is itself a data member here, so serialization
        /// carries the element alongside SystemAccessAuditType.
        /// </summary>
        [DataMember]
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
                // The enum value must fit in a short; renumbering members changes how stored
                // records read back.
                details.SetAttributeValue("op", Convert.ToInt16(this.SystemAccessAuditType).ToString());
                return details;
            }
            set 
            {
                // There is no null check on value. A missing "op" attribute leaves the subtype
                // unchanged; non-numeric text throws FormatException.
                if (value.Attribute("op") != null)
                {
                    this.SystemAccessAuditType = (AuditItemSystemAccessSubType)Convert.ToInt16(value.Attribute("op")?.Value);
                }
            }
        }

        [DataMember]
        public AuditItemSystemAccessSubType SystemAccessAuditType { get; set; }

        public override PulseMessage GetPulseMessage()
        {
            return null;
        }
    }
}

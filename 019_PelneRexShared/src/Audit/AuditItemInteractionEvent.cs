/*
 * Records an interaction workflow event as an audit item. The constructors fill in the identifying
 * fields. The Details getter packs those fields into a single "details" element with short
 * attribute names, and the setter reads the same attributes back, so the two must stay in step.
 * AuditSubType turns the subtype enum name into spaced words. GetPulseMessage turns the two
 * failure subtypes into a user-facing notification, attaching the object ID together with the
 * version-control ID that only the full constructor stores.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemInteractionEvent : AuditItemBase
    {
        /// <summary>
        /// Only the first constructor sets this. It is neither a data member nor written to
        /// Details, so an instance rebuilt from serialized data or through the Details setter has
        /// null here, and its pulse attachment carries no version.
        /// </summary>
        private readonly Guid? _versionControlID;

        /// <summary>
        /// ObjectID is the interaction ID, and ObjectName reuses the dataflow template name.
        /// InteractionName, ActivityName and WorkflowType are not set here; GetPulseMessage reads
        /// them, so callers set them afterwards.
        /// </summary>
        public AuditItemInteractionEvent(Guid workflowAssociationID, Guid interactionID, Guid? versionControlID, string dataflowTemplateName, string associationName, int workflowAssociationInstanceID, AuditItemInteractionEventSubType auditType, bool isTest)
        {
            this.ProcessEventAuditType = auditType;
            this.ObjectID = interactionID;
            this.ObjectName = dataflowTemplateName;
            this.WorkflowAssociationID = workflowAssociationID;
            this.DataflowTemplateName = dataflowTemplateName;
            this.AssociationName = associationName;
            this.WorkflowAssociationInstanceID = workflowAssociationInstanceID;
            this.IsTest = isTest;
            this._versionControlID = versionControlID;
        }

        /// <summary>
        /// Leaves ObjectID, the template name, the instance ID and the version-control ID at their
        /// defaults; Details then omits the cNm and wAID attributes.
        /// </summary>
        public AuditItemInteractionEvent(Guid workflowAssociationID, string associationName, AuditItemInteractionEventSubType auditType, bool isTest)
        {
            this.ProcessEventAuditType = auditType;
            this.WorkflowAssociationID = workflowAssociationID;
            this.AssociationName = associationName;
            this.IsTest = isTest;
        }

        public AuditItemInteractionEvent(AuditItemInteractionEventSubType auditType)
        {
            this.ProcessEventAuditType = auditType;
        }

        /// <summary>
        /// Leaves every member at its default; assigning Details afterwards fills the fields from a
        /// stored element.
        /// </summary>
        public AuditItemInteractionEvent()
        {
        }

        [DataMember]
        public Guid? WorkflowAssociationID { get; set; }

        [DataMember]
        public string DataflowTemplateName { get; set; }

        [DataMember]
        public string InteractionName { get; set; }

        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public string AssociationName { get; set; }

        [DataMember]
        public string ActivityName { get; set; }

        [DataMember]
        public string WorkflowType { get; set; }

        [DataMember]
        public bool IsTest { get; set; }

        /// <summary>
        /// Not a data member, so this element persists only through Details, where it is nested
        /// inside an "info" child.
        /// </summary>
        public XElement AdditionalDetails { get; set; }

        [DataMember]
        public AuditItemInteractionEventSubType ProcessEventAuditType { get; set; }

        public override string AuditType
        {
            get { return "Interaction Event"; }
        }

        public override string AuditSubType
        {
            // Puts a space wherever a lowercase letter is followed by an uppercase one, so
            // WorkflowFailed becomes "Workflow Failed".
            get { return Regex.Replace(this.ProcessEventAuditType.ToString(), "([a-z])([A-Z])", "$1 $2"); }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [System.ComponentModel.Localizable(false)]
        public override XElement Details
        {
            get
            {
                XElement details = new XElement("details");
                // The subtype is stored as its numeric value, so enum values must fit in a short,
                // and renumbering enum members changes how existing records read back.
                details.SetAttributeValue("op", Convert.ToInt16(this.ProcessEventAuditType).ToString());
                if (this.WorkflowAssociationID.HasValue)
                {
                    details.SetAttributeValue("cID", this.WorkflowAssociationID.ToString());
                }
                if (!String.IsNullOrEmpty(this.AssociationName))
                {
                    details.SetAttributeValue("assoc", this.AssociationName);
                }
                // Zero is treated as "no instance", so 0 is never written; after reading back, it
                // is still 0 because the property defaults to 0.
                if (this.WorkflowAssociationInstanceID != 0)
                {
                    details.SetAttributeValue("wAID", this.WorkflowAssociationInstanceID.ToString());
                }
                // Null and empty strings are both omitted. Reading back leaves such a property at
                // whatever value the target already holds, which is null on a fresh instance.
                if (!String.IsNullOrEmpty(this.DataflowTemplateName))
                {
                    details.SetAttributeValue("cNm", this.DataflowTemplateName);
                }
                if (!String.IsNullOrEmpty(this.InteractionName))
                {
                    details.SetAttributeValue("iNm", this.InteractionName);
                }
                if (!String.IsNullOrEmpty(this.WorkflowType))
                {
                    details.SetAttributeValue("wType", this.WorkflowType);
                }
                // Always written, as "True" or "False", which Boolean.Parse in the setter accepts.
                details.SetAttributeValue("isTest", this.IsTest.ToString());
                if (this.AdditionalDetails != null)
                {
                    // The wrapper element lets the setter tell additional content apart from the
                    // attributes; the setter takes only the first child element of "info".
                    var ele = new XElement("info");
                    details.Add(ele);
                    ele.Add(this.AdditionalDetails);
                }
                return details;
            }
            set 
            {
                // There is no null check on value, unlike the object-execution audit item, so a
                // null element throws NullReferenceException. Each attribute that is missing
                // leaves its property unchanged.
                if (value.Attribute("op") != null)
                {
                    // Non-numeric text throws FormatException. A number that matches no enum
                    // member is still cast without error.
                    this.ProcessEventAuditType = (AuditItemInteractionEventSubType)Convert.ToInt16(value.Attribute("op").Value);
                }
                if (value.Attribute("cID") != null)
                {
                    // Text that is not a GUID throws FormatException.
                    this.WorkflowAssociationID = new Guid(value.Attribute("cID").Value);
                }
                if (value.Attribute("assoc") != null)
                {
                    this.AssociationName = value.Attribute("assoc").Value;
                }
                if (value.Attribute("wAID") != null)
                {
                    // Non-numeric text, or a number outside the Int32 range, throws.
                    this.WorkflowAssociationInstanceID = Convert.ToInt32(value.Attribute("wAID").Value);
                }
                if (value.Attribute("cNm") != null)
                {
                    this.DataflowTemplateName = value.Attribute("cNm").Value;
                }
                if (value.Attribute("iNm") != null)
                {
                    this.InteractionName = value.Attribute("iNm").Value;
                }
                if (value.Attribute("wType") != null)
                {
                    this.WorkflowType = value.Attribute("wType").Value;
                }
                if (value.Attribute("isTest") != null)
                {
                    this.IsTest = Boolean.Parse(value.Attribute("isTest").Value);
                }
                if (value.Element("info") != null)
                {
                    // An "info" element with no child element sets AdditionalDetails to null.
                    this.AdditionalDetails = value.Element("info")?.Elements().FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Returns a message only for WorkflowFailed and ActivityFailed; every other subtype
        /// returns null, so callers must check for null before sending.
        /// </summary>
        public override PulseMessage GetPulseMessage()
        {
            PulseMessage pMessage = new PulseMessage();
            // The attachment pairs the base ObjectID with the version-control ID stored by the
            // full constructor.
            if (this.ObjectID != null)
            {
                pMessage.PulseAttachments.Add(new PulseAttachment { ObjectID = this.ObjectID.Value, VersionControlID = this._versionControlID });
            }
            pMessage.IsPrivate = false;
            pMessage.IsReply = false;
            pMessage.SenderUserName = this.UserName;
            switch (this.ProcessEventAuditType)
            {
                case AuditItemInteractionEventSubType.WorkflowFailed:
                    // This is an exact, case-sensitive comparison; only these two strings select
                    // the group wording.
                    if (this.WorkflowType == "Journey Group" || this.WorkflowType == "Engagement Group")
                    {
                        pMessage.Message = Globalization.Shared.AnEngagementGroupWorkflowHasFailed;
                    }
                    else
                    {
                        pMessage.Message = Globalization.Shared.AnInteractionWorkflowHasFailed;
                    }
                    break;
                case AuditItemInteractionEventSubType.ActivityFailed:
                    {
                        // This lowercase literal is inserted into the localized format string, not
                        // translated itself.
                        var engagementType = "interaction";
                        if (this.WorkflowType == "Journey Group" || this.WorkflowType == "Engagement Group")
                        {
                            engagementType = "engagement group";
                        }
                        // The two format strings take their arguments in different orders. Without
                        // an activity name: {0} is the type, {1} the interaction name. With one:
                        // {0} is the activity, {1} the interaction, {2} the type.
                        if (String.IsNullOrWhiteSpace(this.ActivityName))
                        {
                            pMessage.Message = String.Format(Globalization.Shared.ExecutionOfAnActivityInHasFailed, engagementType, this.InteractionName);
                        }
                        else
                        {
                            pMessage.Message = String.Format(Globalization.Shared.ExecutionOfActivityInHasFailed, this.ActivityName, this.InteractionName, engagementType);
                        }
                    }
                    break;
                default:
                    return null;
            }
            return pMessage;
        }
    }
}

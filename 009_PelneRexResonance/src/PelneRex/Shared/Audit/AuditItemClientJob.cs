/*
 * Records a client job run as an audit entry by copying the job id, name, description and
 * title-cased type from a job definition, and round-trips those job fields through a "details" XML
 * element.
 */
using PelneRex.Resonance.ClientJobs;
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemClientJob : AuditItemBase
    {
        public AuditItemClientJob()
        {
        }

        public AuditItemClientJob(
            int jobId,
            IClientJobDefinition definition,
            System.Guid? objectID)
        {
            this.ObjectID = objectID;
            this.ObjectName = definition.Name;
            this.JobID = jobId;
            this.JobDescription = definition.SystemDescription;

            // A fixed en-US culture without user overrides keeps the casing the same on every
            // machine. ToTitleCase turns "data export" into "Data Export" but leaves all-capital
            // words such as "ETL" as they are.
            TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
            this.JobType = textInfo.ToTitleCase(definition.JobType);
        }

        [DataMember]
        public int JobID { get; set; }
        [DataMember]
        public string JobType { get; set; }
        [DataMember]
        public string JobDescription { get; set; }

        public override string AuditType => "Client Job";
        /// <summary>
        /// The subtype is the title-cased job type set by the constructor or read back from the
        /// "jt" attribute.
        /// </summary>
        public override string? AuditSubType => JobType;

        [Localizable(false)]
        public override XElement Details
        {
            get
            {
                var element = new XElement("details");
                element.SetAttributeValue("ji", JobID.ToString());
                element.SetAttributeValue("jt", JobType);
                element.SetAttributeValue("jd", JobDescription);
                return element;
            }
            set
            {
                // Each attribute is read only if present, so a missing "jt" or "jd", or a "ji"
                // that does not parse as an integer, leaves the current property value unchanged.
                int id;
                if (value.Attribute("ji") != null &&
                    Int32.TryParse(value.Attribute("ji")!.Value, out id))
                {
                    this.JobID = id;
                }

                if (value.Attribute("jt") != null)
                {
                    this.JobType = value.Attribute("jt")!.Value;
                }
                if (value.Attribute("jd") != null)
                {
                    this.JobDescription = value.Attribute("jd")!.Value;
                }
            }
        }

        public override PulseMessage? GetPulseMessage()
        {
            // Client job audits produce no pulse message.
            return null;
        }
    }
}

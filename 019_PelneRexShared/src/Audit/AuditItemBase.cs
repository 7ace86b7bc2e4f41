/*
 * Forms the base of audit entries that are serialised by data contract. The constructor stamps the
 * current time, the machine name and the first address that DNS returns for the host. Subclasses
 * supply the type, the subtype, the Details XML and the pulse message.
 */
using System.Net;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared.Audit;

[DataContract]
    public abstract class AuditItemBase : IAuditItem
    {
        [DataMember(Name = "auditTimestamp")]
        private DateTime _auditTimestamp;

        public abstract string AuditType { get; }

        public abstract string AuditSubType { get; }
            
        [DataMember]
        public abstract XElement Details { get; set; }

        public abstract PulseMessage GetPulseMessage();

        protected AuditItemBase()
        {
            AuditTimestamp = DateTime.Now;
            ComputerName = Environment.MachineName;

            // Each construction performs a DNS lookup. If the host resolves to no addresses,
            // ComputerIP stays null.
            string host = Dns.GetHostName();
            IPHostEntry ipEntry = Dns.GetHostEntry(host);

            if (ipEntry.AddressList.Any())
            {
                ComputerIP = ipEntry.AddressList.First().ToString();
            }
        }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string ComputerName { get; set; }
            
        [DataMember]
        public string ComputerIP { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        /// <summary>
        /// The serialised field always holds UTC, and readers get local time back. For example,
        /// 10:00 local at UTC+2 is stored as 08:00 and read back as 10:00.
        /// </summary>
        public DateTime AuditTimestamp
        {
            get => _auditTimestamp.ToLocalTime();
            set => _auditTimestamp = value.ToUniversalTime();
        }

        [DataMember]
        public Guid? ObjectID { get; set; }

        [DataMember]
        public string ObjectName
        {
            get;
            set;
        }

        [DataMember]
        public string ObjectFolder
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null unless both parts are set. A major version of 3 and a minor version of 1
        /// give "3.1".
        /// </summary>
        public string ObjectVersion
        {
            get
            {
                if (!VersionMajor.HasValue || !VersionMinor.HasValue)
                {
                    return null;
                }

                return $"{VersionMajor}.{VersionMinor}";
            }
        }

        [DataMember]
        public int? VersionMajor
        {
            get;
            set;
        }

        [DataMember]
        public int? VersionMinor
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces the timestamp set by the constructor with the current time.
        /// </summary>
        public void SetTimeStamp()
        {
            AuditTimestamp = DateTime.Now;
        }
    }

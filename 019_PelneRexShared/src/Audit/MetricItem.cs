/*
 * A serializable timing metric. Construction captures the machine name and its first resolved IP
 * address. It carries the elapsed time, the measured object's identity, folder, type and version,
 * a type and subtype, and a free-form details element. The timestamp is stored in UTC and returned
 * as local time; it stays unset until SetTimeStamp is called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class MetricItem : IMetricItem
    {
        /// <summary>
        /// Performs DNS lookups on every construction, so creating a metric can block or throw a
        /// SocketException. The first listed address may be IPv4 or IPv6; when none is listed,
        /// ComputerIP stays null.
        /// </summary>
        protected MetricItem()
        {
            this.ComputerName = System.Environment.MachineName;
            string hostname = Dns.GetHostName();
            IPHostEntry ipentry = Dns.GetHostEntry(hostname);
            if (ipentry.AddressList.Any())
            {
                this.ComputerIP = ipentry.AddressList.First().ToString();
            }
        }

        public MetricItem(String type, String subtype)
            : this()
        {
            this.MetricType = type;
            this.MetricSubType = subtype;
        }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string ComputerIP { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember(Name="Timestamp")]
        private DateTime _metricTimestamp;
        /// <summary>
        /// Same UTC storage as LogItem: the field is serialized as "Timestamp", and reads convert
        /// back to local time.
        /// </summary>
        public DateTime MetricTimestamp
        {
            get { return this._metricTimestamp.ToLocalTime(); }
            set { this._metricTimestamp = value.ToUniversalTime(); }
        }

        [DataMember]
        public long ElapsedDurationInMS { get; set; }

        [DataMember]
        public System.Guid? ObjectID { get; set; }
        [DataMember]
        public string ObjectName { get; set; }
        [DataMember]
        public string ObjectFolder { get; set; }
        [DataMember]
        public string ObjectType { get; set; }

        /// <summary>
        /// Derived and not serialized. It is null unless both parts are set; for example, 3 and 12
        /// give "3.12".
        /// </summary>
        public string ObjectVersion
        {
            get
            {
                if (!this.VersionMajor.HasValue || !this.VersionMinor.HasValue)
                {
                    return null;
                }
                return ($"{this.VersionMajor}.{this.VersionMinor}");
            }
        }

        [DataMember]
        public int? VersionMajor { get; set; }

        [DataMember]
        public int? VersionMinor { get; set; }

        [DataMember]
        public string MetricType { get; set; }
        
        [DataMember]
        public string MetricSubType { get; set; }

        [DataMember]
        public XElement Details { get; set; }

        /// <summary>
        /// The constructors do not call this, so callers must stamp the time explicitly.
        /// </summary>
        public void SetTimeStamp()
        {
            MetricTimestamp = DateTime.Now;
        }
    }
}

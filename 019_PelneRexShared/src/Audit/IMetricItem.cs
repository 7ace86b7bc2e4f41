/*
 * Describes a timed metric record with the same who, object and version fields as an audit item,
 * plus an elapsed duration in milliseconds, an object type, read-only metric type and subtype, and
 * XML details.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Audit
{
	public interface IMetricItem
	{
		string UserName { get; set; }
		string ComputerName { get; set; }
		string ComputerIP { get; set; }
		string ServerName { get; set; }

		DateTime MetricTimestamp { get; set; }
		Int64 ElapsedDurationInMS { get; set; }

		Nullable<Guid> ObjectID { get; set; }
		string ObjectName { get; set; }
		string ObjectFolder { get; set; }
		string ObjectType { get; set; }
		string ObjectVersion { get; }
		Nullable<int> VersionMajor { get; set; }
		Nullable<int> VersionMinor { get; set; }

		string MetricType { get; }
		string MetricSubType { get; }

		XElement Details { get; set; }
	}
}

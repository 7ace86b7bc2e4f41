using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
	/// <summary>
	/// An database trace entry.
	/// </summary>
	[DataContract]
	public class SQLTraceItem
	{
		/// <summary>
		/// The unique ID of this audit record.
		/// </summary>
		[DataMember]
		public Int32 EntryID { get; set; }

		/// <summary>
		/// The activity being performed. The activity will allow grouping different SQL commands done for a single workflow action.
		/// </summary>
		[DataMember]
		public string ActivityName { get; set; }

		/// <summary>
		/// If the system can track the file, the ID of the file involved in the SQL work is included.
		/// </summary>
		[DataMember]
		public Guid FileID { get; set; }
		/// <summary>
		/// If the system can track the filename of the file, the filename of the file.
		/// </summary>
		[DataMember]
		public string FileName { get; set; }

		/// <summary>
		/// The Workflow ActivityID of the work being performed.
		/// </summary>
		[DataMember]
		public Guid? ActivityID { get; set; }

		/// <summary>
		/// The Workflow Design node ID of the work being performed.
		/// </summary>
		[DataMember]
		public Int32? WorkflowAssociationInstanceID { get; set; }

		/// <summary>
		/// The name of the method used to perform the work.
		/// </summary>
		[DataMember]
		public string ExecutionType { get; set; }

		/// <summary>
		/// The .NET date and time this work was started.
		/// </summary>
		[DataMember(Name = "startDate")]
		private DateTime _startDate;

		/// <summary>
		/// Only the private field is serialized, as startDate, and it always holds UTC. This
		/// property converts it on each access.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return _startDate.ToLocalTime();
			}
			set
			{
				// A value of unspecified kind is treated as local. In UTC+2, setting 10:00 local
				// stores 08:00 UTC, and the getter returns 10:00 again.
				_startDate = value.ToUniversalTime();
			}
		}

		/// <summary>
		/// The .NET date and time this work completed.
		/// </summary>
		[DataMember(Name = "endDate")]
		private DateTime _endDate;

		/// <summary>
		/// Same rule as StartDate: the endDate field holds UTC, and this property shows local time.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return _endDate.ToLocalTime();
			}
			set
			{
				_endDate = value.ToUniversalTime();
			}
		}

		/// <summary>
		/// The total duration (time taken) of the SQL work, in milliseconds.
		/// </summary>
		[DataMember]
		public Int32 Duration { get; set; }

		/// <summary>
		/// The SQL query itself. If the query was run with parameters, the system will attempt to reconstruct the full SQL query, but this may result in invalid SQL if the system is unable to reconstruct the full query.
		/// </summary>
		[DataMember]
		public string QueryString { get; set; }

		/// <summary>
		/// Computed and not serialized. True only when the trimmed text starts with '{' and ends
		/// with '}', as "{}" does. Null, empty or whitespace gives false.
		/// </summary>
		public bool IsNoSQLQueryString
		{
			get
			{
				return !string.IsNullOrWhiteSpace(QueryString)
									&& QueryString.Trim().StartsWith('{')
									&& QueryString.Trim().EndsWith('}');
			}
		}

		/// <summary>
		/// The aggregate status of the SQL command.
		/// </summary>
		[DataMember]
		public string Status { get; set; }

		/// <summary>
		/// The aggregate result of the SQL command if it was run as a SCALAR command (for example, COUNT(*))
		/// </summary>
		[DataMember]
		public string Result { get; set; }

		/// <summary>
		/// If the overall Status is not "SUCCESS", this describes the failure.
		/// </summary>
		[DataMember]
		public string ErrorMessage { get; set; }

		/// <summary>
		/// The location in the application that performed this database access.
		/// </summary>
		[DataMember]
		public string Context { get; set; }
	}
}

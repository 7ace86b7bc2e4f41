using System.Collections.Generic;

namespace PelneRex.Shared.Audit
{
	/// <summary>
	/// The results of searching for SQL trace information in the auditing database.
	/// </summary>
	public class SQLTraceItemSearchResult
	{
		/// <summary>
		/// The list of SQL entries that have been retrieved.
		/// </summary>
		public List<SQLTraceItem> SQLTraceItems { get; set; } = new List<SQLTraceItem>();

		/// <summary>
		/// The number of pages available for non-aggregate results.
		/// </summary>
		public int NumberOfPages { get; set; }
	}
}

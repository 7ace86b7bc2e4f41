namespace PelneRex.Shared.Audit
{
	/// <summary>
	/// Plain holder. Nothing here ties Results to Requests, so the two totals may differ.
	/// </summary>
	internal class SummaryCount
	{
		/// <summary>
		/// The request type, e.g. GET, PUT, POST, DELETE
		/// </summary>
		public RequestType RequestType
		{
			get; set;
		}
		/// <summary>
		/// The number of requests that were sent to MessageLinkServiceWeb.
		/// </summary>
		public long Requests
		{
			get; set;
		}
		/// <summary>
		/// The number of results returned to external callers.
		/// </summary>
		public long Results
		{
			get; set;
		}
	}
}

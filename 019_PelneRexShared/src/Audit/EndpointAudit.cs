using System;

namespace PelneRex.Shared.Audit
{
	/// <summary>
	/// Plain holder. Nothing here increments Count or sets LastDate, so callers must keep them in
	/// step.
	/// </summary>
	internal class EndpointAudit
	{
		/// <summary>
		/// The endpoint that was called.
		/// </summary>
		public string Endpoint
		{
			get; set;
		}
		/// <summary>
		/// The number of times the endpoint has been called.
		/// </summary>
		public int Count
		{
			get; set;
		}
		/// <summary>
		/// The request type (GET, POST, PUT, DELETE)
		/// </summary>
		public RequestType RequestType
		{
			get; set;
		}
		/// <summary>
		/// The last date this endpoint was called.
		/// </summary>
		public DateTime LastDate
		{
			get; set;
		}
	}
}

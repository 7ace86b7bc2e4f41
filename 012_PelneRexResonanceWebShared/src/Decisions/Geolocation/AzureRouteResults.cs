/*
 * Data shapes for route results, where each route's summary gives its length in meters and travel
 * time in seconds.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
	public class AzureRouteResults
	{
		public List<AzureRoute> routes { get; set; }
	}

	public class AzureRoute
	{
		public AzureRouteSummary summary { get; set; }
	}

	public class AzureRouteSummary
	{
		public int lengthInMeters { get; set; }
		public int travelTimeInSeconds { get; set; }
	}
}

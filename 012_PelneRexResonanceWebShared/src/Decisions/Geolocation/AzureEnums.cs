/*
 * Azure-named enumerations for route optimisation, travel mode, route output options, waypoint
 * type and confidence level.
 */
namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
	public enum AzureConfidence
	{
		/// <summary>
		/// Numbering starts at 1, so default(AzureConfidence) is 0 and matches no named member.
		/// </summary>
		High = 1,
		Medium = 2,
		Low = 3
	}

	public enum AzureOptimizeRoute
	{
		fastestAvoidClosureWithoutTraffic = 0,
		fastestWithTraffic = 1,
		fastestWithoutTraffic = 2,
		shortest = 3
	}

	public enum AzureTravelMode
	{
		driving = 0,
		truck = 1,
		walking = 2
	}

	public enum AzureRouteOutputOptions
	{
		itinerary = 0,
		regionTravelSummary = 1,
		routePath = 2,
		routeSummary = 3
	}

	public enum AzureWaypointType
	{
		viaWaypoint = 0,
		waypoint = 1
	}
}

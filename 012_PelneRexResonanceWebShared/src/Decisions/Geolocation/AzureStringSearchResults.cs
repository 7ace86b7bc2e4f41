/*
 * Data shapes for a text search, where each result pairs an address with a latitude and longitude
 * position.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
	public class AzureStringSearchResults
	{
		public List<AzureStringSearchResult> results { get; set; }
	}

	public class AzureStringSearchResult
	{
		public AzureAddress address { get; set; }
		public AzureMapPosition position { get; set; }
	}

	public class AzureMapPosition
	{
		public double lat { get; set; }
		public double lon { get; set; }
	}
}

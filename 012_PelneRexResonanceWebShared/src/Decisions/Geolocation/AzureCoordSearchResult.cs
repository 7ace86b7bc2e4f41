/*
 * Data shape holding the list of address results from a coordinate search.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
	public class AzureCoordSearchResult
	{
		public List<AzureAddressResult> addresses { get; set; }
	}
}

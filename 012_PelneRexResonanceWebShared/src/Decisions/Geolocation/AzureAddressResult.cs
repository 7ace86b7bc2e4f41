/*
 * Data shape that pairs an address with a position held as a string.
 */
namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
	public class AzureAddressResult
	{
		public AzureAddress address { get; set; }
		public string position { get; set; }
	}
}

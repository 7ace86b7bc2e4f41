/*
 * Holds one page of the apid listing reply: its apids and the next_page value.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{


   /// <summary>
   /// Under DataContract, Json.NET reads only marked members, so each new property needs
   /// JsonProperty.
   /// </summary>
   [DataContract]
	public class ApidListing
	{
        public ApidListing()
        {

        }

        [JsonProperty("next_page")]
		public string NextPage { get; set; }
        [JsonProperty("apids")]
		public ApidProperty[] Apids { get; set; }
		
	}
}

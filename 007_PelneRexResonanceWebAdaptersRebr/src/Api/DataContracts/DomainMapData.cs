/*
 * Pairs an identifier with a last-listing identifier, both plain settable strings.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class DomainMapData
    {
        public string Id { get; set; }
        public string LastListingId { get; set; }
    }
}

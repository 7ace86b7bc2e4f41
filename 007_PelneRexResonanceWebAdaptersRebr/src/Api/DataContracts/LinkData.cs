/*
 * Holds a link's identifier, destination, short URL and nested DomainData object.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class LinkData
    {
        public string Id { get; set; }
        public string Destination { get; set; }
        public string ShortUrl { get; set; }
        public DomainData Domain { get; set; }
    }
}

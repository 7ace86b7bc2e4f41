/*
 * Holds a domain's identifier and full name; LinkData nests it.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class DomainData
    {
        public string Id { get; set; }
        public string FullName { get; set; }
    }
}

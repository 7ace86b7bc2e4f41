/*
 * Carries the name and address fields of one physical-address Customer Match entry; as a record,
 * instances compare by value.
 */
namespace PelneRex.Google.Shared.GoogleAds
{
    public record PhysicalAddress
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CountryCode { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }
    }
}

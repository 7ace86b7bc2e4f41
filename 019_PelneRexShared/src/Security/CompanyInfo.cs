/*
 * Data contract for a company's address and contact details, with a read-only display address
 * composed from the address fields.
 */
using System.Runtime.Serialization;
using System.Text;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class CompanyInfo : IExtensibleDataObject
    {
        public CompanyInfo()
        {
        }

        [DataMember]
        public string Name { get; set; } = null!;
        [DataMember]
        public string? Address { get; set; }
        [DataMember]
        public string? City { get; set; }
        [DataMember]
        public string? State { get; set; }
        [DataMember]
        public string? Zip { get; set; }
        [DataMember]
        public string? Country { get; set; }
        [DataMember]
        public string? Phone { get; set; }
        [DataMember]
        public string? Fax { get; set; }
        [DataMember]
        public Guid? ContactUserID { get; set; }
        [DataMember]
        public string? ContactName { get; set; }
        [DataMember]
        public string? ContactEmail { get; set; }
        [DataMember]
        public string? ContactPhone { get; set; }

        /// <summary>
        /// Builds one line per non-empty part: Address, then City, then State and Zip sharing a
        /// line when both are set, then Country with no line break after it. With only City
        /// "Springfield", State "IL" and Zip "62701", the result is "Springfield" and "IL 62701",
        /// each ending in a newline. With every part empty, it is an empty string. It is not a
        /// DataMember, so it is never serialized.
        /// </summary>
        public string DisplayAddress
        {
            get
            {
                StringBuilder sb = new StringBuilder(256);

                if (!string.IsNullOrEmpty(Address))
                {
                    sb.AppendLine(Address);
                }

                if (!string.IsNullOrEmpty(City))
                {
                    sb.AppendLine(City);
                }

                if (!string.IsNullOrEmpty(Zip))
                {
                    if (!string.IsNullOrEmpty(State))
                    {
                        sb.AppendLine($"{State} {Zip}");
                    }
                    else
                    {
                        sb.AppendLine(Zip);
                    }
                }
                else if (!string.IsNullOrEmpty(State))
                {
                    sb.AppendLine(State);
                }

                if (!string.IsNullOrEmpty(Country))
                {
                    sb.Append(Country);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Holds members of incoming data that this contract does not declare, so the
        /// DataContractSerializer carries them through a round trip.
        /// </summary>
        public ExtensionDataObject? ExtensionData { get; set; }
    }
}

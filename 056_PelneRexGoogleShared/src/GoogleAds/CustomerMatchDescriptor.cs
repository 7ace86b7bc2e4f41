using Newtonsoft.Json.Linq;
using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Counts the members in a descriptor the way they will be uploaded: a member only carries an identifier for its own
    /// identifier type, so counting every object in the file overstates what Google Ads was given whenever more than one
    /// identifier type is configured.
    /// </summary>
    public static class CustomerMatchDescriptor
    {
        public static int CountMembers(string? descriptorJson, CustomerMatchType customerMatchType)
        {
            if (string.IsNullOrWhiteSpace(descriptorJson))
            {
                return 0;
            }

            var identifierKey = IdentifierKey(customerMatchType);
            var members = 0;

            // The top level must be a JSON array, otherwise Parse throws. Non-object elements are
            // skipped.
            foreach (var token in JArray.Parse(descriptorJson))
            {
                if (token is not JObject member)
                {
                    continue;
                }

                // Each property of a member object is tested separately, so one object can add
                // more than one to the count.
                foreach (var property in member)
                {
                    if (identifierKey is null)
                    {
                        // Address members carry none of the identifiers below.
                        members++;
                        continue;
                    }

                    // The key match is case-sensitive. An explicit JSON null is still a token and
                    // is counted.
                    if (property.Value is JObject identifier && identifier.TryGetValue(identifierKey, StringComparison.Ordinal, out var field) && field is not null)
                    {
                        members++;
                    }
                }
            }

            return members;
        }

        /// <summary>
        /// Types not listed here give null, and then every property of every member counts.
        /// </summary>
        private static string? IdentifierKey(CustomerMatchType customerMatchType)
        {
            return customerMatchType switch
            {
                CustomerMatchType.EmailAddress => "EMAIL",
                CustomerMatchType.MobileDeviceId => "MOBILEDEVICEID",
                CustomerMatchType.PhoneNumber => "PHONENUMBER",
                CustomerMatchType.ThirdPartyId => "THIRDPARTYID",
                _ => null,
            };
        }
    }
}

/*
 * Reads the AwsRegionEndPointAttribute attached to members of the AwsRegionEndpoint enumeration
 * through reflection. RetrieveRegionEndpointDetails maps one enum value to its member by name and
 * copies the attribute's region and description. GetRegionEndpoints orders the enum's public
 * fields by the attribute's SortPosition and turns each field name back into an enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelneRex.Plugins.Enums;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Extensions
{
    /// <summary>
    /// The extension mehods to AwsRegionEndpoint enumeration.
    /// </summary>
    public static class AwsRegionEndpointExtensions
    {
        /// <summary>
        /// Retrieves the region endpoint details.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="region">The region.</param>
        /// <param name="description">The description.</param>
        public static void RetrieveRegionEndpointDetails(this AwsRegionEndpoint value, out string region, out string description)
        {
            // The out values are set first so the early return for a member without the attribute
            // hands back empty strings.
            region = string.Empty;
            description = string.Empty;
            Type type = typeof(AwsRegionEndpoint);
            // GetName gives null for a value with no named member, such as an integer cast to the
            // enum, and that case throws below.
            string regionEndpointName = Enum.GetName(type, value);
            if (string.IsNullOrWhiteSpace(regionEndpointName))
            {
                throw PelneRexException.ArgumentNullException(nameof(regionEndpointName));
            }

            MemberInfo[] memberInfo = type.GetMember(regionEndpointName);
            if (memberInfo.Length != 1)
            {
                throw PelneRexException.ArgumentException(nameof(memberInfo));
            }

            IEnumerable<AwsRegionEndPointAttribute> attributes =
                memberInfo.First().GetCustomAttributes<AwsRegionEndPointAttribute>();
            // Only the first attribute on the member is read.
            AwsRegionEndPointAttribute regionEndpoint = attributes.FirstOrDefault();
            if (regionEndpoint == null)
            {
                return;
            }

            region = regionEndpoint.Region;
            description = regionEndpoint.Description;
        }

        /// <summary>
        /// Gets the region endpoints.
        /// </summary>
        /// <returns>The available regionm endpoints.</returns>
        public static IEnumerable<AwsRegionEndpoint> GetRegionEndpoints()
        {
            FieldInfo[] fields = typeof(AwsRegionEndpoint).GetFields();
            // This is a bubble sort: Length - 1 passes over adjacent pairs. A pair is swapped only
            // when both fields carry the attribute, so a field without it never moves.
            for (int i = 0; i <= fields.Length - 2; i++)
            {
                for (int j = 0; j <= fields.Length - 2; j++)
                {
                    var field = fields[j];
                    var nextField = fields[j + 1];

                    var currentAttributes = field.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), false)
                        .OfType<AwsRegionEndPointAttribute>().ToArray();
                    var nextAttributes = nextField.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), false)
                        .OfType<AwsRegionEndPointAttribute>().ToArray();
                    if (currentAttributes == null || !currentAttributes.Any())
                    {
                        continue;
                    }

                    if (nextAttributes == null || !nextAttributes.Any())
                    {
                        continue;
                    }

                    int currentOrder = currentAttributes.First().SortPosition;
                    int nextOrder = nextAttributes.First().SortPosition;
                    // For example, positions 3 and 1 are swapped so that 1 comes first.
                    if (currentOrder > nextOrder)
                    {
                        // Sort the fields by their sort position, from low to high
                        var temp = fields[j + 1];
                        fields[j + 1] = fields[j];
                        fields[j] = temp;
                    }
                }
            }

            // Names that don't parse are dropped. The lambdas share this variable: Where writes it
            // and Select reads it for the same element. The result is deferred, so parsing runs
            // again on each enumeration.
            AwsRegionEndpoint parsedAwsRegionEndpoint = AwsRegionEndpoint.UsEastVirginia;
            var result = fields.Where(f => Enum.TryParse(f.Name, out parsedAwsRegionEndpoint)).Select(f => parsedAwsRegionEndpoint);
            return result;
        }
    }
}

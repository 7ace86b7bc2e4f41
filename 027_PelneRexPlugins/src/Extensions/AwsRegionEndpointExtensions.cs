namespace PelneRex.Plugins.Extensions;

using PelneRex.Plugins.Enums;
using PelneRex.Shared.Exceptions;

using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Reflection;

/// <summary>
/// Extensions to the <see cref="AwsRegionEndpoint "/> type.
/// </summary>
public static class AwsRegionEndpointExtensions
{
    /// <summary>
    /// Retrieves useful information from the <b>AwsRegionEndpoint</b> enumeration type.
    /// This contains the region name (format as AWS recognizes it) and a region description.
    /// </summary>
    /// <param name="value">An AWS region endpoint enumeration type.</param>
    /// <param name="region">The region/zone name for a given AWS region endpoint.</param>
    /// <param name="description">The region/zone description for a given AWS region endpoint.</param>
    public static void RetrieveRegionEndpointDetails(this AwsRegionEndpoint value, out string region, out string description)
    {
        // Both outputs stay empty when the member has no region attribute.
        region = string.Empty;
        description = string.Empty;

        var awsRegionEndPointType = typeof(AwsRegionEndpoint);
        var regionEndpointName = Enum.GetName(awsRegionEndPointType, value);

        // A value with no named enum member, such as a cast integer, has no name and is rejected
        // here.
        if (string.IsNullOrWhiteSpace(regionEndpointName))
        {
            throw PelneRexException.ArgumentNullException(
                nameof(regionEndpointName));
        }

        var memberInfo = awsRegionEndPointType.GetMember(regionEndpointName);

        // There should only be one result
        if (memberInfo.Length != 1)
        {
            throw PelneRexException.ArgumentException(nameof(memberInfo));
        }

        var regionEndPointMembers = memberInfo.First()
                                              .GetCustomAttributes<AwsRegionEndPointAttribute>();

        // Only get the first..no double mappings allowed
        var regionEndPointAttributes = regionEndPointMembers as AwsRegionEndPointAttribute[] ??
                                       regionEndPointMembers.ToArray();

        // Only the first attribute counts, so any further one on the same member is ignored.
        var regionEndPoint = regionEndPointAttributes.FirstOrDefault();

        if (regionEndPoint is null)
        {
            return;
        }

        region = regionEndPoint.Region;
        description = regionEndPoint.Description;
    }

    /// <summary>
    /// Returns the enum values ordered by their SortPosition attribute; fields without the
    /// attribute keep their place and are never swapped.
    /// </summary>
    public static IEnumerable<AwsRegionEndpoint> GetRegionEndpoints()
    {
        var awsRegionEndPointsFieldDetails = typeof(AwsRegionEndpoint)
                                            .GetFields();

        // Bubble sort with n-1 passes over adjacent pairs; equal positions are not swapped, so
        // their declared order is kept.
        for (var i = 0; i <= awsRegionEndPointsFieldDetails.Length - 2; i++)
        {
            for (var j = 0; j <= awsRegionEndPointsFieldDetails.Length - 2; j++)
            {
                var fieldInfo = awsRegionEndPointsFieldDetails[j];
                var nextFieldInfo = awsRegionEndPointsFieldDetails[j + 1];

                // inherit is false, so only attributes declared on the field itself are read.
                var fieldAttributes = fieldInfo.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), inherit: false)
                                               .OfType<AwsRegionEndPointAttribute>()
                                               .ToArray();

                var nextFieldAttributes = nextFieldInfo.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), inherit: false)
                                                       .OfType<AwsRegionEndPointAttribute>()
                                                       .ToArray();

                if (fieldAttributes is null || fieldAttributes.Any() is false ||
                    nextFieldAttributes is null || nextFieldAttributes.Any() is false)
                {
                    continue;
                }

                var fieldAttribute = fieldAttributes.First();
                var nextFieldAttribute = nextFieldAttributes.First();

                var fieldAttributePosition = fieldAttribute.SortPosition;
                var nextFieldAttributePosition = nextFieldAttribute.SortPosition;

                // When the next field attribute has a lower position value than
                // the current field attribute, swap positions.
                if (fieldAttributePosition <= nextFieldAttributePosition)
                {
                    continue;
                }

                var temp = awsRegionEndPointsFieldDetails[j + 1];

                awsRegionEndPointsFieldDetails[j + 1] = awsRegionEndPointsFieldDetails[j];
                awsRegionEndPointsFieldDetails[j] = temp;
            }
        }

        // Shared variable written by TryParse inside Where and read by Select; this only works
        // because the lazy query runs Select right after Where for each element.
        var parsedAwsRegionEndpoint = AwsRegionEndpoint.UsEastVirginia;

        // GetFields returns public static fields only for an enum, so every name parses; the query
        // is lazy and is rerun on each enumeration.
        var awsRegionEndPoints = awsRegionEndPointsFieldDetails.Where(f => Enum.TryParse(f.Name, out parsedAwsRegionEndpoint))
                                                              .Select(f => parsedAwsRegionEndpoint);

        return awsRegionEndPoints;
    }
}

/*
 * Lets a field carry a region code, a description and a sort position, all set once through the
 * constructor and exposed as read-only properties.
 */
namespace PelneRex.Plugins.Enums;

using System;

[AttributeUsage(AttributeTargets.Field)]
public class AwsRegionEndPointAttribute : Attribute
{
    public AwsRegionEndPointAttribute(string region, string description, int sortPosition)
    {
        this.Region = region;
        this.Description = description;
        this.SortPosition = sortPosition;
    }

    public string Region { get; }

    public string Description { get; }
    
    public int SortPosition { get; }
}

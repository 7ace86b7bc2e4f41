/*
 * Attribute for fields, in practice enum members, that records a region code, a display
 * description and a sort position, all set once through the constructor and read-only afterwards.
 */
using System;

namespace PelneRex.Plugins.Enums{
    [AttributeUsage(AttributeTargets.Field)]
    public class AwsRegionEndPointAttribute : Attribute
    {
        public AwsRegionEndPointAttribute(string region, string description, int sortPosition)
        {
            Region = region;
            Description = description;
            SortPosition = sortPosition;
        }
        public string Region { get; }
        public string Description { get; }
        public int SortPosition { get; }
    }
}

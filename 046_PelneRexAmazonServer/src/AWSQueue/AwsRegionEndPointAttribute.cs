using System;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// Used to attribute a AWS region enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AwsRegionEndPointAttribute : Attribute
    {
        /// <summary>
        /// Specify a sort position. If this value
        /// remains 0 then list is sorted alphabetically.
        /// </summary>
        /// <returns></returns>
        public int SortPosition { get; set; }
    }
}

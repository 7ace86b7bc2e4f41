/*
 * Lets fields carry a settable integer SortPosition; only fields may use it.
 */
using System;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    [AttributeUsage(AttributeTargets.Field)]
    public class AwsRegionEndPointAttribute : System.Attribute
    {
        public int SortPosition { get; set; }
    }
}

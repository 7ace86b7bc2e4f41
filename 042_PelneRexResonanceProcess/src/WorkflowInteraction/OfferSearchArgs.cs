/*
 * Carries a minimum and a maximum UTC date, both serialized as data-contract members, bounding a
 * date range.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class OfferSearchArgs
    {
        [DataMember]
        public System.DateTime MinimumDateUTC { get; set; }
        [DataMember]
        public System.DateTime MaximumDateUTC { get; set; }
    }
}

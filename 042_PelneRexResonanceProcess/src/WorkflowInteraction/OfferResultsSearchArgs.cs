using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Defaults to a three-month window ending at construction time and at most 20 results, wider
    /// than the audience search defaults.
    /// </summary>
    [DataContract]
    public class OfferResultsSearchArgs
    {
        /// <summary>
        /// Minimum Date for audience results search (UTC)
        /// </summary>
        [DataMember]
        public DateTime MinDateUTC { get; set; } = DateTime.UtcNow.AddMonths(-3);

        /// <summary>
        /// Maximum Date for Audience results search (UTC)
        /// </summary>
        [DataMember]
        public DateTime MaxDateUTC { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// Maximum number to return
        /// </summary>
        [DataMember]
        public int MaxNumberOfResults { get; set; } = 20;


        /// <summary>
        /// Minimum Date for audience results search (local)
        /// </summary>
        public DateTime MinDate { get { return MinDateUTC.ToLocalTime(); } set { MinDateUTC = value.ToUniversalTime(); } }

        /// <summary>
        /// Maximum Date for Audience results search (local)
        /// </summary>
        public DateTime MaxDate { get { return MaxDateUTC.ToLocalTime(); } set { MaxDateUTC = value.ToUniversalTime(); } }
    }
}

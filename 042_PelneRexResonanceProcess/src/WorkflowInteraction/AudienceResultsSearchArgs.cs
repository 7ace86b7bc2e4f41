using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class AudienceResultsSearchArgs
    {

        /// <summary>
        /// Parameterless constructor; the defaults come from the property initializers, so the date
        /// window is fixed at construction time.
        /// </summary>
        public AudienceResultsSearchArgs()
        {
        }


        /// <summary>
        /// Null leaves the search unrestricted by workflow association instance.
        /// </summary>
        [DataMember]
        public int? WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Minimum Date for audience results search (UTC)
        /// </summary>
        [DataMember]
        public DateTime MinDateUTC { get; set; } = DateTime.UtcNow.AddDays(-28);

        /// <summary>
        /// Maximum Date for Audience results search (UTC)
        /// </summary>
        [DataMember]
        public DateTime MaxDateUTC { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// The summary below sits after the attribute, so documentation tooling may not pick it up.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Indicator whether audience tests should be included in search
        /// </summary>
        public bool IncludeAudienceTests { get; set; } = true;


        [DataMember]
        /// <summary>
        /// Indicator whether test interactions should be included in search
        /// </summary>
        public bool IncludeTestInteractions { get; set; } = true;

        [DataMember]
        /// <summary>
        /// Indicator whether production interactions should be included in search
        /// </summary>
        public bool IncludeProductionInteractions { get; set; } = true;

        /// <summary>
        /// Defaults to 10 results and a 28-day window ending at construction time.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Maximum number to return
        /// </summary>
        public int MaxNumberOfResults { get; set; } = 10;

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

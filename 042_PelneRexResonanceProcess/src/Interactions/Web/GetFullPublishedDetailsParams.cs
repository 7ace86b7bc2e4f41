using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Body of the full published details requests (POST api/DigitalContent/Published/{publishID}/FullDetails and
    /// .../Published/Interaction/{fileID}): the date range of the results to include and whether the results of
    /// all versions of the interactive channel are aggregated.
    /// </summary>
    [DataContract]
    public class GetFullPublishedDetailsParams
    {
        /// <summary>Earliest result date to include (none: no lower bound).</summary>
        [DataMember]
        public DateTime? MinResultRange { get; set; }

        /// <summary>Latest result date to include (none: no upper bound).</summary>
        [DataMember]
        public DateTime? MaxResultRange { get; set; }

        /// <summary>True to aggregate the results of every version of the interactive channel.</summary>
        [DataMember]
        public bool AggregateOnVersion { get; set; }
    }
}

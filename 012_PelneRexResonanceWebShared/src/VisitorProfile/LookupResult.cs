/*
 * Holds the values a lookup found and whether the visitor profile must be saved afterwards.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public record LookupResult
    {
        /// <summary>
        /// Starts as an empty list, so callers can add or enumerate without a null check.
        /// </summary>
        public List<ValueLookupResult> Values { get; set; } = new List<ValueLookupResult>();

        public bool ProfileSaveRequired { get; set; }
    }
}

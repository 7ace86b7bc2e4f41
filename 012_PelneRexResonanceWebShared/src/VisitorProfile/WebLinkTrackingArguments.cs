using System;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// A tracked link click to record and send in the background: the visitor (the profile when it
    /// is already loaded, else the identity to look it up by), the click event and whether the
    /// click is a goal.
    /// </summary>
    public class WebLinkTrackingArguments
    {
        public WebVisitor VisitorDetails { get; set; }

        public IdentityLookup IdentityLookup { get; set; }

        public Guid ClientID { get; set; }

        public RealtimeEvent RealtimeEvent { get; set; }

        public bool IsGoal { get; set; }

        public RequestDetails RequestDetails { get; set; }
    }
}

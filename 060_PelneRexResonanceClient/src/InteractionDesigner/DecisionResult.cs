/*
 * Holds one decision row for display: offer name, state and targeted counts, share and winner
 * flag.
 */
namespace PelneRex.Resonance.Client.InteractionDesigner
{
    public class DecisionResult
    {
        public string OfferName { get; set; }

        public long StateCount { get; set; }

        public long TargetedCount { get; set; }

        public double? CountPercent { get; set; }

        public bool IsWinner { get; set; }
    }
}

/*
 * Stores one integer rank, starting at 1, serialized under the key "rRnk", and calls
 * RaisePropertyChanged only when a different value is assigned.
 */
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class RecommenderFormatOptions : SerializorBase, IContentFormat
    {
        private int _recommendationRank = 1;
        [SerializorProperty("rRnk")]
        public int RecommendationRank
        {
            get
            {
                return _recommendationRank;
            }
            set
            {
                // Setting the same value returns early, so repeated assignments raise no change
                // notification.
                if (_recommendationRank == value)
                    return;
                _recommendationRank = value;
                RaisePropertyChanged(nameof(RecommendationRank));
            }
        }
    }
}

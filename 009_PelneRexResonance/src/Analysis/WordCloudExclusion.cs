using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// A word that a word cloud panel leaves out of its counts (compared without case).
    /// </summary>
    public class WordCloudExclusion : SerializorBase
    {
        private string _exclusion = string.Empty;

        [SerializorProperty("ex")]
        public string Exclusion
        {
            get { return _exclusion; }
            set
            {
                if (_exclusion == value)
                {
                    return;
                }
                _exclusion = value;
                RaisePropertyChanged(nameof(Exclusion));
            }
        }
    }
}

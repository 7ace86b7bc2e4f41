using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Output of a split rule block: the records that pass its Filter, or a share of the input
    /// given by Value read as a percentage or a volume (SamplePercentVolume). With
    /// ApplyPercentageAfterFilter the share is taken from the filtered records.
    /// </summary>
    public class BlockOutputSplitRule : BlockOutputBase
    {
        public BlockOutputSplitRule(string sampName, IAudienceBlock block) : base(sampName, block)
        {
        }

        private IDatabaseRule _Filter;
        /// <summary>
        /// Rule the records of this output must pass; null for an output made by volume alone.
        /// </summary>
        public IDatabaseRule Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                if (_Filter == value) return;

                _Filter = value;
                RaisePropertyChanged(nameof(Filter));
                ValidationStateChanged();
            }
        }

        private decimal? _Value;
        /// <summary>
        /// Percentage or volume of the output, as SamplePercentVolume says.
        /// </summary>
        public decimal? Value
        {
            get
            {
                return _Value;
            }
            set
            {
                if (_Value == value) return;

                _Value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }

        private ePercentVolume _SamplePercentVolume;
        public ePercentVolume SamplePercentVolume
        {
            get
            {
                return _SamplePercentVolume;
            }
            set
            {
                if (_SamplePercentVolume == value) return;

                _SamplePercentVolume = value;
                RaisePropertyChanged(nameof(SamplePercentVolume));
            }
        }

        private bool _ApplyPercentageAfterFilter;
        /// <summary>
        /// Whether the percentage or volume is taken after the filter is applied.
        /// </summary>
        public bool ApplyPercentageAfterFilter
        {
            get
            {
                return _ApplyPercentageAfterFilter;
            }
            set
            {
                if (_ApplyPercentageAfterFilter == value) return;

                _ApplyPercentageAfterFilter = value;
                RaisePropertyChanged(nameof(ApplyPercentageAfterFilter));
            }
        }
    }
}

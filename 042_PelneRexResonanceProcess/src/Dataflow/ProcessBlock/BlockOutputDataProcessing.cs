/*
 * Represents one named block output that holds an ordered collection of attribute bands, an
 * optional decimal Value and a percent-or-volume mode. Replacing OutputBands moves the
 * CollectionChanged subscription from the old collection to the new one. Edits inside the current
 * collection then propagate edit status and raise a change for OutputBands. Switching the mode to
 * Volume rounds Value to a whole number.
 */
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Attribute;
using System;
using System.Collections.Specialized;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class BlockOutputDataProcessing : BlockOutputBase
    {
        private OrderedCollection<IAttributeBand> _ValueBands;

        public BlockOutputDataProcessing(string SampName, IAudienceBlock Block) : base(SampName, Block)
        {
            OutputBands = new OrderedCollection<IAttributeBand>();
        }

        public OrderedCollection<IAttributeBand> OutputBands
        {
            get
            {
                return _ValueBands;
            }
            set
            {
                if (_ValueBands == value) return;

                if (_ValueBands != null)
                    _ValueBands.CollectionChanged -= _ValueBands_CollectionChanged;

                _ValueBands = value;

                if (_ValueBands != null)
                    _ValueBands.CollectionChanged += _ValueBands_CollectionChanged;

                RaisePropertyChanged(nameof(OutputBands));
            }
        }

        /// <summary>
        /// Runs on every change within the current band collection. Edit status goes up first, then
        /// listeners are told OutputBands changed, even though the reference stays the same.
        /// </summary>
        private void _ValueBands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            RaisePropertyChanged(nameof(OutputBands));
        }

        private decimal? _Value;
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

                // Switching to Volume (a whole number of records) rounds an existing fractional value, e.g. 12.5 becomes 12
                // under Math.Round's default to-even rounding and 13.5 becomes 14.
                if (_SamplePercentVolume == ePercentVolume.Volume && _Value.HasValue)
                {
                    var val = _Value.Value;
                    if (val != Math.Round(val))
                    {
                        // The field is written directly, which bypasses the Value setter, so the
                        // change notification is raised here by hand. A null Value or one that is
                        // already whole is left alone and raises nothing.
                        _Value = Math.Round(val);
                        base.RaisePropertyChanged(this, "Value");
                    }
                }
            }
        }
    }
}

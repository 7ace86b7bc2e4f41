using System.ComponentModel;
using System.Windows.Media;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    /// <summary>
    /// One bar or slice of a ChartView: a key (a label or a date), its value and how it is shown.
    /// The comparison with the previous point is worked out by the ChartView that holds it.
    /// </summary>
    public class ChartPoint : INotifyPropertyChanged
    {
        private bool _isSelected;

        public ChartPoint(object key, double value)
        {
            this.Key = key;
            this.Value = value;
            this.IsPercentVisible = true;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public object Key { get; }

        public double Value { get; }

        public Color FillColor { get; set; }

        /// <summary>The format applied to the key when it is shown (e.g. "d" for a date key).</summary>
        public string? KeyStringFormat { get; set; }

        public bool IsPercentVisible { get; set; }

        public string? ValueLabel { get; set; }

        public string? IconSource { get; set; }

        public object? Tag { get; set; }

        public ExtendedListItemViewModels? ToolTipExtraItems { get; set; }

        /// <summary>The view that holds this point; set when the point is added to its ChartItems.</summary>
        public ChartView? ParentChartView { get; internal set; }

        public ValueDifference PreviousValueDifference { get; internal set; }

        /// <summary>The change from the previous point's value, in percent of it; null for the first point or a previous value of zero.</summary>
        public double? PreviousValuePercentDifference { get; internal set; }

        /// <summary>This point's share of the view's total, from 0 to 1.</summary>
        public double Percent
        {
            get
            {
                double total = this.ParentChartView?.TotalValue ?? 0;
                return total == 0 ? 0 : this.Value / total;
            }
        }

        public string KeyText
        {
            get
            {
                if (!string.IsNullOrEmpty(this.KeyStringFormat) && this.Key is System.IFormattable formattable)
                {
                    return formattable.ToString(this.KeyStringFormat, null);
                }

                return this.Key?.ToString() ?? string.Empty;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public override string ToString()
        {
            return this.KeyText;
        }
    }
}

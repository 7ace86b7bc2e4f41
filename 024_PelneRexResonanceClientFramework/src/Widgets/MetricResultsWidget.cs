/*
 * Settings object for a metric results widget, holding one numeric result that raises a change
 * notification when set to a different value.
 */
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class MetricResultsWidget : Widget
    {
        private double _lastResult;

        public MetricResultsWidget()
        {
            // Seeds LastResult with a fixed starting value; the default title is always Metric
            // Results.
            this.LastResult = 85354.00;
        }

        public double LastResult
        {
            get
            {
                return this._lastResult;
            }
            set
            {
                if (this._lastResult == value)
                {
                    return;
                }
                this._lastResult = value;
                this.RaisePropertyChanged("LastResult");
            }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return "Metric Results";
        }
    }
}

/*
 * Holds the bindable state of one metric statistics panel: sort order, title, subtitle, icon
 * source, two state result references and chart visibility. Each setter compares the new value
 * with the stored one and raises PropertyChanged with the property's name only when it differs.
 * Bound views therefore refresh exactly when a value changes. StateResults and StateResultsUpdate
 * are stored independently, and nothing here relates the two.
 */
using PelneRex.Resonance.Process.WorkflowInteraction;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    public class MetricStatsPanelView : INotifyPropertyChanged
    {
        private int _order;
        /// <summary>
        /// This field is not initialised, so Title returns null until it is assigned.
        /// </summary>
        private string _title;
        private string? _subTitle;
        private string? _iconSource;
        private IStateResults? _stateResults;
        private IStateResults? _stateResultsUpdate;
        private bool _isChartVisible;

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                {
                    return;
                }

                _order = value;
                RaisePropertyChanged("Order");
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                // The string == operator compares content, so assigning an equal string produces
                // no notification.
                if (_title == value)
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        public string? SubTitle
        {
            get
            {
                return _subTitle;
            }
            set
            {
                if (_subTitle == value)
                {
                    return;
                }

                _subTitle = value;
                RaisePropertyChanged("SubTitle");
            }
        }

        public string? IconSource
        {
            get
            {
                return _iconSource;
            }
            set
            {
                if (_iconSource == value)
                {
                    return;
                }

                _iconSource = value;
                RaisePropertyChanged("IconSource");
            }
        }

        public IStateResults? StateResults
        {
            get
            {
                return _stateResults;
            }
            set
            {
                // For interface-typed values, == compares references. A different object with the
                // same data still notifies, while reassigning the same instance after changing its
                // contents does not.
                if (_stateResults == value)
                {
                    return;
                }

                _stateResults = value;
                RaisePropertyChanged("StateResults");
            }
        }

        public IStateResults? StateResultsUpdate
        {
            get
            {
                return _stateResultsUpdate;
            }
            set
            {
                if (_stateResultsUpdate == value)
                {
                    // This is the same reference comparison as for StateResults. Only a new
                    // instance triggers a StateResultsUpdate notification.
                    return;
                }

                _stateResultsUpdate = value;
                RaisePropertyChanged("StateResultsUpdate");
            }
        }

        public bool IsChartVisible
        {
            get
            {
                return _isChartVisible;
            }
            set
            {
                // Toggling from false to true and back raises two notifications; repeated
                // assignments of the same value raise none.
                if (_isChartVisible == value)
                {
                    return;
                }

                _isChartVisible = value;
                RaisePropertyChanged("IsChartVisible");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional invoke reads the delegate once, and it does nothing when there
            // are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

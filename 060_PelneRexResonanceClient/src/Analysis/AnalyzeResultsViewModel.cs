/*
 * Represents one analysis results entry for the UI, bundling the job summary, analysis definition,
 * results, selection flag and the aggregation currently shown. Each setter returns early on an
 * equal value; otherwise it stores the value and raises PropertyChanged through
 * RaisePropertyChanged, so bindings refresh only on real changes. The parameterless constructor
 * marks the entry as new and the job-summary constructor marks it as existing. IsNewItem cannot be
 * changed from outside the class.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.ClientJobs;
using System.ComponentModel;

namespace PelneRex.Resonance.Client.Analysis
{
    /// <summary>
    /// ViewModel representing an analysis results entry.
    /// </summary>
    public class AnalyzeResultsViewModel : INotifyPropertyChanged
    {
        private bool _isNewItem;
        private bool _isSelected;
        private ClientJobSummary _jobSummary;
        private AnalyzeDefinition _definition;
        private AnalyzeResults _results;

        private string _currentResultAggregation;

        /// <summary>
        /// Constructor for a new item.
        /// </summary>
        public AnalyzeResultsViewModel()
        {
            // No handler can be attached yet, so this change from the default false only sets the
            // flag and notifies nobody.
            IsNewItem = true;
        }

        /// <summary>
        /// Constructor for a view of an existing entry.
        /// </summary>
        /// <param name="jobSummary"></param>
        public AnalyzeResultsViewModel(ClientJobSummary jobSummary)
        {
            JobSummary = jobSummary;
            // The flag already defaults to false, so this assignment hits the early return and
            // raises nothing.
            IsNewItem = false;
        }

        public bool IsNewItem
        {
            // The private setter keeps the new-versus-existing flag as whichever constructor ran
            // set it.
            get => _isNewItem; private set
            {
                if (_isNewItem == value)
                {
                    return;
                }
                _isNewItem = value;
                RaisePropertyChanged(nameof(IsNewItem));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// The summary information for the job.
        /// </summary>
        public ClientJobSummary JobSummary
        {
            get => _jobSummary; set
            {
                if (_jobSummary == value)
                {
                    return;
                }
                _jobSummary = value;
                RaisePropertyChanged(nameof(JobSummary));
            }
        }

        /// <summary>
        /// The analysis definition settings for this item.
        /// </summary>
        public AnalyzeDefinition Definition
        {
            get => _definition;
            set
            {
                if (_definition == value)
                {
                    return;
                }
                _definition = value;
                RaisePropertyChanged(nameof(Definition));
            }
        }

        /// <summary>
        /// The analysis results for this item.
        /// </summary>
        public AnalyzeResults Results
        {
            get => _results;
            set
            {
                if (_results == value)
                {
                    return;
                }
                _results = value;
                RaisePropertyChanged(nameof(Results));
            }
        }

        public string CurrentResultAggregation
        {
            get
            {
                return _currentResultAggregation;
            }
            set
            {
                // String equality compares content, so assigning an equal string held in a
                // different instance raises no notification.
                if (_currentResultAggregation == value)
                {
                    return;
                }
                _currentResultAggregation = value;
                // The name is a literal here, so renaming the property means changing this string
                // too, or bound views stop updating.
                RaisePropertyChanged("CurrentResultAggregation");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when no listener is subscribed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

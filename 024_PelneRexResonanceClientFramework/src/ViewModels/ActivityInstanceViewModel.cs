/*
 * Holds the data a results view binds to for one activity in a workflow run, and raises
 * PropertyChanged for every change so bound controls refresh. The view model fetches nothing
 * itself. Whoever loads a piece of data sets its value property and its matching ResultLoadState
 * property, and all five states begin at NotLoaded. The parent WorkflowInstanceViewModel supplies
 * the run ID, and ToString shows the activity's name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Audit;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// One activity of a workflow run, as the results view shows it: the activity, the run it
    /// belongs to, and the results, assets, log, SQL trace and broadcast figures fetched for it,
    /// each with its own load state (fetched once, on demand).
    /// </summary>
    public class ActivityInstanceViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the fetched data; each stays null until a loader sets the matching
        /// property.
        /// </summary>
        private InstanceResults _instanceResults;
        private List<InstanceAsset> _instanceAssets;
        private string _instanceLog;
        private List<SQLTraceItem> _instanceSQLTraceLog;
        private List<BroadcastActivityResults> _broadcastResults;
        private ResultSet _primaryResultSet;
        private ResultSet _secondaryResultSet;
        /// <summary>
        /// Every section starts NotLoaded, so a view can tell an unfetched section from one that
        /// loaded but came back empty.
        /// </summary>
        private ResultLoadState _instanceResultsState = ResultLoadState.NotLoaded;
        private ResultLoadState _instanceAssetsState = ResultLoadState.NotLoaded;
        private ResultLoadState _instanceLogState = ResultLoadState.NotLoaded;
        private ResultLoadState _instanceSQLTraceLogState = ResultLoadState.NotLoaded;
        private ResultLoadState _broadcastResultsState = ResultLoadState.NotLoaded;
        private bool _isSelected;

        /// <summary>
        /// Both arguments are stored as given and may be null; WorkflowInstanceID and Name already
        /// handle a null parent or activity.
        /// </summary>
        public ActivityInstanceViewModel(WorkflowInstanceViewModel parentWorkflowInstance, IInteractionActivity activity)
        {
            ParentWorkflowInstance = parentWorkflowInstance;
            Activity = activity;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public WorkflowInstanceViewModel ParentWorkflowInstance { get; }

        public IInteractionActivity Activity { get; }

        /// <summary>
        /// The ID of the workflow run this activity ran in (0 while the run is unknown).
        /// </summary>
        public int WorkflowInstanceID => ParentWorkflowInstance?.WorkflowInfo?.WorkflowAssociationInstanceID ?? 0;

        /// <summary>
        /// Null when no activity was given, and ToString passes that null on.
        /// </summary>
        public string Name => Activity?.Name;

        /// <summary>
        /// True once results with at least one result set have been fetched.
        /// </summary>
        public bool HasResults => _instanceResults?.Results != null && _instanceResults.Results.Count > 0;

        /// <summary>
        /// Setting the results also announces HasResults, because that flag is computed from them
        /// and has no setter of its own to raise it.
        /// </summary>
        public InstanceResults InstanceResults
        {
            get => _instanceResults;
            set
            {
                _instanceResults = value;
                RaisePropertyChanged(nameof(InstanceResults));
                RaisePropertyChanged(nameof(HasResults));
            }
        }

        public List<InstanceAsset> InstanceAssets
        {
            get => _instanceAssets;
            // Unlike IsSelected, these setters raise PropertyChanged on every assignment, even
            // when the new value equals the old one.
            set { _instanceAssets = value; RaisePropertyChanged(nameof(InstanceAssets)); }
        }

        public string InstanceLog
        {
            get => _instanceLog;
            set { _instanceLog = value; RaisePropertyChanged(nameof(InstanceLog)); }
        }

        public List<SQLTraceItem> InstanceSQLTraceLog
        {
            get => _instanceSQLTraceLog;
            set { _instanceSQLTraceLog = value; RaisePropertyChanged(nameof(InstanceSQLTraceLog)); }
        }

        public List<BroadcastActivityResults> BroadcastResults
        {
            get => _broadcastResults;
            set { _broadcastResults = value; RaisePropertyChanged(nameof(BroadcastResults)); }
        }

        public ResultSet PrimaryResultSet
        {
            get => _primaryResultSet;
            set { _primaryResultSet = value; RaisePropertyChanged(nameof(PrimaryResultSet)); }
        }

        public ResultSet SecondaryResultSet
        {
            get => _secondaryResultSet;
            set { _secondaryResultSet = value; RaisePropertyChanged(nameof(SecondaryResultSet)); }
        }

        /// <summary>
        /// Load states are independent of the data: setting a state does not touch its value, and
        /// setting a value does not move its state.
        /// </summary>
        public ResultLoadState InstanceResultsState
        {
            get => _instanceResultsState;
            set { _instanceResultsState = value; RaisePropertyChanged(nameof(InstanceResultsState)); }
        }

        public ResultLoadState InstanceAssetsState
        {
            get => _instanceAssetsState;
            set { _instanceAssetsState = value; RaisePropertyChanged(nameof(InstanceAssetsState)); }
        }

        public ResultLoadState InstanceLogState
        {
            get => _instanceLogState;
            set { _instanceLogState = value; RaisePropertyChanged(nameof(InstanceLogState)); }
        }

        public ResultLoadState InstanceSQLTraceLogState
        {
            get => _instanceSQLTraceLogState;
            set { _instanceSQLTraceLogState = value; RaisePropertyChanged(nameof(InstanceSQLTraceLogState)); }
        }

        public ResultLoadState BroadcastResultsState
        {
            get => _broadcastResultsState;
            set { _broadcastResultsState = value; RaisePropertyChanged(nameof(BroadcastResultsState)); }
        }

        /// <summary>
        /// Raises PropertyChanged only on a real change, so a view that writes back the same
        /// selection does not set off another round of notifications.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        /// <summary>
        /// With no subscribers the call does nothing; handlers run synchronously on whichever
        /// thread set the property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

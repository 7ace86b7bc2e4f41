/*
 * Wraps a list sync item for data binding and raises change notifications for it and for values
 * derived from it: the results count, recent failures and whether output results exist. Callers
 * refresh it either by handing in an item or by pushing a new workflow status into the item
 * already held. Both paths re-raise the derived properties so bound views read them again. The
 * planned schedule list and the expanded flag are stored separately and notify only for
 * themselves.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Client.Pages
{
    public class ListSyncItemViewModel : INotifyPropertyChanged
    {
        private ListSynchItem _listSynchItem;
        private List<TriggerPlannedSchedule> _nextFiringTimes;
        private bool _isExpanded;

        public ListSyncItemViewModel(ListSynchItem listSyncItem)
        {
            ListSyncItem = listSyncItem;
        }

        public ListSynchItem ListSyncItem
        {
            get
            {
                return _listSynchItem;
            }
            private set
            {
                // The comparison is by reference, so assigning the same item object raises
                // nothing.
                if (_listSynchItem == value)
                {
                    return;
                }
                _listSynchItem = value;
                RaisePropertyChanged(nameof(ListSyncItem));
                RaisePropertyChanged(nameof(LatestResultsCount));
                RaisePropertyChanged(nameof(HasRecentFailures));
            }
        }

        /// <summary>
        /// Null when no item is held.
        /// </summary>
        public long? LatestResultsCount => _listSynchItem?.ResultsCount;

        /// <summary>
        /// True only when an item is held and it has at least one output result.
        /// </summary>
        public bool HasOutputResults => this.ListSyncItem != null
            && this.ListSyncItem.OutputResults.Any();

        public bool HasRecentFailures
        {
            get
            {
                // False when there is no item or no recent results list; otherwise true if any
                // recent result failed.
                if (this.ListSyncItem?.RecentResults != null)
                {
                    return this.ListSyncItem.RecentResults.Any(result => result.Status == ListSynchExecutionStatus.Failed);
                }
                return false;
            }
        }

        public List<TriggerPlannedSchedule> NextFiringTimes
        {
            get
            {
                return _nextFiringTimes;
            }
            set
            {
                if (_nextFiringTimes == value)
                {
                    return;
                }
                _nextFiringTimes = value;
                RaisePropertyChanged(nameof(NextFiringTimes));
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set 
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        internal void Update(ListSynchItem listSyncItem)
        {
            this.ListSyncItem = listSyncItem;
            // These are raised again because the setter returns early when the same item object is
            // passed, which would otherwise leave derived values stale in the view.
            this.RaisePropertyChanged(nameof(LatestResultsCount));
            this.RaisePropertyChanged(nameof(HasRecentFailures));
            this.RaisePropertyChanged(nameof(HasOutputResults));
        }

        public void Update(PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInfo workflowInfo)
        {
            // A status update that arrives before any item is held is dropped.
            if(this.ListSyncItem != null)
            {
                // The status is changed on the existing object, so the setter never fires; raising
                // ListSyncItem explicitly makes bindings on the whole item, such as the status
                // text converter, evaluate again.
                this.ListSyncItem.CurrentStatus = workflowInfo;
                this.RaisePropertyChanged(nameof(ListSyncItem));
                this.RaisePropertyChanged(nameof(LatestResultsCount));
                this.RaisePropertyChanged(nameof(HasRecentFailures));
                this.RaisePropertyChanged(nameof(HasOutputResults));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Wraps a DataflowSnapshot for display, building a localized label from its name and snapshot
 * table and exposing its ID, plus a separately assigned latest WorkflowInfo. Derived properties
 * are re-raised from the setters they depend on. The snapshot's own property changes are not
 * observed, so Name and SnapshotID refresh only when a different snapshot is assigned.
 */
using System;
using System.ComponentModel;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class DataflowSnapshotViewModel : INotifyPropertyChanged
    {
        public DataflowSnapshotViewModel(DataflowSnapshot snapshot)
        {
            this.InnerSnapshot = snapshot;
        }

        /// <summary>
        /// With a table name, the label is the snapshot name followed by the Updates text and the
        /// table name in parentheses. Without a table name, the no-update-table text takes their
        /// place. Without a snapshot, only the empty text in parentheses is returned. Example: Name
        /// "Daily" and SnapshotTableName "T" give "Daily (&lt;Updates text&gt; T)".
        /// </summary>
        public string Name
        {
            get
            {
                if (this.InnerSnapshot != null)
                {
                    if (!string.IsNullOrEmpty(this.InnerSnapshot.SnapshotTableName))
                    {
                        return $"{this.InnerSnapshot.Name} ({PelneRex.Client.Globalization.Shared.Updates} {this.InnerSnapshot.SnapshotTableName})";
                    }
                    else
                    {
                        return $"{this.InnerSnapshot.Name} ({PelneRex.Client.Globalization.Shared.NoUpdateTableConfigured})";
                    }
                }
                else
                {
                    return $"({PelneRex.Client.Globalization.Shared.Empty})";
                }
            }
        }

        private DataflowSnapshot _innerSnapshot;
        public DataflowSnapshot InnerSnapshot
        {
            get
            {
                return this._innerSnapshot;
            }
            set
            {
                if (this._innerSnapshot == value)
                {
                    return;
                }

                this._innerSnapshot = value;
                RaisePropertyChanged(nameof(InnerSnapshot));
                // Name and SnapshotID are computed from the snapshot, so they are raised along
                // with it.
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(SnapshotID));
            }
        }

        public Guid SnapshotID
        {
            get
            {
                // Guid.Empty when no snapshot is attached.
                return this._innerSnapshot?.ID ?? Guid.Empty;
            }
        }

        private WorkflowInfo _latestStatus;
        public WorkflowInfo LatestStatus
        {
            get
            {
                return this._latestStatus;
            }
            set
            {
                if (this._latestStatus == value)
                {
                    return;
                }

                this._latestStatus = value;
                RaisePropertyChanged(nameof(LatestStatus));
                // HasStatus is derived from LatestStatus and has no setter, so it is raised here.
                RaisePropertyChanged(nameof(HasStatus));
            }
        }

        public bool HasStatus
        {
            get
            {
                return this.LatestStatus != null;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}

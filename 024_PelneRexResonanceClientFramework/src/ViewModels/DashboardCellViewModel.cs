/*
 * Wraps a DashboardCell for the dashboard layout UI, exposing its grid position and span, its
 * parent dashboard, and whether a plugin is configured in its container. Every property change the
 * cell reports is re-raised under the same name. Swapping the cell also raises HasPagePart, which
 * is derived from it. Without a cell, reads return 0 or null and writes are ignored. IsSelected
 * and IsNameInEditMode are UI state held only here.
 */
using System.ComponentModel;
using PelneRex.Shared.Personalization;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class DashboardCellViewModel : INotifyPropertyChanged
    {
        public DashboardCellViewModel(DashboardCell cell)
        {
            this.InnerCell = cell;
        }

        /// <summary>
        /// Leaves InnerCell null until it is assigned, so every getter returns its fallback and
        /// every setter does nothing.
        /// </summary>
        public DashboardCellViewModel()
        {

        }

        private DashboardCell _InnerCell;
        public DashboardCell InnerCell
        {
            get
            {
                return this._InnerCell;
            }
            set
            {
                // The same cell returns early, so the handler is never attached twice.
                if (this._InnerCell == value)
                {
                    return;
                }

                // The previous cell is unsubscribed, so its changes stop reaching this view model.
                if (this._InnerCell != null)
                {
                    this._InnerCell.PropertyChanged -= _InnerCell_PropertyChanged;
                }

                this._InnerCell = value;

                if (this._InnerCell != null)
                {
                    this._InnerCell.PropertyChanged += _InnerCell_PropertyChanged;
                }

                RaisePropertyChanged(nameof(InnerCell));
                // HasPagePart is computed from the cell, so it is re-raised whenever the cell is
                // swapped.
                RaisePropertyChanged(nameof(HasPagePart));
            }
        }

        /// <summary>
        /// Forwards the cell's property names as they are. There is no try/catch here, so an
        /// exception thrown by a listener propagates to the cell raising the event.
        /// </summary>
        private void _InnerCell_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        private bool _IsSelected;
        public bool IsSelected
        {
            get
            {
                return this._IsSelected;
            }
            set
            {
                if (this._IsSelected == value)
                {
                    return;
                }

                this._IsSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        private bool _IsNameInEditMode;
        public bool IsNameInEditMode
        {
            get
            {
                return this._IsNameInEditMode;
            }
            set
            {
                if (this._IsNameInEditMode == value)
                {
                    return;
                }

                this._IsNameInEditMode = value;
                RaisePropertyChanged(nameof(IsNameInEditMode));
            }
        }

        /// <summary>
        /// True only when a cell is attached, it has a Container, and Container.PluginType is
        /// non-empty; a container with PluginType "" gives false. It is re-raised when the cell is
        /// swapped, and otherwise only if the cell itself reports a HasPagePart change.
        /// </summary>
        public bool HasPagePart
        {
            get
            {
                if (this._InnerCell != null && this._InnerCell.Container != null && !string.IsNullOrEmpty(this._InnerCell.Container.PluginType))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This setter, like those of ColumnSpan, RowIndex and RowSpan, raises nothing itself.
        /// Bindings refresh only if the cell reports the change, which _InnerCell_PropertyChanged
        /// forwards.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                if (this._InnerCell != null)
                {
                    return this._InnerCell.ColumnIndex;
                }
                return 0; // default is column 0
            }
            set
            {
                if (this._InnerCell != null)
                {
                    this._InnerCell.ColumnIndex = value;
                }
            }
        }

        /// <summary>
        /// 0 without a cell, the same as ColumnIndex.
        /// </summary>
        public int ColumnSpan
        {
            get
            {
                if (this._InnerCell != null)
                {
                    return this._InnerCell.ColumnSpan;
                }
                return 0;
            }
            set
            {
                if (this._InnerCell != null)
                {
                    this._InnerCell.ColumnSpan = value;
                }
            }
        }

        /// <summary>
        /// null when no cell is attached.
        /// </summary>
        public Dashboard ParentDashboard
        {
            get
            {
                return this._InnerCell?.ParentDashboard;
            }
        }

        public int RowIndex
        {
            get
            {
                if (this._InnerCell != null)
                {
                    return this._InnerCell.RowIndex;
                }
                return 0; // default is row 0
            }
            set
            {
                if (this._InnerCell != null)
                {
                    this._InnerCell.RowIndex = value;
                }
            }
        }

        public int RowSpan
        {
            get
            {
                if (this._InnerCell != null)
                {
                    return this._InnerCell.RowSpan;
                }
                return 0;
            }
            set
            {
                if (this._InnerCell != null)
                {
                    this._InnerCell.RowSpan = value;
                }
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

/*
 * Represents one dashboard cell: a start column and row with spans, an optional page-part
 * container and a back-link to the owning dashboard. The increase and move checks ask the parent's
 * GetCell about the slots the cell would occupy, so they need ParentDashboard. The dashboard sets
 * that link when the cell enters its Cells collection. Span changes re-announce the dependent Can*
 * properties, and a container's saves are forwarded to the dashboard's OnSaveOrPagePartSave event.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Shared.Personalization
{
    public class DashboardCell : SerializorBase
    {
        private int _columnIndex;

        private int _rowIndex;

        private int _columnSpan;

        private int _rowSpan;

        private PagePartContainer _container;

        /// <summary>
        /// Set by the dashboard when the cell is added and cleared when it is removed. The
        /// span-increase and move checks return false while it is null.
        /// </summary>
        [ParentSerializorObject]
        public Dashboard ParentDashboard { get; set; }

        /// <summary>
        /// Starts as a 1×1 cell at column 0, row 0. The index assignments equal the field defaults
        /// and raise nothing. The spans change from 0 to 1 and raise their notifications.
        /// </summary>
        public DashboardCell()
        {
            ColumnIndex = 0;
            RowIndex = 0;
            RowSpan = 1;
            ColumnSpan = 1;
        }

        [SerializorProperty("cI")]
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
            set
            {
                if (_columnIndex != value)
                {
                    _columnIndex = value;
                    RaisePropertyChanged("ColumnIndex");
                }
            }
        }

        [SerializorProperty("rI")]
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                if (_rowIndex != value)
                {
                    _rowIndex = value;
                    RaisePropertyChanged("RowIndex");
                }
            }
        }

        [SerializorProperty("cS")]
        public int ColumnSpan
        {
            get
            {
                return _columnSpan;
            }
            set
            {
                if (_columnSpan != value)
                {
                    _columnSpan = value;
                    RaisePropertyChanged("ColumnSpan");
                    // The span checks read ColumnSpan, so they are re-announced whenever it
                    // changes.
                    RaisePropertyChanged("CanIncreaseColumnSpan");
                    RaisePropertyChanged("CanDecreaseColumnSpan");
                }
            }
        }

        [SerializorProperty("rS")]
        public int RowSpan
        {
            get
            {
                return _rowSpan;
            }
            set
            {
                if (_rowSpan != value)
                {
                    _rowSpan = value;
                    RaisePropertyChanged("RowSpan");
                    // RowSpan feeds CanIncreaseRowSpan and CanDecreaseRowSpan, so both are
                    // re-announced with it.
                    RaisePropertyChanged("CanIncreaseRowSpan");
                    RaisePropertyChanged("CanDecreaseRowSpan");
                }
            }
        }

        [SerializorProperty("ct", IsDynamic = true, IsLoadOnDemandDependency = true, StringParameters = "MaintainVCID,true", PropogateSaveStatus = true)]
        public PagePartContainer Container
        {
            get
            {
                return _container;
            }
            set
            {
                if (_container != value)
                {
                    // The old container is unhooked from its save event and from edit-status
                    // monitoring before the swap, so it stops affecting this cell.
                    if (_container!=null)
                    {
                        _container.OnSave -= _Container_OnSave;
                        UnmonitorChildObjectEditStatusEvents(_container);

                    }
                    _container = value;
                    if (_container!=null)
                    {
                        _container.OnSave += _Container_OnSave;
                        MonitorChildObjectEditStatusEvents(_container);
                    }
                    RaisePropertyChanged("Container");
                    // The dashboard's duplicate-container check depends on this value.
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Swaps the container with only the save forwarding rewired. Unlike the setter, it leaves
        /// edit-status monitoring alone and does not call ValidationStateChanged.
        /// </summary>
        public void SetContainerSilently(PagePartContainer container)
        {
            if (_container!=null)
            {
                _container.OnSave -= _Container_OnSave;
            }
            _container = container;
            if (_container!=null)
            {
                _container.OnSave += _Container_OnSave;
            }
            RaisePropertyChanged(this, "Container", false);
        }

        private void _Container_OnSave(object sender, EventArgs e)
        {
            // Passes the container, not the cell, as sender. A cell without a parent drops the
            // save.
            ParentDashboard?.FireOnSaveOrPagePartSaveEvent(sender);
        }

        public bool CanIncreaseColumnSpan
        {
            get
            {
                if (ParentDashboard == null)
                {
                    return false;
                }
                // The next column must exist. Example: with 4 columns, a cell at column 2 with
                // span 2 ends at 4, so it cannot grow.
                if (ColumnIndex + ColumnSpan >= ParentDashboard.ColumnDefinitions.Count)
                {
                    return false;
                }
                // Checks every row the cell spans.
                for (int index = RowIndex; index < RowIndex + RowSpan; index++)
                {
                    if (ParentDashboard.GetCell(ColumnIndex + ColumnSpan,index) != null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool CanIncreaseRowSpan
        {
            get
            {
                if (ParentDashboard == null)
                {
                    return false;
                }
                // Same rule for rows. After it, every spanned column of the next row must be free.
                if (RowIndex + RowSpan >= ParentDashboard.RowDefinitions.Count)
                {
                    return false;
                }
                for (int i = ColumnIndex; i < ColumnIndex + ColumnSpan; i++)
                {
                    if (ParentDashboard.GetCell(i,RowIndex + RowSpan) != null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool CanDecreaseColumnSpan
        {
            get
            {
                return ColumnSpan > 1;
            }
        }

        public bool CanDecreaseRowSpan
        {
            get
            {
                return RowSpan > 1;
            }
        }

        public bool CanMove(int rowIndexOffset, int columnIndexOffset)
        {
            if (ParentDashboard == null)
            {
                return false;
            }
            // Bounds come first, because the moved block must stay inside the grid. Example: with
            // 3 rows, a cell at row 1 with span 2 cannot move down 1, since 1 + 2 + 1 = 4 exceeds
            // 3.
            if (RowIndex + RowSpan + rowIndexOffset > ParentDashboard.RowDefinitions.Count)
            {
                return false;
            }
            if (RowIndex + rowIndexOffset < 0)
            {
                return false;
            }
            if (ColumnIndex + ColumnSpan + columnIndexOffset > ParentDashboard.ColumnDefinitions.Count)
            {
                return false;
            }
            if (ColumnIndex + columnIndexOffset < 0)
            {
                return false;
            }
            // Every target slot must be empty or covered by this cell itself, so a shift that
            // overlaps the cell's current area is allowed. Example: a row-0 cell with RowSpan 2
            // moving down 1 finds row 1 covered only by itself.
            for (int index = RowIndex + rowIndexOffset; index < RowIndex + rowIndexOffset + RowSpan; index++)
            {
                for (int i = ColumnIndex + columnIndexOffset; i < ColumnIndex + columnIndexOffset + ColumnSpan; i++)
                {
                    DashboardCell cell = ParentDashboard.GetCell(i,index);
                    if (cell != null && cell != this)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}

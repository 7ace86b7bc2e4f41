/*
 * Keeps a dashboard grid made of three observable collections: row definitions, column definitions
 * and cells, where each cell holds a start row and column plus spans. One handler is attached to
 * all three collections. It hooks child edit and validation events and sets parent links. It also
 * keeps cell indexes consistent when definitions are added, removed or moved, then refreshes the
 * snapshot used to diff Reset and Replace notifications. GetCell is the occupancy lookup behind
 * CanAddNewCell, AddNewCell and the cell's own span and move checks. Dashboard saves and
 * cell-container saves both feed one OnSaveOrPagePartSave event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using System.Linq;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;

namespace PelneRex.Shared.Personalization
{
    public class Dashboard : SerializorBase
    {
        /// <summary>
        /// The backing fields are assigned only through the property setters, which move the change
        /// handler from the old collection to the new one.
        /// </summary>
        private ObservableCollection<DashboardCell> _Cells;
        private OrderedCollection<DashboardRowDefiniton> _RowDefinitions;
        
        private OrderedCollection<DashboardColumnDefiniton> _ColumnDefinitions;

        // Items each collection held after its last change, so a reset can tell which items left.
        private readonly Dictionary<object, List<IPersistanceObject>> _ChildSnapshots = new Dictionary<object, List<IPersistanceObject>>();

        public Dashboard()
        {
            // Assigned through the setters, not the fields, so each collection gets the change
            // handler and a starting snapshot.
            Cells = new ObservableCollection<DashboardCell>();
            ColumnDefinitions = new OrderedCollection<DashboardColumnDefiniton>();
            RowDefinitions = new OrderedCollection<DashboardRowDefiniton>();
        }

        public override string TypeName => "Old Dashboard";

        /// <summary>
        /// Cells carry the highest Order of the three serialized collections. If definitions were
        /// added after cells, OnColumnAdded and OnRowAdded would shift the already placed cell
        /// indexes.
        /// </summary>
        [SerializorProperty("cls", PropogateSaveStatus=true, Order=3)]
        public ObservableCollection<DashboardCell> Cells
        {
            get
            {
                return _Cells;
            }
            set
            {
                // Reassigning the same instance does nothing, so the handler is not attached a
                // second time.
                if (_Cells != value)
                {
                    if (_Cells != null)
                    {
                        // Detach first so the outgoing collection's changes no longer reach this
                        // dashboard.
                        _Cells.CollectionChanged -= _peristenceObject_CollectionChanged;
                    }

                    _Cells = value;

                    if (_Cells != null)
                    {
                        _Cells.CollectionChanged += _peristenceObject_CollectionChanged;
                        // Items already in the new collection become the baseline for a later
                        // Reset diff. Only changes made after this point pass through the handler.
                        _ChildSnapshots[_Cells] = _Cells.Cast<IPersistanceObject>().ToList();
                    }

                    RaisePropertyChanged("Cells");
                }
            }
        }

        [SerializorProperty("rD", PropogateSaveStatus = true, Order = 1)]
        public OrderedCollection<DashboardRowDefiniton> RowDefinitions
        {
            get
            {
                return _RowDefinitions;
            }
            set
            {
                if (_RowDefinitions != value)
                {
                    if (_RowDefinitions != null)
                    {
                        _RowDefinitions.CollectionChanged -= _peristenceObject_CollectionChanged;
                    }

                    _RowDefinitions = value;

                    // Same pattern as Cells: swap the handler, record the baseline snapshot, then
                    // notify.
                    if (_RowDefinitions != null)
                    {
                        _RowDefinitions.CollectionChanged += _peristenceObject_CollectionChanged;
                        _ChildSnapshots[_RowDefinitions] = _RowDefinitions.Cast<IPersistanceObject>().ToList();
                    }
                    
                    RaisePropertyChanged("RowDefinitions");
                }
            }
        }

        [SerializorProperty("cD", PropogateSaveStatus = true, Order = 2)]
        public OrderedCollection<DashboardColumnDefiniton> ColumnDefinitions
        {
            get
            {
                return _ColumnDefinitions;
            }
            set
            {
                if (_ColumnDefinitions != value)
                {
                    if (_ColumnDefinitions != null)
                    {
                        _ColumnDefinitions.CollectionChanged -= _peristenceObject_CollectionChanged;
                    }

                    _ColumnDefinitions = value;

                    if (_ColumnDefinitions != null)
                    {
                        _ColumnDefinitions.CollectionChanged += _peristenceObject_CollectionChanged;
                        _ChildSnapshots[_ColumnDefinitions] = _ColumnDefinitions.Cast<IPersistanceObject>().ToList();
                    }
                    RaisePropertyChanged("ColumnDefinitions");
                }
            }
        }

        public DashboardCell GetCell(int columnIndex, int rowIndex)
        {
            // Returns the first cell whose span covers the slot, or null when the slot is free.
            // Spans are half-open, so a cell at column 1 with ColumnSpan 2 covers columns 1 and 2,
            // and GetCell(3, r) skips it; rows work the same way.
            return _Cells
                        .Where(c=> c.ColumnIndex <= columnIndex && c.ColumnIndex + c.ColumnSpan > columnIndex && c.RowIndex <= rowIndex && c.RowIndex + c.RowSpan > rowIndex)
                        .FirstOrDefault();
        }
        
        // Summary:
        //     Determines whether this instance can add new cell.
        public bool CanAddNewCell
        {
            get
            {
                try
                {

                    // Scans every column and row slot and stops at the first uncovered one. With
                    // no column or row definitions the loops never run and the result is false.
                    for (int i = 0; i < _ColumnDefinitions.Count; i++)
                    {
                        for (int j = 0; j < _RowDefinitions.Count; j++)
                        {
                            if (GetCell(i,j) == null)
                            return true;
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    // The exception is logged and then rethrown with a bare throw, which keeps the
                    // original stack trace.
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        // Summary:
        //     Adds the new cell.
        public DashboardCell AddNewCell()
        {
            try
            {
                // Scans row by row, left to right, so the new 1×1 cell fills the first free slot
                // of the topmost row that has space. Returns null when every slot is covered.
                for (int i = 0; i < _RowDefinitions.Count; i++)
                {
                    for (int j = 0; j < _ColumnDefinitions.Count; j++)
                    {
                        if (GetCell(j, i) == null)
                        {
                            DashboardCell item = new DashboardCell();
                            item.ColumnIndex=j;
                            item.RowIndex=i;
                            // Adding to _Cells raises CollectionChanged. Its handler sets the
                            // parent again, hooks the cell's edit and validation events and raises
                            // CanAddNewCell.
                            item.ParentDashboard=this;
                            _Cells.Add(item);
                            return item;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            throw;
            }
        }

        /// <summary>
        /// Dispatches by item type because the same handler serves all three collections. Reset and
        /// Replace actions are handled as a removal followed by an addition.
        /// </summary>
        private void _peristenceObject_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Reset and Replace are turned into synthetic Remove and Add calls to this same
            // handler, so all bookkeeping lives in the Remove and Add branches.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                bool isReplace = e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
                var current = ((System.Collections.IEnumerable)sender).Cast<IPersistanceObject>().ToList();
                List<IPersistanceObject> before;
                // A sender with no recorded snapshot is treated as having been empty before the
                // change.
                _ChildSnapshots.TryGetValue(sender, out before);
                before = before ?? new List<IPersistanceObject>();
                // Replace supplies its own old and new items. Reset carries none, so both lists
                // come from comparing the snapshot with the current contents.
                var removed = isReplace && e.OldItems != null ? e.OldItems.Cast<IPersistanceObject>().ToList() : before.Where(i => !current.Contains(i)).ToList();
                var added = isReplace && e.NewItems != null ? e.NewItems.Cast<IPersistanceObject>().ToList() : current.Where(i => !before.Contains(i)).ToList();
                // Removals run in descending definition index and additions in ascending order.
                // For example, removing columns 1 and 3 in that order would shift column 3's cells
                // down to 2 before column 3 is processed; handling 3 first leaves the shift for
                // column 1 correct. Cells all sort as 0, and LINQ ordering is stable, so their
                // relative order is kept.
                if (removed.Count > 0)
                    _peristenceObject_CollectionChanged(sender, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Remove, removed.OrderByDescending(GetDefinitionIndex).ToList()));
                if (added.Count > 0)
                    _peristenceObject_CollectionChanged(sender, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, added.OrderBy(GetDefinitionIndex).ToList()));
            }
            else if (e.Action==System.Collections.Specialized.NotifyCollectionChangedAction.Add&&e.NewItems!=null)
            {
                // Every new child gets its edit and validation events hooked before the
                // type-specific step runs.
                foreach (IPersistanceObject item in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(item);
                    MonitorChildObjectValidationStatusEvents(item);

                    if (item is DashboardColumnDefiniton)
                    {
                        OnColumnAdded((DashboardColumnDefiniton)item);
                    }
                    else if (item is DashboardRowDefiniton)
                    {
                        OnRowAdded((DashboardRowDefiniton)item);
                    }
                    else if (item is DashboardCell)
                    {
                        OnCellAdded((DashboardCell)item);
                    }
                }
            }
            else if (e.Action==System.Collections.Specialized.NotifyCollectionChangedAction.Remove&&e.OldItems!=null)
            {
                // Every removed child is unhooked before the type-specific step, so it stops
                // affecting this dashboard's edit and validation status.
                foreach (IPersistanceObject removedItem in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(removedItem);
                    UnmonitorChildObjectValidationStatusEvents(removedItem);
                    
                    if (removedItem is DashboardColumnDefiniton)
                    {
                        OnColumnRemoved((DashboardColumnDefiniton)removedItem);
                    }
                    else if (removedItem is DashboardRowDefiniton)
                    {
                        OnRowRemoved((DashboardRowDefiniton)removedItem);
                    }
                    else if (removedItem is DashboardCell)
                    {
                        OnCellRemoved((DashboardCell)removedItem);
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
            {
                // Only definition moves change cell positions. Reordering a cell inside _Cells
                // leaves its indexes unchanged, so cells need no adjustment here.
                foreach (IPersistanceObject item in e.NewItems)
                {
                    if (item is DashboardColumnDefiniton)
                    {
                        OnColumnMoved(e.OldStartingIndex, e.NewStartingIndex);
                    }
                    else if (item is DashboardRowDefiniton)
                    {
                        OnRowMoved(e.OldStartingIndex, e.NewStartingIndex);
                    }
                }
            }


            // The snapshot is refreshed after every change, including the nested calls made above,
            // so the next Reset diff starts from the current contents.
            _ChildSnapshots[sender] = ((System.Collections.IEnumerable)sender).Cast<IPersistanceObject>().ToList();
            // Any child change can alter occupancy, edit status and validity, so all three are
            // re-announced.
            PropogateEditStatus();
            RaisePropertyChanged("CanAddNewCell");
            ValidationStateChanged();
        }

        private void OnColumnMoved(int oldIndex, int newIndex)
        {
            try
            {
                // Cells starting in the moved column are captured in a list first, because their
                // ColumnIndex is rewritten inside the loop.
                var movedCells = _Cells.Where(c => c.ColumnIndex == oldIndex).ToList();
                foreach (var cell in movedCells)
                {
                    if (newIndex > oldIndex)
                    {
                        var columnSpan = cell.ColumnSpan;
                        // Moving right: cells in the moved cell's rows that start after it, up to
                        // where its span will end, slide left by the span. Example: a span-1 cell
                        // moved from column 1 to 3 shifts cells at columns 2 and 3 to 1 and 2.
                        var allDependantCell = _Cells.Where(c => c.ColumnIndex > (cell.ColumnIndex) && c.ColumnIndex <= (newIndex + columnSpan - 1) && c.RowIndex >= cell.RowIndex && c.RowIndex <= cell.RowIndex + cell.RowSpan - 1);
                        foreach (var c in allDependantCell)
                        {
                            c.ColumnIndex = c.ColumnIndex - columnSpan;
                        }
                    }
                    else if (newIndex < oldIndex)
                    {
                        // Moving left: cells from the target column up to the moved cell slide
                        // right by its span. Example: a span-1 cell moved from column 3 to 1
                        // pushes cells at 1 and 2 to 2 and 3.
                        var allDependantCell = _Cells.Where(c => c.ColumnIndex >= newIndex && c.ColumnIndex < cell.ColumnIndex && c.RowIndex >= cell.RowIndex && c.RowIndex <= cell.RowIndex + cell.RowSpan - 1);
                        foreach (var c in allDependantCell)
                        {
                            c.ColumnIndex = c.ColumnIndex + cell.ColumnSpan;
                        }
                    }
                    cell.ColumnIndex = newIndex;
                    // After a move right, the span is trimmed to fit the grid. Example: with 4
                    // columns, a span-2 cell placed at column 3 would end at 5; the difference is
                    // 1, so ColumnSpan becomes 1.
                    if (newIndex > oldIndex && cell.ColumnIndex + cell.ColumnSpan > _ColumnDefinitions.Count)
                    {
                        var difference = cell.ColumnIndex + cell.ColumnSpan - _ColumnDefinitions.Count;
                        cell.ColumnSpan = cell.ColumnSpan - difference;
                    }
                }
                
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }
        /// <summary>
        /// Mirrors OnColumnMoved on the row axis. Cells starting at oldIndex move to newIndex,
        /// cells they pass over slide by the row span, and a downward move trims RowSpan to the row
        /// count.
        /// </summary>
        private void OnRowMoved(int oldIndex, int newIndex)
        {
            try
            {
                var movedCells = _Cells.Where(c => c.RowIndex == oldIndex).ToList();
                foreach (var cell in movedCells)
                {
                    if (newIndex > oldIndex)
                    {
                        var rowSpan = cell.RowSpan;
                        var allDependantCell = _Cells.Where(c => c.RowIndex > cell.RowIndex && c.RowIndex <= (newIndex + rowSpan - 1) && c.ColumnIndex >= cell.ColumnIndex && c.ColumnIndex <= cell.ColumnIndex + cell.ColumnSpan - 1);
                        foreach (var c in allDependantCell)
                        {
                            c.RowIndex = c.RowIndex - rowSpan;
                        }
                    }
                    else if (newIndex < oldIndex)
                    {
                        var allDependantCell = _Cells.Where(c => c.RowIndex >= newIndex && c.RowIndex < cell.RowIndex && c.ColumnIndex >= cell.ColumnIndex && c.ColumnIndex <= cell.ColumnIndex + cell.ColumnSpan - 1);
                        foreach (var c in allDependantCell)
                        {
                            c.RowIndex = c.RowIndex + cell.RowSpan;
                        }
                    }
                    cell.RowIndex = newIndex;
                    if (newIndex > oldIndex && cell.RowIndex + cell.RowSpan > _RowDefinitions.Count)
                    {
                        var difference = cell.RowIndex + cell.RowSpan - _RowDefinitions.Count;
                        cell.RowSpan = cell.RowSpan - difference;
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Sort key for the synthetic Remove and Add batches. Cells return 0, so only definitions
        /// are reordered.
        /// </summary>
        private static int GetDefinitionIndex(IPersistanceObject item)
        {
            if (item is DashboardColumnDefiniton)
                return ((DashboardColumnDefiniton)item).Index;
            if (item is DashboardRowDefiniton)
                return ((DashboardRowDefiniton)item).Index;
            return 0;
        }

        /// <summary>
        /// CanIncreaseColumnSpan, CanIncreaseRowSpan and CanMove all return false without this
        /// parent link.
        /// </summary>
        private void OnCellAdded(DashboardCell cell)
        {
            cell.ParentDashboard = this;
        }

        private void OnCellRemoved(DashboardCell cell)
        {
            cell.ParentDashboard = null;
        }

        /// <summary>
        /// Relies on the definition's Index already being its final place when the Add arrives.
        /// Cells at or after that index move one column right; for example, a column inserted at
        /// Index 2 moves cells at columns 2 and 3 to 3 and 4.
        /// </summary>
        private void OnColumnAdded(DashboardColumnDefiniton columnDefinition)
        {
            columnDefinition.ParentDashboard = this;
            var followingCells = _Cells.Where(c => c.ColumnIndex >= columnDefinition.Index);
            foreach (var c in followingCells)
                c.ColumnIndex += 1;
        }

        /// <summary>
        /// Same shift as OnColumnAdded, on the row axis.
        /// </summary>
        private void OnRowAdded(DashboardRowDefiniton rowDefinition)
        {
            rowDefinition.ParentDashboard = this;
            var followingCells = _Cells.Where(c => c.RowIndex >= rowDefinition.Index);
            foreach (var c in followingCells)
                c.RowIndex += 1;
        }

        private void OnColumnRemoved(DashboardColumnDefiniton columnDefinition)
        {
            try
            {
                // Cells to delete are captured with ToList before the shift. Evaluated afterwards,
                // the same filter would match the cells that had just slid into this index. Only
                // cells starting in the removed column are deleted.
                var removingCells = _Cells.Where(c => c.ColumnIndex == columnDefinition.Index).ToList();
                var followingCells = _Cells.Where(c => c.ColumnIndex > columnDefinition.Index);

                foreach (var c in followingCells)
                    c.ColumnIndex -= 1;

                // Each Remove re-enters the change handler, which clears the cell's parent and
                // unhooks its events.
                foreach (var c in removingCells)
                    _Cells.Remove(c);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Mirrors OnColumnRemoved for rows, with the same capture-before-shift order.
        /// </summary>
        private void OnRowRemoved(DashboardRowDefiniton rowDefinition)
        {
            try
            {
                var removingCells = _Cells.Where(c => c.RowIndex == rowDefinition.Index).ToList();
                var followingCells = _Cells.Where(c => c.RowIndex > rowDefinition.Index);

                foreach (var c in followingCells)
                    c.RowIndex -= 1;

                foreach (var c in removingCells)
                    _Cells.Remove(c);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Raised with the dashboard as sender when a dynamic dashboard saves, and with a cell's
        /// container as sender when that container saves.
        /// </summary>
        public event EventHandler OnSaveOrPagePartSave;

        public override void FireOnSaveEvent()
        {
            base.FireOnSaveEvent();
            // The base save event always fires. Only a dashboard whose ISerializor.IsDynamic is
            // true also raises OnSaveOrPagePartSave.
            if (((ISerializor)this).IsDynamic)
                FireOnSaveOrPagePartSaveEvent(this);
        }

        /// <summary>
        /// Internal so DashboardCell can forward its container's saves. The sender is passed
        /// through unchanged.
        /// </summary>
        internal void FireOnSaveOrPagePartSaveEvent(object sender)
        {
            if (OnSaveOrPagePartSave != null)
                OnSaveOrPagePartSave(sender, EventArgs.Empty);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();
                // Reports each container ID found in more than one cell once. Example: cells
                // holding containers with IDs A, A and B yield one issue, named after the first A
                // container. Cells without a container are ignored.
                var cellIDs = _Cells
                            .Where(cell => cell.Container != null)
                            .GroupBy(cell => cell.Container.ID, cell => cell.Container)
                            .Where(cellID => cellID.Count() > 1)
                            .Select(cellID => cellID.Key);
                foreach (var dup in cellIDs)
                {
                    var dupContainer = _Cells
                            .Where(cell => cell.Container != null && cell.Container.ID == dup)
                            .Select(cell => cell.Container)
                            .FirstOrDefault();
                    if (dupContainer != null)
                    {
                        issues.Add(ValidationIssue.DashboardPart0IsUsedMoreThanOnceInThisDashboard(dupContainer.Name));
                    }
                }
                return issues;
            }
        }
    }
}

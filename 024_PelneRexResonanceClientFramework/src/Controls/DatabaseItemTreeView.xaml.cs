using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DatabaseItemTreeView.xaml
    /// </summary>
    public partial class DatabaseItemTreeView : UserControl, INotifyPropertyChanged
    {
        #region Variables

        /// <summary>
        /// Backing field for DisplayMode. The constructor sets it through the property while
        /// DatabaseTables is still null, so no rebuild happens at construction.
        /// </summary>
        private ExplorerDisplayMode _DisplayMode;
        private DatabaseTable _TargetTable;
        private ObservableCollection<DatabaseTableViewModel> _VisibleDatabaseTables;
        private bool _isFiltered;

        #endregion

        /// <summary>
        /// Defaults to tables with their columns, no target table, and the target table included
        /// whenever joined tables are listed.
        /// </summary>
        public DatabaseItemTreeView()
        {
            InitializeComponent();

            this.DisplayMode = ExplorerDisplayMode.TablesAndColumns;
            // Assigned to the field so the TargetTable setter, which rebuilds the tree, does not
            // run before any tables are supplied.
            this._TargetTable = null;
            this.ShowTargetTable = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the database tables to be displayed in the general explorer.
        /// </summary>
        public DatabaseTableCollection DatabaseTables
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or set the table joins that dictate how the tables relate to one another.
        /// </summary>
        public TableJoinList TableJoins
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the tables to show.
        /// </summary>
        public List<DatabaseTable> TablesToShow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the set of visible tables in the list.
        /// </summary>
        public ObservableCollection<DatabaseTableViewModel> VisibleDatabaseTables
        {
            // Bound as the TreeView's ItemsSource, so replacing this collection redraws the whole
            // tree.
            get
            {
                return this._VisibleDatabaseTables;
            }
            set
            {
                // Sorting is applied only when a different collection instance is assigned. Items
                // added later to the same instance rely on the sorting already in place.
                if (this._VisibleDatabaseTables != value)
                {
                    this._VisibleDatabaseTables = value;

                    // Force reapply of the sort descriptions for the visible collection.
                    CollectionViewHelper.ApplySorting(this._VisibleDatabaseTables, new List<SortDescription>()
                    {
                        new SortDescription("Schema", ListSortDirection.Ascending),
                        new SortDescription("Name", ListSortDirection.Ascending),
                    });

                    this.RaisePropertyChanged("VisibleDatabaseTables");
                }
            }
        }

        /// <summary>
        /// Gets or sets how the explorer should be displayed.
        /// </summary>
        public ExplorerDisplayMode DisplayMode
        {
            get
            {
                return this._DisplayMode;
            }
            set
            {
                // Only a real change rebuilds the visible tables. Before InitialiseTree supplies
                // tables there is nothing to rebuild.
                if (this._DisplayMode != value)
                {
                    this._DisplayMode = value;

                    if (DatabaseTables != null)
                    {
                        this.UpdateVisibleTables();
                    }

                    this.RaisePropertyChanged("DisplayMode");
                }
                // Runs even when the value is unchanged.
                base.UpdateLayout();
            }
        }

        /// <summary>
        /// Gets or sets the target table used to determine table joins.
        /// </summary>
        public DatabaseTable TargetTable
        {
            get
            {
                return this._TargetTable;
            }
            set
            {
                // Any change rebuilds the visible tables at once. Like DisplayMode, this setter
                // first checks that DatabaseTables has been supplied.
                if (this._TargetTable != value)
                {
                    this._TargetTable = value;
                    if (DatabaseTables != null)
                    {
                        this.UpdateVisibleTables();
                    }
                    this.RaisePropertyChanged("TargetTable");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to show the Target Table to the user.
        /// </summary>
        public bool ShowTargetTable
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a flag for bindings. Nothing in this control reads it when building the tree.
        /// </summary>
        public bool IsFiltered
        {
            get
            {
                return _isFiltered;
            }
            set
            {
                if (_isFiltered != value)
                {
                    _isFiltered = value;
                    this.RaisePropertyChanged("IsFiltered");
                }
            }
        }

        /// <summary>
        /// Gets the selected view model.
        /// </summary>
        public TreeViewItemViewModel SelectedViewModel
        {
            get
            {
                // Null when nothing is selected or when the selected item is not a tree view
                // model.
                return
                    this.treeExplorer.SelectedItem is TreeViewItemViewModel ? (TreeViewItemViewModel)this.treeExplorer.SelectedItem : null;
            }
        }

        /// <summary>
        /// Gets the selected table in the treeview.
        /// </summary>
        public DatabaseTable SelectedTable
        {
            get
            {
                // Returns null when a column is selected, even though that column belongs to a
                // table.
                if (this.treeExplorer.SelectedItem != null && this.treeExplorer.SelectedItem is DatabaseTableViewModel)
                {
                    return (this.treeExplorer.SelectedItem as DatabaseTableViewModel).Table;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Matches on name, schema and database ID, because the tree holds new view
                    // models after each rebuild. Reference equality would never match. A table
                    // that is not currently visible is ignored.
                    var item = (from table in this.VisibleDatabaseTables
                                where table.Table.TableName == value.TableName && table.Table.Schema == value.Schema && table.Table.DatabaseID == value.DatabaseID
                                select table).FirstOrDefault();

                    if (item != null)
                    {
                        item.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected column in the treeview.
        /// </summary>
        public DatabaseColumn SelectedColumn
        {
            get
            {
                if (this.treeExplorer.SelectedItem != null && this.treeExplorer.SelectedItem is DatabaseColumnViewModel)
                {
                    return (this.treeExplorer.SelectedItem as DatabaseColumnViewModel).Column;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Finds the column's owning table by the table fields carried on the column
                    // itself.
                    var item = (from table in this.VisibleDatabaseTables
                                where table.Table.TableName == value.TableName && table.Table.Schema == value.Schema && table.Table.DatabaseID == value.DatabaseID
                                select table).FirstOrDefault();

                    if (item != null)
                    {
                        // Expands the owning table so that the selected column is shown in the
                        // tree.
                        item.IsExpanded = true;

                        // Columns are matched by name only, within the table already matched.
                        var col = (from column in item.Children.Cast<DatabaseColumnViewModel>()
                                   where column.Column.ColumnName == value.ColumnName
                                   select column).FirstOrDefault();

                        if (col != null)
                        {
                            col.IsSelected = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the selection of the treeview.
        /// </summary>
        public void ClearSelection()
        {
            try
            {
                // Clears the selection through the view model, because IsSelected is bound two-way
                // to the TreeViewItem.
                if (this.treeExplorer.SelectedItem is TreeViewItemViewModel)
                {
                    ((TreeViewItemViewModel)this.treeExplorer.SelectedItem).IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Initialises the tree view for the specified tables, using the current joins, target table and tables to show.
        /// </summary>
        /// <param name="tables">The database tables.</param>
        public void InitialiseTree(DatabaseTableCollection tables)
        {
            // Reuses whatever joins, target and filter were set before, so a caller can change
            // only the table set.
            this.InitialiseTree(tables, this.TableJoins, this.TargetTable, this.TablesToShow, this.ShowTargetTable);
        }

        /// <summary>
        /// Initialises the tree view for the specified tables.
        /// </summary>
        /// <param name="tables">The database tables.</param>
        /// <param name="systemJoins">The table joins.</param>
        /// <param name="targetTable">The target table.</param>
        /// <param name="tablesToShow">The tables to show.</param>
        /// <param name="showTargetTable">Whether to show the target table.</param>
        public void InitialiseTree(DatabaseTableCollection tables, TableJoinList systemJoins, DatabaseTable targetTable, List<DatabaseTable> tablesToShow, bool showTargetTable)
        {
            try
            {
                this.DatabaseTables = tables;
                this.TableJoins = systemJoins;
                this.TablesToShow = tablesToShow;
                this.ShowTargetTable = showTargetTable;
                // Set on the field so that UpdateVisibleTables runs once below rather than also
                // from the TargetTable setter.
                this._TargetTable = targetTable;

                this.UpdateVisibleTables();
            }
            catch (Exception ex)
            {
                // Every failure, including a user exception for a missing target table, is wrapped
                // here.
                throw ControlPelneRexException.FailedToInitializeTheDatabaseExplorerTree(ex);
            }
        }

        /// <summary>
        /// Rebuilds VisibleDatabaseTables from DatabaseTables according to DisplayMode,
        /// TargetTable, TableJoins and TablesToShow, and keeps the current selection where it still
        /// exists.
        /// </summary>
        private void UpdateVisibleTables()
        {
            try
            {
                // Save off the selected item before making changes.
                var selectedTable = this.SelectedTable;
                var selectedColumn = this.SelectedColumn;
                // A selection from a different database cannot be restored against these tables,
                // so it is dropped.
                if (selectedTable != null && DatabaseTables != null && selectedTable.DatabaseID != DatabaseTables.DatabaseID)
                {
                    // This is not a table we have, clear it out.
                    selectedTable = null;
                    selectedColumn = null;
                }
                else if (selectedColumn != null && DatabaseTables != null && selectedColumn.DatabaseID != DatabaseTables.DatabaseID)
                {
                    // This is not a column we have, clear it out.
                    selectedColumn = null;
                }

                var tableCollection = this.DatabaseTables;
                if (this.DisplayMode == ExplorerDisplayMode.TablesAndColumns || this.DisplayMode == ExplorerDisplayMode.TablesOnly)
                {
                    if (this.TargetTable != null && this.DatabaseTables != null && this.TableJoins != null)
                    {
                        // Get the database table we're going to compare against, to get the right object from the database items context.
                        var targetTable = this.DatabaseTables.Where(table => table.TableName == TargetTable.TableName && (string.IsNullOrEmpty(TargetTable.Schema) || (!string.IsNullOrEmpty(TargetTable.Schema) && table.Schema == TargetTable.Schema))).FirstOrDefault();
                        if (targetTable == null)
                        {
                            // Thrown when the chosen target is gone from the current tables. It is
                            // rethrown unwrapped below.
                            throw ControlUserException.TableIsNoLongerAvailable(TargetTable);
                        }
                        // Joins are resolved against the instance taken from DatabaseTables, not
                        // against the TargetTable object passed in.
                        tableCollection = this.TableJoins.GetJoinedTables(targetTable, false, this.ShowTargetTable);
                    }
                    else
                    {
                        tableCollection = DatabaseTables;
                    }

                    // Filter down to the tables we report to the user.
                    if (this.TablesToShow != null && this.TablesToShow.Count > 0)
                    {
                        var newCollection = new DatabaseTableCollection();
                        foreach (var table in tableCollection)
                        {
                            // Tables with no schema pass if any entry has the same name. Tables
                            // with a schema need the schemas to match as well.
                            if (this.TablesToShow
                                .Where(tableToShow => tableToShow.TableName == table.TableName
                                    && (string.IsNullOrEmpty(table.Schema) || (!string.IsNullOrEmpty(table.Schema) && tableToShow.Schema == table.Schema)))
                                .Any())
                            {
                                newCollection.Add(table);
                            }
                        }
                        tableCollection = newCollection;
                        tableCollection.PropogateSaveStatus();
                    }
                }
                else if (this.DisplayMode == ExplorerDisplayMode.SingleTableOnly)
                {
                    // In "single table only" mode, this is just going to show the target table (if it is actually available).
                    if (this.TargetTable != null && this.DatabaseTables != null)
                    {
                        var targetTable = this.DatabaseTables.Where(table => table.TableName == TargetTable.TableName && (string.IsNullOrEmpty(TargetTable.Schema) || (!string.IsNullOrEmpty(TargetTable.Schema) && table.Schema == TargetTable.Schema))).FirstOrDefault();
                        if (targetTable != null)
                        {
                            tableCollection = new DatabaseTableCollection();
                            tableCollection.Add(targetTable);
                            tableCollection.PropogateSaveStatus();
                        }
                    }
                }

                // TablesOnly builds view models without column children. DisplayMode None falls
                // through with all tables and no columns.
                var isTablesAndColumns = this.DisplayMode == ExplorerDisplayMode.TablesAndColumns || this.DisplayMode == ExplorerDisplayMode.SingleTableOnly;

                var newVisibleCollection = new ObservableCollection<DatabaseTableViewModel>();
                foreach (var table in tableCollection)
                {
                    // Each entry is mapped back to its instance in DatabaseTables, and entries not
                    // found there are dropped. The view models therefore always wrap
                    // DatabaseTables objects, whatever GetJoinedTables returned.
                    var dbTable = this.DatabaseTables.ItemByTableName(table.Schema, table.TableName);
                    if (dbTable != null)
                    {
                        // Create a view model so that we get decoration
                        newVisibleCollection.Add(new DatabaseTableViewModel(dbTable, isTablesAndColumns));
                    }
                }

                // If only one table is shown, automatically expand it.
                if (newVisibleCollection.Count == 1)
                {
                    newVisibleCollection.First().IsExpanded = true;
                }

                // Clears the selection on the outgoing items before the swap, so a stale item does
                // not stay marked as selected.
                ClearSelection();
                this.VisibleDatabaseTables = newVisibleCollection;
                UIHelper.ScrollListViewToTop(treeExplorer, false);

                // Re-apply the selected table and column.
                if (selectedTable != null)
                {
                    // Restored after the new collection is assigned, because the setters search
                    // VisibleDatabaseTables.
                    SelectedTable = selectedTable;
                }
                if (selectedColumn != null)
                {
                    // Runs after the table is restored, so a surviving column selection takes
                    // precedence over its table.
                    SelectedColumn = selectedColumn;
                }
            }
            catch (UserException)
            {
                // User-facing errors pass through unchanged. Any other exception is wrapped.
                throw;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToUpdateTheListOfVisibleTables(ex);
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event for a property.
        /// </summary>
        /// <param name="propertyName">Property details.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region UI Events

        private void treeExplorer_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Expanded is a routed event that bubbles from nested items, so OriginalSource is
                // the item that actually expanded.
                var tvi = e.OriginalSource as TreeViewItem;
                if (tvi != null)
                {
                    // Columns are sorted by name each time their table expands.
                    CollectionViewHelper.ApplySorting(tvi.ItemsSource, "Name", ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeExplorer_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // These three properties are computed from the tree's selection, so all three are
                // announced on every selection change.
                this.RaisePropertyChanged("SelectedViewModel");
                this.RaisePropertyChanged("SelectedTable");
                this.RaisePropertyChanged("SelectedColumn");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>The context menu is being activated.</summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void ContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var contextMenu = sender as ContextMenu;
                if (contextMenu != null &&
                    (bool)e.NewValue)
                {
                    // Moves focus to the element the menu was opened on, so that commands act on
                    // the right item.
                    contextMenu.PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        public enum ExplorerDisplayMode
        {

            /// <summary>
            /// None
            /// </summary>
            None = 0,

            /// <summary>
            /// TablesAndColumns
            /// </summary>
            TablesAndColumns = 1,

            /// <summary>
            /// TablesOnly
            /// </summary>
            TablesOnly = 2,

            /// <summary>
            /// SingleTableOnly
            /// </summary>
            SingleTableOnly = 3,
        }
    }
}

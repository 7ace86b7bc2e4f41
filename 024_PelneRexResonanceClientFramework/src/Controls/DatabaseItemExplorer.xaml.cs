/*
 * A modal picker. The constructor records the options for the tree, sets the tree to show tables
 * only or tables and columns, and builds the database list. That list starts from the session's
 * Databases collection, passes three filters, and selects the target database, or else the first.
 * Each database selection rebuilds the tree from that database's catalogue and then reapplies
 * ChosenTable and ChosenColumn. OK reads the selection that matches the mode into the chosen
 * property and closes with a true result only when something is selected; otherwise the window
 * stays open.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Shared;

    /// <summary>
    /// The database explorer that DatabaseItemChooser (through ResonanceCommands.ChooseDatabaseItem)
    /// opens: the user picks a database (fixed when the target is not changeable) and a table or
    /// column of its catalogue in the database tree; OK closes it with that choice.
    /// </summary>
    public partial class DatabaseItemExplorer : Window
    {
        /// <summary>
        /// Decides whether OK fills ChosenTable or ChosenColumn.
        /// </summary>
        private readonly DatabaseItemChooser.ItemSelectionMode _mode;
        /// <summary>
        /// These options are only passed on to InitialiseTree each time a database is selected.
        /// </summary>
        private readonly TableJoinList _tableJoins;
        private readonly DatabaseTable? _targetTable;
        private readonly List<DatabaseTable>? _tablesToShow;
        private readonly bool _showTargetTable;

        public DatabaseItemExplorer(DatabaseItemChooser.ItemSelectionMode mode, Guid? targetDatabaseID, bool isTargetChangeable, bool onlyDatabasesWithJoinsSupport, TableJoinList tableJoins, DatabaseTable? targetTable, List<DatabaseTable>? tablesToShow, bool showTargetTable, bool hidePIIVaults)
        {
            this.InitializeComponent();
            _mode = mode;
            _tableJoins = tableJoins;
            _targetTable = targetTable;
            _tablesToShow = tablesToShow;
            _showTargetTable = showTargetTable;
            // Only Table mode hides columns; every other mode shows tables and columns.
            this.databaseItemTreeView.DisplayMode = mode == DatabaseItemChooser.ItemSelectionMode.Table
                ? DatabaseItemTreeView.ExplorerDisplayMode.TablesOnly
                : DatabaseItemTreeView.ExplorerDisplayMode.TablesAndColumns;

            // For example, with the target not changeable and targetDatabaseID X, at most X
            // survives; if another filter drops X, the list is empty. With joins required and
            // tableJoins null, no database survives.
            var databases = ((Databases)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Databases), false))
                .Where(database => !(hidePIIVaults && database.IsPIIVault))
                // Joins are defined between tables of one database: only databases that have some.
                .Where(database => !onlyDatabasesWithJoinsSupport || (tableJoins != null && tableJoins.Any(join => join.Table1?.DatabaseID == database.ID)))
                .Where(database => isTargetChangeable || !targetDatabaseID.HasValue || database.ID == targetDatabaseID.Value)
                .ToList();
            this.databaseComboBox.ItemsSource = databases;
            // A fixed target cannot be switched.
            this.databaseComboBox.IsEnabled = isTargetChangeable;
            // The target is preferred, else the first database; an empty list leaves nothing
            // selected, and the tree is then never filled.
            this.databaseComboBox.SelectedItem = databases.FirstOrDefault(database => targetDatabaseID.HasValue && database.ID == targetDatabaseID.Value) ?? databases.FirstOrDefault();
        }

        /// <summary>The table chosen (Table mode); set before showing to preselect it.</summary>
        public DatabaseTable? ChosenTable { get; set; }

        /// <summary>The column chosen (column modes); set before showing to preselect it.</summary>
        public DatabaseColumn? ChosenColumn { get; set; }

        private void databaseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.databaseComboBox.SelectedItem is Database database)
                {
                    // A null catalogue is replaced by an empty collection, so the tree is still
                    // rebuilt and the previous database's tables are cleared.
                    this.databaseItemTreeView.InitialiseTree(database.Catalog ?? new DatabaseTableCollection(), _tableJoins, _targetTable, _tablesToShow, _showTargetTable);
                    // Reapplied after InitialiseTree because rebuilding the tree discards its
                    // selection.
                    if (this.ChosenTable != null)
                    {
                        this.databaseItemTreeView.SelectedTable = this.ChosenTable;
                    }

                    if (this.ChosenColumn != null)
                    {
                        this.databaseItemTreeView.SelectedColumn = this.ChosenColumn;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the property for this mode is written; the other keeps whatever it held.
                if (_mode == DatabaseItemChooser.ItemSelectionMode.Table)
                {
                    this.ChosenTable = this.databaseItemTreeView.SelectedTable;
                    if (this.ChosenTable == null)
                    {
                        // Returning without a DialogResult leaves the window open for another
                        // choice.
                        return;
                    }
                }
                else
                {
                    this.ChosenColumn = this.databaseItemTreeView.SelectedColumn;
                    if (this.ChosenColumn == null)
                    {
                        return;
                    }
                }

                // Setting DialogResult closes the window and makes ShowDialog return true.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

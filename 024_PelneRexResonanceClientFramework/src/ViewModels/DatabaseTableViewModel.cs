/*
 * Represents one database table as a root tree node, optionally filled with a column view model
 * for each of its columns. It listens to the table's PropertyChanged and re-raises each change
 * under the same name. It also raises Name when the table's display name or table name changes,
 * since Name is derived from them.
 */
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Windows;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using Shared = global::PelneRex.Shared;
    public class DatabaseTableViewModel : TreeViewItemViewModel
    {
        private DatabaseTable _table;
        /// <summary>
        /// Table is assigned before the columns are built, so each column's IsPrimaryKey can read
        /// it through its parent. With loadColumns false, no children are added here.
        /// </summary>
        public DatabaseTableViewModel(DatabaseTable table, bool loadColumns)
            : base(null, false)
        {
            this.Table = table;
            if (loadColumns == true)
            {
                foreach (DatabaseColumn column in table.DatabaseColumns)
                {
                    this.Children.Add(new DatabaseColumnViewModel(column, this));
                }
            }
        }

        /// <summary>
        /// DisplayName when it is non-empty, else TableName, and null without a table. Example:
        /// DisplayName "" and TableName "Orders" gives "Orders".
        /// </summary>
        public override string Name
        {
            get 
            {
                if (this.Table != null)
                {
                    if (!string.IsNullOrEmpty(this.Table.DisplayName))
                    {
                        return Table.DisplayName;
                    }
                    return this.Table.TableName;
                }
                else
                {
                    return null;
                }    
            }
        }

        public string Schema
        {
            get
            {
                return this.Table?.Schema;
            }
        }

        public DatabaseTable Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                if (this._table == value)
                {
                    return;
                }

                if (this._table != null)
                {
                    this._table.PropertyChanged -= Table_PropertyChanged;
                }

                this._table = value;

                if (this._table != null)
                {
                    this._table.PropertyChanged += Table_PropertyChanged;
                }
                RaisePropertyChanged(nameof(Table));
            }
        }

        /// <summary>
        /// Name depends on DisplayName and TableName, so it is raised for those. Every name is also
        /// forwarded as is, including PrimaryKey, which
        /// DatabaseColumnViewModel.OnParentPropertyChanged checks for.
        /// </summary>
        private void Table_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "DisplayName" || e.PropertyName == "TableName")
                {
                    RaisePropertyChanged(nameof(Name));
                }
                RaisePropertyChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

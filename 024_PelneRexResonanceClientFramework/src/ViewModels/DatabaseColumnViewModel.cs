/*
 * Represents one database column as a leaf in a tree under its table view model, showing the
 * column name and whether it is the table's primary key.
 */
using PelneRex.Resonance.DatabaseObjects;
using System.ComponentModel;
using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class DatabaseColumnViewModel : TreeViewItemViewModel
    {
        public DatabaseColumn Column { get; }

        public DatabaseColumnViewModel(DatabaseColumn column, DatabaseTableViewModel parentTable)
            : base(parentTable, false) // don't lazyload, because we need ParentTable to be set first
        {
            this.Column = column;
        }

        protected internal override void OnParentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PrimaryKey")
            {
                // Primary key has changed, which means IsPrimaryKey has changed.
                RaisePropertyChanged(nameof(this.IsPrimaryKey));
            }
        }

        /// <summary>
        /// Always the column's name; assignments are ignored.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.Column.ColumnName;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// True only when the parent is a DatabaseTableViewModel with a Table whose non-empty
        /// PrimaryKey equals this column name exactly. The comparison is ordinal and
        /// case-sensitive, so key "Id" against column "ID" gives false.
        /// </summary>
        public bool IsPrimaryKey
        {
            get
            {
                return this.Parent is DatabaseTableViewModel && ((DatabaseTableViewModel)this.Parent).Table != null && !string.IsNullOrEmpty(((DatabaseTableViewModel)this.Parent).Table.PrimaryKey) && ((DatabaseTableViewModel)this.Parent).Table.PrimaryKey.Equals(this.Name);
            }
        }
    }
}

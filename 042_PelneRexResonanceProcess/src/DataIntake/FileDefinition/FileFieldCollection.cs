using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    /// <summary>
    /// Ordered list of the fields in one file layout. The fixed-width helpers assume fields are
    /// contiguous, sorted by Order starting at 1, with each StartPosition equal to the previous
    /// start plus width.
    /// </summary>
    public class FileFieldCollection : OrderedCollection<FileField>
    {
        private bool _IsFixedWidth;

        public FileFieldCollection()
        {

        }

        /// <summary>
        /// Announces a change of one of the collection's own properties.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A file field is made up of a number of fields. These fields are either type Delimiter, or FixedWidth.
        /// </summary>
        [SerializorProperty("ifw")]
        public bool IsFixedWidth
        {
            // The getter ignores the stored flag and reports true as soon as any field is fixed
            // width, so setting false on a collection that holds fixed-width fields has no visible
            // effect.
            get
            {
                int IsFixedWidthCount = this.Where(@field => @field.IsFixedWidth).Count();
                return IsFixedWidthCount > 0;
            }

            set
            {
                // The backing field is still tracked so that the change notification fires only on
                // a real transition of the stored value.
                if (_IsFixedWidth == value)
                {
                    return;
                }

                _IsFixedWidth = value;
                RaisePropertyChanged("IsFixedWidth");
            }
        }

        /// <summary>
        /// Call this to set the field to a default fixed width file with a column given by the width parameter.
        /// </summary>
        /// <param name="width"></param>
        public void InitializeAsFixedWidth(int width)
        {
            // Automatically create a column of razor defined width
            FileField newFixedWidthField = new FileField();
            // Positions are 1-based here, so the single default column spans 1 to width.
            newFixedWidthField.InitializeAsFixedWidth(1, width);
            newFixedWidthField.DisplayName = "Field 001";
            this.Add(newFixedWidthField);
            IsFixedWidth = true;
        }

        /// <summary>
        /// Adding a division to a fixed width file will divide a column at a given point, resulting two columns.
        /// </summary>
        /// <param name="position"></param>

        public void AddDivision(int position)
        {
            // The check uses the derived getter, so a collection with no fixed-width field always
            // rejects divisions.
            if (!IsFixedWidth)
            {
                throw DataIntakeUserException.CannotAddDivisionsUnlessFileIsFixedWidth();
            }

            // Find the column with the division taking place:
            FileField column = this.Where(c => c.StartPosition < position && c.StartPosition + c.Width > position).FirstOrDefault();

            if (column == null)
            {
                throw DataIntakeUserException.NoColumnToSplitAtThisPosition();
            }

            // Create copy of the original column for multiple field divisions at the same point: 
            FileField copyField1 = new FileField();
            // The new column takes the remainder to the right. With start 1, width 10 and position
            // 4, it starts at 4 with width 7, and the original shrinks to 3.
            copyField1.InitializeAsFixedWidth(position, (column.Width - position) + column.StartPosition);

            // Update modification to existing column width, to cause the division to take place. 
            column.Width = position - column.StartPosition;

            // The names are captured before the new field is named, so the loop only avoids
            // collisions with existing "Field" names. It reuses the lowest free number, not the
            // next one after the highest.
            List<string> fieldNames = this.Where(name => name.DisplayName.StartsWith("Field")).Select(name => name.DisplayName).ToList();
            int fieldCount = 1; // the default name will start with Field 001

            // A new FileField is assumed to have an empty DisplayName. If it did not, the loop
            // would be skipped and the default name left in place.
            while (String.IsNullOrEmpty(copyField1.DisplayName))
            {
                // loop through field names to generate a new name one at a time until an unused one has been found
                // assign this to the new field
                string newDefaultName = String.Format("{0} {1:000}", "Field", fieldCount++);
                // loop through field names to check if it is used, if it is not, assign the name to the new field
                if (fieldNames.IndexOf(newDefaultName) == -1)
                {
                    copyField1.DisplayName = newDefaultName;
                    break;
                }
            }

            // Insert the new column into the collection:
            this.InsertUsingOrder(column.Order + 1, copyField1);
        }

        /// <summary>
        /// Removing a division will combine together two fields into one at the given position in the file.
        /// </summary>
        /// <param name="position"></param>
        public void RemoveDivision(int position)
        {
            if (!IsFixedWidth)
            {
                throw DataIntakeUserException.CannotAddDivisionsUnlessFileIsFixedWidth();
            }

            // Find the column with the division taking place:
            FileField column = this.Where(c => c.StartPosition == position).FirstOrDefault();
            if (column == null)
            {
                throw DataIntakeUserException.NoColumnToRemoveAtThisPosition();
            }

            // The first column has no left neighbour to absorb its width.
            if (column.Order == 1)
            {
                throw DataIntakeUserException.CannotRemoveFirstColumn();
            }

            // Order is 1-based and the indexer is 0-based, so Order - 2 is the column immediately
            // to the left. The left column's width grows by the removed width, which keeps the
            // total record length unchanged.
            this[column.Order - 2].Width = this[column.Order - 2].Width + column.Width;

            // Remove this column from the collection: 

            this.Remove(column);
        }

        /// <summary>
        /// Use this function to either add or remove a division from a given position in the file
        /// </summary>
        /// <param name="position"></param>
        public void ToggleDivision(int position)
        {
            // Check if a column start position exists: 
            int columnCount = this.Where(column => column.StartPosition == position).Count();

            // A position that is not a column start is treated as a request to split. This still
            // throws if the position does not fall strictly inside a column.
            if (columnCount == 0)
            {
                // no column so we can add a division at this point: 
                AddDivision(position);
                return;
            }

            // A column must exist - so remove it: 
            RemoveDivision(position);
        }

        /// <summary>
        /// Gets an array of integer widths for fixed width fields
        /// </summary>
        /// <returns></returns>
        public int[] GetWidthArray()
        {
            int[] widths = new int[this.Count];

            for (int i = 0; i < this.Count; i++)
            {
                widths[i] = this[i].Width;
            }
            return widths;
        }

        /// <summary>
        /// This rebuilds the collection from scratch with contiguous 1-based positions. Widths
        /// {3,5} give columns at 1 and 4. Fields get no names, and an empty array leaves the
        /// collection empty.
        /// </summary>
        public void SetAsWidthArray(int[] widths)
        {
            this.Clear();
            int Position = 1;
            foreach (int w in widths)
            {
                FileField newColumn = new FileField();
                newColumn.InitializeAsFixedWidth(Position, w);
                this.Add(newColumn);
                Position += w;
            }

        }

        /// <summary>
        /// For contiguous fixed-width fields, the sum of the widths equals the record length.
        /// </summary>
        public int GetRecordLength()
        {
            int record = 0;

            foreach (FileField field in this)
            {
                record += field.Width;
            }

            return record;
        }

        /// <summary>
        /// Sets the filed names for all fields to Field # (suffix with the field order).
        /// </summary>
        public void SetDefaultFieldNames()
        {
            // Numbering follows each field's Order, not its position in the loop, so gaps in Order
            // carry through into the names.
            string field = "Field";
            foreach (FileField f in this)
            {
                int FieldOrder = f.Order;
                f.DisplayName = String.Format("{0} {1:000}", field, FieldOrder);
            }
        }

        /// <summary>
        /// Creates any unassigned fields as Filler 001, etc.
        /// Used to confirm the file import
        /// </summary>
        public void SetFillerFieldNames()
        {
            // Filler numbering counts only the unnamed fields, so it starts at 001 no matter how
            // many named fields there are.
            int FillerCount = 0;
            string field = "Filler";
            foreach (FileField f in this)
            {
                if (String.IsNullOrEmpty(f.DisplayName))
                {
                    ++FillerCount;
                    f.DisplayName = String.Format("{0} {1:000}", field, FillerCount);
                }
            }
        }
        /// <summary>
        /// Dedup logic that adds numbers to it
        /// Ex: abc -> abc 1, abc 2, abc 3 (for duplicate values).  Does not modify unique values
        /// </summary>
        public void RemoveDuplicateFieldNames()
        {
            // Duplicates are grouped by DatabaseName, but the suffix is appended to DisplayName.
            // The first member of each group keeps its name, and the later members get " 2", " 3"
            // and so on.
            var w = this.GroupBy(f => f.DatabaseName)
                .Where(dup => dup.Count() > 1)
                .Select(dup => dup.ToList());

            foreach (var x in w)
            {
                //Start at index 1 instead of 0, so we're not modifying a field that exists currently.
                for (int i = 1; i < x.Count; i++)
                {
                    x[i].DisplayName = string.Format("{0} {1}", x[i].DisplayName, (i + 1).ToString());
                }
            }
        }
    }
}

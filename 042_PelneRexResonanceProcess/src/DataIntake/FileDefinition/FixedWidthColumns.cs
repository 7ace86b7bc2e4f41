using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    /// <summary>
    /// Columns are kept contiguous, so each StartPosition equals the previous StartPosition plus
    /// its Width.
    /// </summary>
    public class FixedWidthColumns : OrderedCollection<FixedWidthColumn>
    {
        /// <summary>
        /// Initializes a new column definition with one column of a set size
        /// </summary>
        /// <param name="width"></param>
        public void Initialize(int width)
        {
            // Positions start at 1, so a single column of width 80 covers positions 1 to 80.
            var column = new FixedWidthColumn
                             {
                                 StartPosition = 1, 
                                 Width = width
                             };
            Add(column);
        }

        /// <summary>
        /// add a split division to the file at the specified position
        /// </summary>
        /// <param name="position"></param>
        public void AddDivision(int position)
        {
            // Only a column that strictly contains the position can be split, so a split never
            // lands on an existing column start or just past a column end.
            var fixedwidthcolumn =
                    this.Where(column => (column.StartPosition < position && column.StartPosition + column.Width > position)).
                        FirstOrDefault();

            if (fixedwidthcolumn == null)
            {
                throw DataIntakeUserException.NoColumnToSplitAtThisPosition();
            }

            // Splitting a column at start 1 and width 10 at position 4 gives a new column at 4
            // with width 10 - 4 + 1 = 7, leaving the old one with width 3.
            var newfixedwidthcolumn = new FixedWidthColumn
                                          {
                                              Width = fixedwidthcolumn.Width - position + fixedwidthcolumn.StartPosition,
                                              StartPosition = position,
                                              Order = fixedwidthcolumn.Order + 1
                                          };

            // The new width is computed above, before this line shrinks the old column, because it
            // reads the original Width.
            fixedwidthcolumn.Width = position - fixedwidthcolumn.StartPosition;
            
            this.InsertUsingOrder(fixedwidthcolumn.Order + 1, newfixedwidthcolumn);
        }

        /// <summary>
        /// remove the split division at the given position from the file
        /// </summary>
        /// <param name="position"></param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void RemoveDivision(int position)
        {
            // At least one column must stay, so the whole record always stays covered.
            if(Count == 1)
            {
                throw DataIntakeUserException.YouMayNotRemoveLastColumnFromFile();
            }

            var column =
                this.Where(col => (col.StartPosition == position)).
                        FirstOrDefault();

            if (column == null || column.Order < 2)
            {
                throw DataIntakeUserException.NoColumnToRemoveAtThisPosition();
            }

            // Order is taken as 1-based, so the column before this one sits at index Order - 2.
            // Its width absorbs the removed width, keeping the total record length unchanged.
            this[column.Order - 2].Width = this[column.Order - 2].Width + column.Width;
            
            Remove(column);
        }

        /// <summary>
        /// adds or removes a split at the specified location.
        /// </summary>
        /// <param name="position"></param>
        public void ToggleDivision(int position)
        {
            // A split already at this position means a toggle removes it. Otherwise a toggle adds
            // one, which fails if no column strictly contains the position.
            var col = this.Where(column => (column.StartPosition == position)).Count();

            if(col == 0)
            {
                AddDivision(position);
            }
            else
            {
                RemoveDivision(position);
            }
        }

        /// <summary>
        /// Get the array of widths as specified by this definition
        /// </summary>
        /// <returns></returns>
        public int[] GetWidthArray()
        {
            var widthArray = new int[Count];
            for (var i = 0; i < Count; i++)
            {
                widthArray[i] = this[i].Width;
            }

            return widthArray;
        
        }

        /// <summary>
        /// Read the given width array and use it to define the columns of this instance.
        /// </summary>
        /// <param name="widths"></param>
        public void SetAsWidthArray(int[] widths)
        {
            // This replaces the existing layout completely. Widths 3, 5, 2 give start positions 1,
            // 4 and 9.
            Clear();

            var startPosition = 1;
            foreach(var width in widths)
            {
                Add(new FixedWidthColumn(startPosition, width));
                startPosition += width;
            }
        }

        /// <summary>
        /// Returns the length of a single record as defined by these columns.
        /// </summary>
        /// <returns></returns>
        public int GetRecordLength()
        {
            // This is the sum of the widths, so a layout of 3, 5, 2 gives a record length of 10.
            var recordLength = 0;
            foreach(var column in this)
            {
                recordLength += column.Width;
            }
            return recordLength;
        }

    }
}

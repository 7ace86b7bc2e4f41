using System.Collections.Generic;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// One row that <see cref="ExcelWorkSheet.AddRowValues"/> writes: its cells from the first column,
    /// then TrailingRows empty styled cells after them, so that rows of a block share one width
    /// (e.g. a one-cell title with TrailingRows = 3 spans a four-column table below it).
    /// </summary>
    public class ExcelRowInsert
    {
        public ExcelRowInsert(List<ExcelDataInsert> cells)
        {
            this.Cells = cells ?? new List<ExcelDataInsert>();
        }

        public List<ExcelDataInsert> Cells { get; }

        /// <summary>The number of empty styled cells written after the row's cells.</summary>
        public int TrailingRows { get; set; }

        /// <summary>The style of the trailing cells; null for the row set's style.</summary>
        public ExcelCellStyle? TrailingColumnsStyleOverride { get; set; }
    }
}

/*
 * Holds one pivot table row as a list of cell view models, starting empty.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Analysis
{
    public class PivotTableRowViewModel
    {
        public List<PivotTableCellViewModel> ColumnCells { get; set; } = new List<PivotTableCellViewModel>();
    }
}

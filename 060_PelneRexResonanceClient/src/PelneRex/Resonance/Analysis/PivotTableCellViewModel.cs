namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// One cell of a pivot table row (PivotTableRowViewModel.ColumnCells); no file reads a member of it yet.
    /// </summary>
    public class PivotTableCellViewModel
    {
    }
}

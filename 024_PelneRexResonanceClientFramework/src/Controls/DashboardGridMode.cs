namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Which editors a DashboardGrid shows: for cells, columns or rows.
    /// </summary>
    public enum DashboardGridMode
    {
        CellEditors,
        ColumnEditors,
        RowEditors,
    }
}

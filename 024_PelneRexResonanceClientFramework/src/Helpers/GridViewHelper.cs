using System.Data;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Binds a table to a list view's grid view; the columns are built as ListViewHelper builds them.
    /// </summary>
    public static class GridViewHelper
    {
        public static void BindDatatableToGridView(DataTable table, ListView destinationListView)
        {
            ListViewHelper.BindDatatableToResults(table, destinationListView);
        }
    }
}

using System.ComponentModel;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Handler raised for export events.
    /// </summary>
    public delegate void ExportEventHandler(object source, ExportEventArgs args);

    /// <summary>
    /// Progress of a running export: the rows written so far. A handler sets Cancel to stop the export.
    /// </summary>
    public class ExportEventArgs : CancelEventArgs
    {
        public ExportEventArgs(long exportedRows)
        {
            ExportedRows = exportedRows;
        }

        public long ExportedRows { get; }
    }
}

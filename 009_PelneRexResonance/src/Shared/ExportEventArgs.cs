using PelneRex.Shared.ErrorCodes;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Handler raised for export events.
    /// </summary>
    public delegate void ExportEventHandler(object source, ExportEventArgs args);
}

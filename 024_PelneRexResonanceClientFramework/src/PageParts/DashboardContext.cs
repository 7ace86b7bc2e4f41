using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
    /// The values a dashboard shares with its context-aware parts; the dashboard viewer hands each added item
    /// on to them.
    /// </summary>
    public class DashboardContext : ObservableCollection<DashboardContextItem>
    {
    }
}

using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.Process.Dataflow;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// Implements the cell list template client page.
    /// </summary>
    public class CellListTemplateClientPage : SerializorClientPage<CellListTemplate>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CellListTemplateClientPage()
        {
        }
    }
}

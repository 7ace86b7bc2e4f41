using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.UserControls
{
    /// <summary>
    /// The stack panel the client's pages lay their fields out in.
    /// </summary>
    public class ResonanceStackPanel : StackPanel
    {
    }
}

using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.UserControls
{
    /// <summary>
    /// The label the client's pages put in front of a field.
    /// </summary>
    public class ResonanceLabel : Label
    {
    }
}

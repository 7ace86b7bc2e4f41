using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// Designer content whose pen and background colours the designer's style bar can change.
    /// </summary>
    public interface IDesignerContentSupportsStyles : IDesignerContent
    {
        Color PenColor { get; set; }

        Color BackgroundColor { get; set; }

        double PenThickness { get; set; }
    }
}

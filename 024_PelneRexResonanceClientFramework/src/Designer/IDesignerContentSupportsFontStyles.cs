using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// Designer content whose text font the designer's style bar can change.
    /// </summary>
    public interface IDesignerContentSupportsFontStyles : IDesignerContent
    {
        FontFamily FontFamily { get; set; }

        FontWeight FontWeight { get; set; }

        FontStyle FontStyle { get; set; }

        double FontSize { get; set; }
    }
}

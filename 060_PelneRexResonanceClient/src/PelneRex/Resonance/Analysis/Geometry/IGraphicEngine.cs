using System.Windows;
using PelneRex.Resonance.Analysis.WordCloud;

namespace PelneRex.Resonance.Analysis.Geometry
{
    /// <summary>
    /// Measures text at a given weight as a WPF Size, and draws layout items either normally or
    /// emphasized.
    /// </summary>
    public interface IGraphicEngine
    {
        Size Measure(string text, int weight);

        void Draw(LayoutItem layoutItem);

        void DrawEmphasized(LayoutItem layoutItem);
    }
}

using System.Windows;
using PelneRex.Resonance.Analysis.WordCloud;

namespace PelneRex.Resonance.Analysis.Geometry
{
    /// <summary>
    /// One word placed by a layout: the word and the rectangle it occupies on the drawing surface.
    /// </summary>
    public class LayoutItem
    {
        public LayoutItem(Rect rectangle, IWord word)
        {
            Rectangle = rectangle;
            Word = word;
        }

        public Rect Rectangle { get; }

        public IWord Word { get; }
    }
}

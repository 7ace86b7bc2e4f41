using System.Collections.Generic;
using System.Windows;
using PelneRex.Resonance.Analysis.WordCloud;

namespace PelneRex.Resonance.Analysis.Geometry
{
    /// <summary>
    /// Arranges words using a graphic engine and returns the laid-out items found within a given
    /// rectangle.
    /// </summary>
    public interface ILayout
    {
        void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine);

        IEnumerable<LayoutItem> GetWordsInArea(Rect area);
    }
}

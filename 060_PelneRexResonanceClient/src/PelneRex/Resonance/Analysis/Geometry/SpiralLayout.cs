using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PelneRex.Resonance.Analysis.WordCloud;

namespace PelneRex.Resonance.Analysis.Geometry
{
    /// <summary>
    /// Places words from the most to the least frequent, each at the first point of an Archimedean spiral
    /// (from the centre of the surface outwards) where its measured rectangle lies inside the surface and
    /// overlaps no word placed before it. A word that fits nowhere is left out.
    /// </summary>
    public class SpiralLayout : ILayout
    {
        // Spiral r = SpiralStep * angle / (2 pi), walked in AngleStep increments.
        private const double AngleStep = 0.1;
        private const double SpiralStep = 4.0;

        private readonly Size _size;
        private readonly List<LayoutItem> _items = new List<LayoutItem>();

        public SpiralLayout(Size size)
        {
            _size = size;
        }

        public void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine)
        {
            _items.Clear();
            if (words == null || _size.Width <= 0 || _size.Height <= 0)
                return;

            Rect bounds = new Rect(0, 0, _size.Width, _size.Height);
            Point centre = new Point(_size.Width / 2, _size.Height / 2);
            double maxRadius = Math.Sqrt(_size.Width * _size.Width + _size.Height * _size.Height) / 2;

            foreach (IWord word in words.OrderByDescending(w => w))
            {
                Size wordSize = graphicEngine.Measure(word.Text, word.Occurrences);
                for (double angle = 0; ; angle += AngleStep)
                {
                    double radius = SpiralStep * angle / (2 * Math.PI);
                    if (radius > maxRadius)
                        break;
                    Point at = new Point(centre.X + radius * Math.Cos(angle), centre.Y + radius * Math.Sin(angle));
                    Rect rect = new Rect(at.X - wordSize.Width / 2, at.Y - wordSize.Height / 2, wordSize.Width, wordSize.Height);
                    if (bounds.Contains(rect) && !_items.Any(item => item.Rectangle.IntersectsWith(rect)))
                    {
                        _items.Add(new LayoutItem(rect, word));
                        break;
                    }
                }
            }
        }

        public IEnumerable<LayoutItem> GetWordsInArea(Rect area)
        {
            return _items.Where(item => area.IntersectsWith(item.Rectangle)).ToList();
        }
    }
}

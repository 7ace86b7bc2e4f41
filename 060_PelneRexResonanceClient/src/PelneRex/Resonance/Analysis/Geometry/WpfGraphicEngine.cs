/*
 * Turns a word's weight into a font size and colour, and draws the word at the top-left corner of
 * its layout rectangle. Measure and both draw methods go through Format, so a word gets the same
 * size when measured and when drawn, as long as the min and max settings stay unchanged between
 * the calls.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.Analysis.Geometry
{
    /// <summary>
    /// Measures and draws words on a WPF DrawingContext: a word's font size and colour go linearly from
    /// MinFontSize/StartColor at MinWordFrequency to MaxFontSize/EndColor at MaxWordFrequency.
    /// </summary>
    public class WpfGraphicEngine : IGraphicEngine
    {
        private readonly DrawingContext _drawingContext;
        private readonly Typeface _typeface;

        public WpfGraphicEngine(DrawingContext drawingContext, Typeface typeface)
        {
            _drawingContext = drawingContext;
            _typeface = typeface;
        }

        public double MinFontSize { get; set; }

        public double MaxFontSize { get; set; }

        public int MinWordFrequency { get; set; }

        public int MaxWordFrequency { get; set; }

        public Color StartColor { get; set; } = Colors.LightBlue;

        public Color EndColor { get; set; } = Colors.DarkBlue;

        public Size Measure(string text, int weight)
        {
            FormattedText formatted = Format(text, weight, _typeface);
            return new Size(formatted.Width, formatted.Height);
        }

        public void Draw(LayoutItem layoutItem)
        {
            // The word's Occurrences serves as its weight.
            _drawingContext.DrawText(Format(layoutItem.Word.Text, layoutItem.Word.Occurrences, _typeface), layoutItem.Rectangle.TopLeft);
        }

        /// <summary>
        /// The word in bold, in the same place.
        /// </summary>
        public void DrawEmphasized(LayoutItem layoutItem)
        {
            Typeface bold = new Typeface(_typeface.FontFamily, _typeface.Style, FontWeights.Bold, _typeface.Stretch);
            _drawingContext.DrawText(Format(layoutItem.Word.Text, layoutItem.Word.Occurrences, bold), layoutItem.Rectangle.TopLeft);
        }

        /// <summary>
        /// Where the weight lies between the lowest and highest frequency, 0 to 1 (0 when they are equal).
        /// </summary>
        private double Share(int weight)
        {
            // Equal or inverted bounds give a share of 0, so every word gets MinFontSize and
            // StartColor and there is no division by zero.
            if (MaxWordFrequency <= MinWordFrequency)
                return 0;
            // Example: with Min 2 and Max 10, a weight of 6 gives (6-2)/8 = 0.5. Weights outside
            // the range are clamped to 0 or 1.
            return Math.Clamp((double)(weight - MinWordFrequency) / (MaxWordFrequency - MinWordFrequency), 0, 1);
        }

        private FormattedText Format(string text, int weight, Typeface typeface)
        {
            double share = Share(weight);
            // The size never goes below 1, for instance when both sizes are left at their default
            // of 0.
            double fontSize = Math.Max(1, MinFontSize + (MaxFontSize - MinFontSize) * share);
            // Each channel is interpolated on its own and truncated to a byte. At a share of 0.5
            // between 0 and 255, a channel becomes 127.
            Color color = Color.FromArgb(
                (byte)(StartColor.A + (EndColor.A - StartColor.A) * share),
                (byte)(StartColor.R + (EndColor.R - StartColor.R) * share),
                (byte)(StartColor.G + (EndColor.G - StartColor.G) * share),
                (byte)(StartColor.B + (EndColor.B - StartColor.B) * share));
            // A null text is formatted as an empty string, and pixelsPerDip is fixed at 1.0.
            return new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize, new SolidColorBrush(color), 1.0);
        }
    }
}

using System.Windows.Media;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// A named colour range that a word cloud is drawn in, from StartColor to EndColor.
    /// </summary>
    public class HeatMapInfo
    {
        public string Name { get; set; } = string.Empty;

        public Color StartColor { get; set; }

        public Color EndColor { get; set; }
    }
}

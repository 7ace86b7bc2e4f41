/*
 * Holds one legend entry's display color, optional serializable selection rule and optional total
 * count, with no logic of its own.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Shared.Serialization;
using System.Windows.Media;

namespace PelneRex.Resonance.Client.Analysis
{
    public class VennLegendDetail
    {
        public Color Color { get; set; }

        public ISerializor? SelectionRule { get; set; }

        public long? TotalCount { get; set; }
    }
}

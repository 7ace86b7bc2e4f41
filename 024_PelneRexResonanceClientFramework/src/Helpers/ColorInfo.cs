using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Client side utility class to store Color related details.  
    /// </summary>
    public class ColorInfo
    {
        /// <summary>
        /// Gets the Stroke <see cref="Color"/>.
        /// </summary>
        /// <value>
        /// The stroke <see cref="Color"/> value.
        /// </value>
        public Color StrokeColor { get; }
        /// <summary>
        /// Gets the Stroke colour code.  
        /// </summary>
        /// <value>
        /// The stroke.
        /// </value>
        public string Stroke { get; }
        /// <summary>
        /// Gets the Fill <see cref="Color"/>.
        /// </summary>
        /// <value>
        /// The Fill <see cref="Color"/> value.
        /// </value>
        public Color FillColor  { get; }

        /// <summary>
        /// Gets the Fill colour code.
        /// </summary>
        /// <value>
        /// The fill.
        /// </value>
        public string Fill  { get; }

        /// <summary>
        /// A single colour is used for both fill and stroke.
        /// </summary>
        public ColorInfo(string color) : this(color, color)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorInfo"/> class.
        /// </summary>
        /// <param name="fill">The <see cref="string" /> representing a fill value.</param>
        /// <param name="stroke">The <see cref="string"/> representing a stroke value.</param>
        public ColorInfo(string fill, string stroke)
        {
            // The original strings are kept alongside the parsed colours so callers can still read
            // the codes as given.
            Fill = fill;
            Stroke = stroke;

            // Both strings are parsed once at construction, so any parsing failure surfaces when
            // the object is created.
            FillColor = UIHelper.GetColorFromString(fill);
            StrokeColor = UIHelper.GetColorFromString(stroke);
        }
    }
}

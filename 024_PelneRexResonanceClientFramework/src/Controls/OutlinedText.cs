/*
 * Draws a string as vector outlines: the text is turned into a Geometry, stroked with the Stroke
 * brush and filled with the Fill brush. Every property registered here, plus the inherited
 * FontSize and MaxWidth, sends its changes through OnOutlineTextInvalidated, which rebuilds the
 * cached geometry at once via CreateText. MeasureOverride and OnRender rebuild the geometry lazily
 * if it is still missing. CreateText also sizes the control through MinWidth and MinHeight, so
 * layout reserves room for the measured text. Text placed as XAML content reaches the Text
 * property through IAddChild.AddText.
 */
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Media;
using PelneRex.Resonance.ClientFramework.Helpers;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A TextBlock control which renders with a border.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Usage",
        "CA2214:DoNotCallOverridableMethodsInConstructors",
        MessageId = "System.Windows.UIElement.InvalidateVisual")]
    public class OutlinedText : Control, System.Windows.Markup.IAddChild
    {
        /// <summary>
        /// Makes CreateText use FontWeights.Bold instead of the default Medium weight; like every
        /// property here it is AffectsRender and rebuilds the geometry when it changes.
        /// </summary>
        public static readonly DependencyProperty BoldProperty = 
            DependencyProperty.Register(
                "Bold", 
                typeof(bool),
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));
        public bool Bold
        {
            get
            {
                return (bool)GetValue(OutlinedText.BoldProperty);
            }

            set
            {
                SetValue(OutlinedText.BoldProperty, value);
            }
        }

        /// <summary>
        /// Brush for the glyph interiors; the default is a single LightSteelBlue SolidColorBrush
        /// created in the metadata and shared by every instance that keeps the default.
        /// </summary>
        public static readonly DependencyProperty FillProperty =
            DependencyProperty.Register(
                "Fill",
                typeof(Brush),
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(
                    new SolidColorBrush(Colors.LightSteelBlue),
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)
                    ));

        public Brush Fill
        {
            get
            {
                return (Brush)GetValue(FillProperty);
            }
            set
            {
                SetValue(FillProperty, value);
            }
        }

        /// <summary>
        /// Font family for the Typeface built in CreateText; it is separate from the inherited
        /// FontFamily property, which this control does not read.
        /// </summary>
        public static readonly DependencyProperty FontProperty = 
            DependencyProperty.Register(
                "Font", 
                typeof(FontFamily), 
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(
                    new FontFamily("Arial"),
                    FrameworkPropertyMetadataOptions.AffectsRender,  
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));
        
        public FontFamily Font
        {
            get
            {
                return (FontFamily)GetValue(FontProperty);
            }

            set
            {
                SetValue(FontProperty, value);
            }
        }

        /// <summary>
        /// Switches the Typeface to FontStyles.Italic; without it the style is Normal.
        /// </summary>
        public static readonly DependencyProperty ItalicProperty = 
            DependencyProperty.Register(
                "Italic", 
                typeof(bool), 
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));

        public bool Italic
        {
            get
            {
                return (bool)GetValue(ItalicProperty);
            }

            set
            {
                SetValue(ItalicProperty, value);
            }
        }

        /// <summary>
        /// Brush for the outline pen. The pen is centred on the glyph edges, and because OnRender
        /// fills after stroking, the fill hides the inner half of the pen.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(
                "Stroke",
                typeof(Brush),
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(
                    new SolidColorBrush(Colors.Teal),
                    FrameworkPropertyMetadataOptions.AffectsRender,
                     new PropertyChangedCallback(OnOutlineTextInvalidated)
                    ));

        public Brush Stroke
        {
            get
            {
                return (Brush)GetValue(StrokeProperty);
            }
            set
            {
                SetValue(StrokeProperty, value);
            }
        }

        /// <summary>
        /// Pen width for the outline, default 0.5; with the fill drawn over the inner half, about
        /// 0.25 of it shows outside each glyph edge.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(
                "StrokeThickness",
                typeof(double),
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(
                    0.5,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));

        public double StrokeThickness
        {
            get
            {
                return (double)GetValue(StrokeThicknessProperty);
            }

            set
            {
                SetValue(StrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Passed to FormattedText.Trimming, so it only matters when text is cut short by the
        /// MaxTextWidth wrap width or the four-line cap set in CreateText.
        /// </summary>
        public static readonly DependencyProperty TextTrimmingProperty = 
            DependencyProperty.Register(
                "TextTrimming",
                typeof(TextTrimming), 
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(
                    TextTrimming.None,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));

        public TextTrimming TextTrimming
        {
            get
            {
                return (TextTrimming)GetValue(TextTrimmingProperty);
            }

            set
            {
                SetValue(TextTrimmingProperty, value);
            }
        }

        /// <summary>
        /// Alignment inside the wrap width; TextAlignment.Right combined with a finite MaxWidth
        /// also widens MinWidth to the full MaxWidth in CreateText.
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty = 
            DependencyProperty.Register(
                "TextAlignment", 
                typeof(TextAlignment), 
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(
                    TextAlignment.Left,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));

        public TextAlignment TextAlignment
        {
            get
            {
                return (TextAlignment)GetValue(TextAlignmentProperty);
            }

            set
            {
                SetValue(TextAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Text string to be displayed.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(
                    string.Empty,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OnOutlineTextInvalidated)));

        /// <summary>
        /// Null or empty text clears the geometry and both minimum sizes, and OnRender then draws
        /// nothing.
        /// </summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Cached outline of the current text, built at the origin by CreateText; null before the
        /// first build or whenever Text is empty.
        /// </summary>
        private Geometry _textGeometry = null;

        /// <summary>
        /// Runs once for the type: points the default style at OutlinedText, gives FontSize a
        /// default of 48 that also rebuilds the geometry, and hooks MaxWidth so a new width limit
        /// re-wraps the text.
        /// </summary>
        static OutlinedText()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(typeof(OutlinedText)));
            FontSizeProperty.OverrideMetadata(
                typeof(OutlinedText), 
                new FrameworkPropertyMetadata(
                    48.0,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    new PropertyChangedCallback(OutlinedText.OnOutlineTextInvalidated)));
            // OverrideMetadata merges with the base metadata, so MaxWidth keeps its infinite
            // default and only gains the rebuild callback.
            FrameworkElement.MaxWidthProperty.OverrideMetadata(
                typeof(OutlinedText),
                new FrameworkPropertyMetadata(new PropertyChangedCallback(OutlinedText.OnOutlineTextInvalidated)));
        }

        /// <summary>
        /// Shared change callback for every property above. The type check limits it to
        /// OutlinedText instances, and the rebuild runs synchronously inside the property set, so
        /// the geometry matches the new value before the next render pass.
        /// </summary>
        private static void OnOutlineTextInvalidated(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var text = d as OutlinedText;
            if (text != null)
            {
                text.CreateText();
            }
        }

        /// <summary>
        /// Builds the geometry before measuring when it is still missing, so the MinWidth and
        /// MinHeight that CreateText sets take part in layout.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            if (_textGeometry == null && !string.IsNullOrEmpty(Text))
            {
                this.CreateText();
            }

            return base.MeasureOverride(constraint);
        }
        
        /// <summary>
        /// Draws three layers in order: a transparent hit-test rectangle, then the outline, then
        /// the fill over it.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                // Covers a render that comes before any measure or change callback has built the
                // geometry.
                if (this._textGeometry == null)
                {
                    this.CreateText();
                }

                var textBounds = this._textGeometry.Bounds;
                // Bounds is empty when the text produces no outlines, and then the hit rectangle
                // is skipped. Otherwise Inflate grows each side by 2, so bounds of 100 by 40 at
                // (0, 5) become 104 by 44 at (-2, 3).
                if (!textBounds.IsEmpty)
                {
                    // First draw a transparent rectangle exactly the same size as the text, so that all your cursor movements
                    // are smooth. Otherwise when hovering over the 'descending' outline element, your mouse cursor would flicker
                    // and that's a bad thing.
                    textBounds.Inflate(2.0, 2.0);
                    drawingContext.DrawRectangle(Brushes.Transparent, null, textBounds);
                }
                // A null brush draws only the pen, and a new Pen is built on each render from the
                // current Stroke and StrokeThickness.
                drawingContext.DrawGeometry(null, new Pen(this.Stroke, this.StrokeThickness), this._textGeometry);
                // Filling second paints over the inner half of the stroke, leaving the outline
                // visible outside the glyphs.
                drawingContext.DrawGeometry(this.Fill, null, this._textGeometry);
            }
        }

        /// <summary>
        /// TranslateTransform used for right-aligned text; it is created the first time it is
        /// needed and reused on later rebuilds.
        /// </summary>
        private TranslateTransform _rightAlignRenderOffset = null;

        /// <summary>
        /// Rebuilds the geometry and minimum size from the current property values; it is called on
        /// every property change and from MeasureOverride and OnRender, and it is also public.
        /// </summary>
        public void CreateText()
        {
            FontStyle fontStyle = FontStyles.Normal;
            // Medium is the base weight, so turning Bold off gives Medium rather than Normal.
            FontWeight fontWeight = FontWeights.Medium;
            if (this.Bold)
            {
                fontWeight = FontWeights.Bold;
            }
            if (this.Italic)
            {
                fontStyle = FontStyles.Italic;
            }

            if (!string.IsNullOrEmpty(Text))
            {
                // The culture is fixed to en-us and the flow direction comes from
                // UIHelper.ApplicationFlowDirection. The black foreground never shows, because
                // only the glyph shapes are kept and OnRender paints them with Fill and Stroke.
                // The last argument sets pixelsPerDip to 1. MaxLineCount 4 stops layout after four
                // lines, and text beyond that is dropped or trimmed according to TextTrimming.
                FormattedText promptString = new FormattedText(
                    this.Text,
                    CultureInfo.GetCultureInfo("en-us"),
                    UIHelper.ApplicationFlowDirection,
                    new Typeface(this.Font, fontStyle, fontWeight, FontStretches.Normal),
                    this.FontSize,
                    Brushes.Black,
                    1)
                {
                    Trimming = TextTrimming,
                    TextAlignment = TextAlignment,
                    MaxLineCount = 4
                };
                // MaxWidth defaults to infinity; only a finite value becomes the wrap width, and
                // without one each line breaks only at explicit line breaks.
                if (!double.IsInfinity(this.MaxWidth))
                {
                    promptString.MaxTextWidth = this.MaxWidth;
                }

                // Create the geometry.
                this._textGeometry = promptString.BuildGeometry(
                    new Point(0, 0));

                // True only for right alignment with a finite MaxWidth. Example: with MaxWidth 200
                // and text 80 wide, right alignment lays the glyphs out against the 200 wrap width
                // so they end near x = 200, and MinWidth becomes 200; left alignment gives
                // MinWidth 80.
                var wouldOverflowMaxWidth = TextAlignment == TextAlignment.Right && !double.IsInfinity(base.MaxWidth);

                // The resulting width and height should be constrained to the maximum size
                // of the control as defined by our style (via the MaxWidth and MaxHeight
                // properties). Otherwise if the geometry that was rendered is wider than the
                // control that was supposed to be holding it, it will be clipped unnecessarily.
                this.MinWidth = wouldOverflowMaxWidth ? promptString.MaxTextWidth : promptString.Width;
                // Height covers all laid-out lines, at most four.
                this.MinHeight = promptString.Height;

                // The geometry is built at the origin and the control already spans the full
                // layout width, so right-aligned glyphs sit at its right edge with no X offset.
                if (wouldOverflowMaxWidth)
                {
                    if (this._rightAlignRenderOffset == null)
                    {
                        this._rightAlignRenderOffset = new TranslateTransform();
                    }
                    this._rightAlignRenderOffset.X = 0;
                    this.RenderTransform = this._rightAlignRenderOffset;
                }
                else
                {
                    // Other alignments, and right alignment without a finite width, render with no
                    // transform.
                    this.RenderTransform = null;
                }
            }
            else
            {
                // Empty text resets everything CreateText may have set, so a previously shown
                // string leaves no size or transform behind.
                this._textGeometry = null;
                this.MinWidth = 0;
                this.MinHeight = 0;
                this.RenderTransform = null;
            }
        }

        /// <summary>
        /// Object content is not stored here; only text content, through AddText, changes the
        /// control.
        /// </summary>
        public void AddChild(object value)
        {
        }
        /// <summary>
        /// Called by the XAML loader for text written as the element's content, so that text ends
        /// up in Text and triggers a rebuild.
        /// </summary>
        public void AddText(string value)
        {
            this.Text = value;
        }
    }
}

using PelneRex.Resonance.Analysis.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.Analysis.WordCloud
{
    /// <summary>
    /// Draws the bound words as a spiral word cloud; font size follows each word's count between
    /// MinFontSize and MaxFontSize, shrunk for small controls.
    /// </summary>
    public class WordCloudControl : Control
    {
        #region Fields

        // Using a DependencyProperty as the backing store for Words.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WordsProperty = DependencyProperty.Register("Words", typeof(ObservableCollection<IWord>), typeof(WordCloudControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Unscaled maximum; rendering multiplies it by a factor between 0.1 and 1 that depends on
        /// the control size.
        /// </summary>
        public static readonly DependencyProperty MaxFontSizeProperty = DependencyProperty.Register("MaxFontSize", typeof(Double), typeof(WordCloudControl), new PropertyMetadata(100.0));
        public static readonly DependencyProperty MinFontSizeProperty = DependencyProperty.Register("MinFontSize", typeof(Double), typeof(WordCloudControl), new PropertyMetadata(10.0));

        /// <summary>
        /// Changing either colour triggers a redraw through AffectsRender; the colours are used
        /// only when drawing, not for layout.
        /// </summary>
        public static readonly DependencyProperty StartColorProperty = DependencyProperty.Register("StartColor", typeof(Color), typeof(WordCloudControl), new FrameworkPropertyMetadata(Colors.LightBlue, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty EndColorProperty = DependencyProperty.Register("EndColor", typeof(Color), typeof(WordCloudControl), new FrameworkPropertyMetadata(Colors.DarkBlue, FrameworkPropertyMetadataOptions.AffectsRender));

        // The current layout we have, rendered based on the data source.
        ILayout? _lastLayout;

        #endregion

        #region Constructors

        static WordCloudControl()
        {
            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WordCloudControl), new FrameworkPropertyMetadata(typeof(WordCloudControl)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Words.
        /// </summary>
        public ObservableCollection<IWord> Words
        {
            get { return (ObservableCollection<IWord>)GetValue(WordsProperty); }
            set { SetValue(WordsProperty, value); }
        }

        public double MinFontSize
        {
            get { return (double)GetValue(MinFontSizeProperty); }
            set { SetValue(MinFontSizeProperty, value); }
        }

        public double MaxFontSize
        {
            get { return (double)GetValue(MaxFontSizeProperty); }
            set { SetValue(MaxFontSizeProperty, value); }
        }

        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        #endregion

        // We need to arrange the words on the rendering surface.
        private void BuildLayout(DrawingContext drawingContext)
        {
            // We appear to need a valid words list or Min and Max won't work
            if (Words?.Any() == true)
            {
                // Min and Max throw on an empty sequence, which the check above prevents.
                var min = Words.Min(wordInfo => wordInfo.Occurrences);
                var max = Words.Max(wordInfo => wordInfo.Occurrences);

                // The shorter side sets the scale: 100 or less gives 0.1, 500 or more gives 1, and
                // between them it grows linearly, so 300 gives 0.55 and a maximum font of 55.
                double u = Math.Min(this.ActualWidth, this.ActualHeight);
                double scale = 1;
                if (u <= 100)
                {
                    scale = 0.1;
                }
                else if (u <= 500)
                {
                    // Continuous with both ends: u = 100 gives 0.1 and u = 500 gives 1.0.
                    scale = ((u - 100) / 400) * 0.9 + 0.1;
                }

                // Define a graphic engine that uses drawing context for measurements
                WpfGraphicEngine engine = new WpfGraphicEngine(drawingContext, new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch))
                {
                    MinFontSize = MinFontSize * scale,
                    MaxFontSize = MaxFontSize * scale,
                    MinWordFrequency = min,
                    MaxWordFrequency = max
                };

                // Build a layout
                _lastLayout = new SpiralLayout(new Size(ActualWidth, ActualHeight));
                // The layout is rebuilt on every render, so a resize or new data always gets a
                // fresh arrangement.
                _lastLayout.Arrange(Words, engine);
            }
        }

        // Override the OnRender method to handle drawing the control.
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // We appear to need a valid words list or Min and Max won't work
            if (Words?.Any() == true)
            {
                // These must match the values used in BuildLayout, so words keep the size they had
                // when placed.
                var min = Words.Min(wordInfo => wordInfo.Occurrences);
                var max = Words.Max(wordInfo => wordInfo.Occurrences);

                // Create a layout.
                BuildLayout(drawingContext);

                // Now draw from the layout.
                IEnumerable<LayoutItem>? items = _lastLayout.GetWordsInArea(new Rect(0, 0, ActualWidth, ActualHeight));

                // Same scale as in BuildLayout; if the two differ, drawn words no longer fit the
                // space the layout gave them.
                double u = Math.Min(this.ActualWidth, this.ActualHeight);
                double scale = 1;
                if (u <= 100)
                {
                    scale = 0.1;
                }
                else if (u <= 500)
                {
                    scale = ((u - 100) / 400) * 0.9 + 0.1;
                }

                // Define a graphic engine that uses drawing context for measurements & drawing
                WpfGraphicEngine engine = new WpfGraphicEngine(drawingContext, new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch))
                {
                    MinFontSize = MinFontSize * scale,
                    MaxFontSize = MaxFontSize * scale,
                    MinWordFrequency = min,
                    MaxWordFrequency = max,
                    StartColor = this.StartColor,
                    EndColor = this.EndColor
                };

                // Actual draw
                foreach (LayoutItem item in items)
                {
                    // Only words placed inside the visible area are drawn; words the layout could
                    // not fit are skipped.
                    engine.Draw(item);
                }
            }
        }

    }
}

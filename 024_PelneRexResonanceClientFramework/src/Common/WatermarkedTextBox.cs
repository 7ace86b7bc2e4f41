/*
 * Shows the watermark by swapping the box's Background for a VisualBrush that draws a TextBlock.
 * UpdateWatermark decides whether to show it, and it runs on Loaded, on every text change, on
 * keyboard focus gain and loss, and when either watermark property changes. The real background is
 * saved when the watermark first appears and put back when any condition for showing it stops
 * holding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Common
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// A text box that shows InactiveText, in InactiveForegroundBrush, as its background while it is
    /// empty and not focused.
    /// </summary>
    public class WatermarkedTextBox : TextBox
    {
        public static readonly DependencyProperty InactiveTextProperty = DependencyProperty.Register(
            "InactiveText", typeof(string), typeof(WatermarkedTextBox), new PropertyMetadata(string.Empty, (d, e) => ((WatermarkedTextBox)d).UpdateWatermark()));

        public static readonly DependencyProperty InactiveForegroundBrushProperty = DependencyProperty.Register(
            "InactiveForegroundBrush", typeof(Brush), typeof(WatermarkedTextBox), new PropertyMetadata(Brushes.Gray, (d, e) => ((WatermarkedTextBox)d).UpdateWatermark()));

        /// <summary>
        /// The background in effect before the watermark appeared; meaningful only while
        /// _showingWatermark is true.
        /// </summary>
        private Brush? _background;
        private bool _showingWatermark;

        public WatermarkedTextBox()
        {
            // Deferred to Loaded so that values set from XAML after construction are taken into
            // account.
            Loaded += (s, e) => UpdateWatermark();
        }

        public string InactiveText
        {
            get => (string)GetValue(InactiveTextProperty);
            set => SetValue(InactiveTextProperty, value);
        }

        public Brush InactiveForegroundBrush
        {
            get => (Brush)GetValue(InactiveForegroundBrushProperty);
            set => SetValue(InactiveForegroundBrushProperty, value);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            UpdateWatermark();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            UpdateWatermark();
        }

        private void UpdateWatermark()
        {
            // All three must hold: for example, an empty box that has focus shows no watermark, so
            // the user types on the plain background.
            bool show = string.IsNullOrEmpty(Text) && !IsKeyboardFocused && !string.IsNullOrEmpty(InactiveText);
            if (show)
            {
                // Saved only on the first show; a later call while showing, such as a new
                // InactiveText, would otherwise save the watermark brush as the real background.
                if (!_showingWatermark)
                {
                    _background = Background;
                }
                // Rebuilt on every call so a changed text or brush takes effect at once.
                Background = new VisualBrush(new TextBlock { Text = InactiveText, Foreground = InactiveForegroundBrush, Margin = new Thickness(2, 0, 0, 0) })
                {
                    // No stretch keeps the text at its natural size, left-aligned and vertically
                    // centred.
                    Stretch = Stretch.None,
                    AlignmentX = AlignmentX.Left,
                    AlignmentY = AlignmentY.Center,
                };
                _showingWatermark = true;
            }
            else if (_showingWatermark)
            {
                // Restores whatever background was saved when the watermark appeared.
                Background = _background;
                _showingWatermark = false;
            }
        }
    }
}

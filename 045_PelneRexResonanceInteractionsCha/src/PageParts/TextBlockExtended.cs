using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelneRex.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts
{
    /// <summary>
    /// This class extends a TextBlock to report whether its text is trimmed.
    /// </summary>
    public class TextBlockExtended : TextBlock
    {
        #region Public Properties

        /// <summary>
        /// Property that specifies whether or not the text is trimmed.
        /// </summary>
        public static readonly DependencyProperty IsTextTrimmedProperty =
            DependencyProperty.Register("IsTextTrimmed",
            typeof(bool), typeof(TextBlockExtended), new UIPropertyMetadata(false));

        #endregion

        #region Public Methods

        /// <summary>
        /// Static constructor to register for the size change event
        /// </summary>
        static TextBlockExtended()
        {
            // handledEventsToo is true so the flag is recomputed even when another handler has
            // already marked SizeChanged handled.
            EventManager.RegisterClassHandler(typeof(TextBlockExtended),
                FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnTextBlockSizeChanged), true);
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Event handler for when the size of the TextBlock is changed.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">The arguments passed along for the event.</param>
        public static void OnTextBlockSizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                var textBlock = sender as TextBlock;
                if (textBlock == null)
                    return;

                // SetCurrentValue changes the value without replacing a binding on IsTextTrimmed.
                // With TextTrimming set to None the flag is always false.
                textBlock.SetCurrentValue(IsTextTrimmedProperty,
                    textBlock.TextTrimming != TextTrimming.None && GetIsTextTrimmed(textBlock));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Static method used to check whether or not the text is trimmed.
        /// </summary>
        /// <param name="target">The TextBlock to check.</param>
        /// <returns>Whether or not the text is trimmed.</returns>
        private static bool GetIsTextTrimmed(TextBlock target)
        {
            // Measures with the block's own font settings so the height matches the rendered text.
            var typeface = new Typeface(target.FontFamily, target.FontStyle, target.FontWeight, target.FontStretch);
            var inlines = new StringBuilder(128);
            // Only Run text and the first Run inside a Hyperlink are measured; any other inline
            // adds nothing to the measured string.
            foreach (var inline in target.Inlines)
            {
                var run = inline as Run;
                if (run != null)
                    inlines.Append(run.Text);
                else
                {
                    var hyperlink = inline as Hyperlink;
                    if (hyperlink != null && hyperlink.Inlines.Count > 0)
                    {
                        var hyperlinkRun = hyperlink.Inlines.FirstInline as Run;
                        if (hyperlinkRun != null)
                            inlines.Append(hyperlinkRun.Text);
                    }
                }
            }

            // Wraps at the block's current width; text needing three lines in a block tall enough
            // for two measures taller than ActualHeight and counts as trimmed.
            var formattedText = new FormattedText(inlines.ToString(),
                Thread.CurrentThread.CurrentCulture, target.FlowDirection, typeface,
                target.FontSize, target.Foreground) { MaxTextWidth = target.ActualWidth };
            return formattedText.Height > target.ActualHeight;
        }

        #endregion
    }
}

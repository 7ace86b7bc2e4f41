/*
 * Underlines misspelled words in an AvalonEdit document with a red dash-dot line, using one hidden
 * WPF TextBox, shared by all instances, as the spell checker. For each line AvalonEdit colorizes,
 * ColorizeLine copies the whole document text into that TextBox, so its character indexes equal
 * document offsets. It then walks the spelling errors from the line's start offset until one
 * begins at or past the line's end. The lock serializes use of the shared TextBox.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class SpellingErrorColorizer : DocumentColorizingTransformer
    {
        private readonly TextDecorationCollection _collection;
        /// <summary>
        /// Static, so every instance shares it; each constructor call sets its options again.
        /// </summary>
        private static readonly TextBox StaticTextBox = new TextBox();

        public SpellingErrorColorizer()
        {
            _collection = new TextDecorationCollection();
            TextDecoration collection = new TextDecoration
            {
                Pen = new Pen
                {
                    Thickness = 1,
                    DashStyle = DashStyles.DashDot,
                    Brush = new SolidColorBrush(Colors.Red)
                },
                PenThicknessUnit = TextDecorationUnit.FontRecommended
            };
            _collection.Add(collection);

            StaticTextBox.AcceptsReturn = true;
            StaticTextBox.AcceptsTab = true;
            // Spell checking must be enabled for the TextBox to report any spelling error index.
            StaticTextBox.SpellCheck.IsEnabled = true;
        }

        protected override void ColorizeLine(DocumentLine line)
        {
            lock (StaticTextBox)
            {
                StaticTextBox.Text = CurrentContext.Document.Text;

                int start = line.Offset;
                int end = line.EndOffset;

                start = StaticTextBox.GetNextSpellingErrorCharacterIndex(start, LogicalDirection.Forward);
                while (start < end)
                {
                    // -1 means no error remains anywhere after this point, and the check is needed
                    // inside the loop because -1 is always below end.
                    if (start == -1)
                    {
                        //No more spelling errors exists in the text
                        return;
                    }
                    // Despite its name, this holds the end offset, which ChangeLinePart takes as
                    // its second argument. Example: an error at 12 with length 5 gives 17, and the
                    // next search starts there.
                    int length = start + StaticTextBox.GetSpellingErrorLength(start);
                    SpellingError spellingError = StaticTextBox.GetSpellingError(start);
                    if (spellingError != null)
                    {
                        ChangeLinePart(start, length, element => element.TextRunProperties.SetTextDecorations(_collection));
                    }
                    start = StaticTextBox.GetNextSpellingErrorCharacterIndex(length, LogicalDirection.Forward);
                }
            }
        }
    }
}

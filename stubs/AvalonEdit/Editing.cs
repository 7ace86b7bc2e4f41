// Stand-in for AvalonEdit: the editing surface of a TextEditor (a plain WPF TextBox kept in step with the document).
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>
    /// The text area inside a <see cref="TextEditor"/>: a multi-line TextBox (Enter and Tab are typed into the text)
    /// whose text is the document's, both ways.
    /// </summary>
    public class TextArea : TextBox
    {
        private TextDocument _document;

        public TextArea()
        {
            this.AcceptsReturn = true;
            this.AcceptsTab = true;
            this.Selection = new Selection(this);
        }

        public Selection Selection { get; }

        public TextDocument Document
        {
            get => this._document;
            set
            {
                if (this._document != null)
                {
                    this._document.TextChanged -= this.Document_TextChanged;
                }
                this._document = value;
                if (this._document != null)
                {
                    this._document.TextChanged += this.Document_TextChanged;
                }
                this.Text = this._document?.Text ?? string.Empty;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (this._document != null)
            {
                this._document.Text = this.Text;
            }
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            if (this.Text != this._document.Text)
            {
                // A change made through the document keeps the caret where it was, as far as the new text reaches.
                int caret = this.CaretIndex;
                this.Text = this._document.Text;
                this.CaretIndex = Math.Min(caret, this.Text.Length);
            }
        }
    }

    /// <summary>The selection of a <see cref="TextArea"/>.</summary>
    public sealed class Selection
    {
        private readonly TextArea _textArea;

        internal Selection(TextArea textArea)
        {
            this._textArea = textArea;
        }

        public bool IsEmpty => this._textArea.SelectionLength == 0;

        /// <summary>Replaces the selected text (or inserts at the caret when nothing is selected) and puts the caret after it.</summary>
        public void ReplaceSelectionWithText(string newText)
        {
            newText ??= string.Empty;
            int start = this._textArea.SelectionStart;
            this._textArea.SelectedText = newText;
            this._textArea.Select(start + newText.Length, 0);
        }
    }
}

// Stand-in for AvalonEdit: the text document model (the text, its lines, offset <-> line/column).
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>A line/column position in a document (both 1-based).</summary>
    public readonly struct TextLocation
    {
        public TextLocation(int line, int column)
        {
            this.Line = line;
            this.Column = column;
        }

        public int Line { get; }

        public int Column { get; }

        public override string ToString() => $"(Line {this.Line} Col {this.Column})";
    }

    /// <summary>One line of a document: its offset and length without the line break.</summary>
    public sealed class DocumentLine
    {
        internal DocumentLine(int lineNumber, int offset, int length, int delimiterLength)
        {
            this.LineNumber = lineNumber;
            this.Offset = offset;
            this.Length = length;
            this.DelimiterLength = delimiterLength;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        public int Length { get; }

        public int EndOffset => this.Offset + this.Length;

        public int DelimiterLength { get; }

        public int TotalLength => this.Length + this.DelimiterLength;
    }

    /// <summary>
    /// The text that an editor shows. Offsets are 0-based; lines and columns are 1-based. A line ends at "\r\n", "\n"
    /// or "\r".
    /// </summary>
    public sealed class TextDocument
    {
        private string _text;
        private List<DocumentLine> _lines;

        public TextDocument()
            : this(string.Empty)
        {
        }

        public TextDocument(string initialText)
        {
            // A null initial text becomes empty in this stub, whereas AvalonEdit's TextDocument
            // throws ArgumentNullException.
            this._text = initialText ?? string.Empty;
        }

        /// <summary>Raised after the text has changed.</summary>
        public event EventHandler TextChanged;

        public string Text
        {
            get => this._text;
            set
            {
                // In this stub, null becomes empty and no thread check is made; AvalonEdit's
                // TextDocument throws ArgumentNullException for null and verifies that the caller
                // is on its owning thread.
                value ??= string.Empty;
                if (value != this._text)
                {
                    this._text = value;
                    this._lines = null;
                    this.TextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int TextLength => this._text.Length;

        public IList<DocumentLine> Lines => this.GetLines().AsReadOnly();

        public int LineCount => this.GetLines().Count;

        /// <summary>Replaces <paramref name="length"/> characters at <paramref name="offset"/> with <paramref name="text"/>.</summary>
        public void Replace(int offset, int length, string text)
        {
            this.CheckRange(offset, length);
            // This stub treats null text as empty, whereas AvalonEdit throws ArgumentNullException
            // for it.
            this.Text = this._text.Remove(offset, length).Insert(offset, text ?? string.Empty);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            var lines = this.GetLines();
            if (number < 1 || number > lines.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(number), number, $"Value must be between 1 and {lines.Count}");
            }
            return lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            this.CheckRange(offset, 0);
            var lines = this.GetLines();
            int low = 0;
            int high = lines.Count - 1;
            while (low < high)
            {
                int mid = (low + high + 1) / 2;
                if (lines[mid].Offset <= offset)
                {
                    low = mid;
                }
                else
                {
                    high = mid - 1;
                }
            }
            return lines[low];
        }

        /// <summary>The offset of a line/column; a column before the line's start or past its end gives the line's start or end.</summary>
        public int GetOffset(int line, int column)
        {
            DocumentLine documentLine = this.GetLineByNumber(line);
            if (column <= 0)
            {
                return documentLine.Offset;
            }
            if (column > documentLine.Length)
            {
                return documentLine.EndOffset;
            }
            return documentLine.Offset + column - 1;
        }

        public int GetOffset(TextLocation location) => this.GetOffset(location.Line, location.Column);

        public TextLocation GetLocation(int offset)
        {
            DocumentLine line = this.GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        private void CheckRange(int offset, int length)
        {
            if (offset < 0 || offset > this._text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset), offset, $"0 <= offset <= {this._text.Length}");
            }
            if (length < 0 || offset + length > this._text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(length), length, $"0 <= length, offset + length <= {this._text.Length}");
            }
        }

        private List<DocumentLine> GetLines()
        {
            if (this._lines == null)
            {
                var lines = new List<DocumentLine>();
                int start = 0;
                for (int i = 0; i < this._text.Length; i++)
                {
                    char c = this._text[i];
                    if (c == '\r' || c == '\n')
                    {
                        int delimiter = (c == '\r' && i + 1 < this._text.Length && this._text[i + 1] == '\n') ? 2 : 1;
                        lines.Add(new DocumentLine(lines.Count + 1, start, i - start, delimiter));
                        i += delimiter - 1;
                        start = i + 1;
                    }
                }
                lines.Add(new DocumentLine(lines.Count + 1, start, this._text.Length - start, 0));
                this._lines = lines;
            }
            return this._lines;
        }
    }
}

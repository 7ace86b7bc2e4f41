// Stand-in for AvalonEdit: line transformers, which change how parts of a line are drawn. The stand-in's editor does
// not draw through them; a transformer still works on the elements of a line that it is given.
using System.Collections.Generic;
using System.Windows;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    /// <summary>What a transformer works in: the document and the line being built.</summary>
    public interface ITextRunConstructionContext
    {
        TextDocument Document { get; }

        DocumentLine Line { get; }
    }

    /// <summary>Changes the elements of a line before they are drawn.</summary>
    public interface IVisualLineTransformer
    {
        void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements);
    }

    /// <summary>The run properties of an element; only its text decorations are held.</summary>
    public sealed class VisualLineElementTextRunProperties
    {
        public TextDecorationCollection TextDecorations { get; private set; }

        public void SetTextDecorations(TextDecorationCollection value) => this.TextDecorations = value;

        internal VisualLineElementTextRunProperties Clone() => new VisualLineElementTextRunProperties { TextDecorations = this.TextDecorations };
    }

    /// <summary>A piece of a line's text, by document offset and length.</summary>
    public class VisualLineElement
    {
        public VisualLineElement(int offset, int length)
        {
            this.Offset = offset;
            this.Length = length;
        }

        public int Offset { get; }

        public int Length { get; }

        public VisualLineElementTextRunProperties TextRunProperties { get; private set; } = new VisualLineElementTextRunProperties();

        /// <summary>Splits this element at a document offset inside it: this keeps the front; the back is returned.</summary>
        internal VisualLineElement SplitAt(int offset, out VisualLineElement front)
        {
            front = new VisualLineElement(this.Offset, offset - this.Offset) { TextRunProperties = this.TextRunProperties.Clone() };
            return new VisualLineElement(offset, this.Offset + this.Length - offset) { TextRunProperties = this.TextRunProperties.Clone() };
        }
    }

    /// <summary>A transformer that colours a line by document offsets: derived classes override ColorizeLine.</summary>
    public abstract class DocumentColorizingTransformer : IVisualLineTransformer
    {
        private IList<VisualLineElement> _elements;

        protected ITextRunConstructionContext CurrentContext { get; private set; }

        public void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements)
        {
            this.CurrentContext = context ?? throw new ArgumentNullException(nameof(context));
            this._elements = elements ?? throw new ArgumentNullException(nameof(elements));
            try
            {
                this.ColorizeLine(context.Line);
            }
            finally
            {
                this.CurrentContext = null;
                this._elements = null;
            }
        }

        protected abstract void ColorizeLine(DocumentLine line);

        /// <summary>
        /// Applies <paramref name="action"/> to the elements between two document offsets, splitting the elements
        /// at either end so that only that range changes.
        /// </summary>
        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action)
        {
            if (startOffset >= endOffset || this._elements == null)
            {
                return;
            }
            for (int i = 0; i < this._elements.Count; i++)
            {
                VisualLineElement element = this._elements[i];
                int elementEnd = element.Offset + element.Length;
                if (elementEnd <= startOffset || element.Offset >= endOffset)
                {
                    continue;
                }
                if (element.Offset < startOffset)
                {
                    VisualLineElement back = element.SplitAt(startOffset, out VisualLineElement front);
                    this._elements[i] = front;
                    this._elements.Insert(i + 1, back);
                    continue;
                }
                if (elementEnd > endOffset)
                {
                    VisualLineElement back = element.SplitAt(endOffset, out VisualLineElement front);
                    this._elements[i] = front;
                    this._elements.Insert(i + 1, back);
                    element = front;
                }
                action(element);
            }
        }
    }
}

// Stand-in for Telerik's WPF controls: the rich text box and its document model. A rich text editing and layout
// engine is not rebuilt. The document is a plain model (paragraphs of spans, tables); positions are offsets into
// its text; edits, search, selection and the HTML round trip work on that model; RadRichTextBox holds the document
// and its commands and raises their events, and lays nothing out on screen.
using System.Collections.ObjectModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Model
{
    using Telerik.Windows.Documents.Selection;

    public class DocumentElementCollection : Collection<DocumentElement>
    {
        private readonly DocumentElement _owner;

        public DocumentElementCollection(DocumentElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, DocumentElement item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
            _owner.Document?.OnContentChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            _owner.Document?.OnContentChanged();
        }
    }

    public abstract class DocumentElement
    {
        protected DocumentElement()
        {
            this.Children = new DocumentElementCollection(this);
        }

        public DocumentElement Parent { get; internal set; }

        public DocumentElementCollection Children { get; }

        public RadDocument Document
        {
            get
            {
                DocumentElement e = this;
                while (e.Parent != null)
                {
                    e = e.Parent;
                }
                return e as RadDocument;
            }
        }

        public IEnumerable<T> EnumerateChildrenOfType<T>() where T : DocumentElement
        {
            foreach (var child in this.Children)
            {
                if (child is T match)
                {
                    yield return match;
                }
                foreach (var inner in child.EnumerateChildrenOfType<T>())
                {
                    yield return inner;
                }
            }
        }
    }

    public class Section : DocumentElement
    {
    }

    public abstract class Block : DocumentElement
    {
    }

    public abstract class Inline : DocumentElement
    {
    }

    public class Paragraph : Block
    {
        public DocumentElementCollection Inlines => this.Children;
    }

    public class Span : Inline
    {
        public Span()
        {
        }

        public Span(string text)
        {
            this.Text = text;
        }

        public string Text { get; set; } = string.Empty;

        public Color ForeColor { get; set; } = Colors.Black;

        public FontFamily FontFamily { get; set; }

        public double FontSize { get; set; }

        /// <summary>The link the span stands for, if any.</summary>
        public HyperlinkInfo HyperlinkInfo { get; set; }
    }

    public class ImageInline : Inline
    {
    }

    public class FloatingImageBlock : Inline
    {
    }

    public abstract class AnnotationMarkerBase : Inline
    {
    }

    public enum BorderStyle
    {
        Inherit,
        None,
        Single
    }

    public class Border
    {
        public Border(BorderStyle style)
        {
            this.Style = style;
        }

        public BorderStyle Style { get; }
    }

    public class Borders
    {
        public Border All { get; set; } = new Border(BorderStyle.Inherit);
    }

    /// <summary>
    /// Borders are only stored: this stub never draws or exports tables or cells, unlike Telerik's
    /// document, which renders them with these borders.
    /// </summary>
    public class Table : Block
    {
        public Borders Borders { get; set; } = new Borders();
    }

    public class TableCell : DocumentElement
    {
        public Borders Borders { get; set; } = new Borders();
    }

    public enum HyperlinkTargets
    {
        Self,
        Blank
    }

    public class HyperlinkInfo
    {
        public string NavigateUri { get; set; }

        public HyperlinkTargets Target { get; set; }
    }

    public static class Unit
    {
        public static double PointToDip(double points) => points * 96d / 72d;

        public static double DipToPoint(double dips) => dips * 72d / 96d;
    }

    /// <summary>The document: sections of paragraphs and tables. Its text joins the paragraphs with line breaks.</summary>
    public class RadDocument : DocumentElement
    {
        public RadDocument()
        {
            this.CaretPosition = new DocumentPosition(this);
            this.Selection = new DocumentSelection(this);
        }

        public DocumentPosition CaretPosition { get; }

        public DocumentSelection Selection { get; }

        public event EventHandler DocumentContentChanged;

        internal void OnContentChanged() => this.DocumentContentChanged?.Invoke(this, EventArgs.Empty);

        internal IEnumerable<Paragraph> Paragraphs => this.EnumerateChildrenOfType<Paragraph>();

        internal List<(Span Span, int Start)> SpanMap()
        {
            var map = new List<(Span, int)>();
            int offset = 0;
            bool first = true;
            foreach (var paragraph in this.Paragraphs)
            {
                if (!first)
                {
                    offset++;
                }
                first = false;
                foreach (var span in paragraph.Inlines.OfType<Span>())
                {
                    map.Add((span, offset));
                    offset += span.Text.Length;
                }
            }
            return map;
        }

        public string Text => string.Join("\n", this.Paragraphs.Select(p => string.Concat(p.Inlines.OfType<Span>().Select(s => s.Text))));

        internal Paragraph EnsureParagraph()
        {
            var paragraph = this.Paragraphs.LastOrDefault();
            if (paragraph == null)
            {
                var section = this.Children.OfType<Section>().FirstOrDefault();
                if (section == null)
                {
                    section = new Section();
                    this.Children.Add(section);
                }
                paragraph = new Paragraph();
                section.Children.Add(paragraph);
            }
            return paragraph;
        }

        /// <summary>Inserts the span's text at the offset; line breaks start new paragraphs.</summary>
        internal int InsertAt(int offset, string text, HyperlinkInfo link = null)
        {
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    this.SplitParagraphAt(offset);
                    offset++;
                }
                if (lines[i].Length > 0)
                {
                    this.InsertInline(offset, new Span(lines[i]) { HyperlinkInfo = link });
                    offset += lines[i].Length;
                }
            }
            this.OnContentChanged();
            return offset;
        }

        private (Paragraph Paragraph, int Index, int Within) Locate(int offset)
        {
            int start = 0;
            Paragraph last = null;
            foreach (var paragraph in this.Paragraphs)
            {
                last = paragraph;
                int length = paragraph.Inlines.OfType<Span>().Sum(s => s.Text.Length);
                if (offset <= start + length)
                {
                    int pos = start;
                    for (int i = 0; i < paragraph.Inlines.Count; i++)
                    {
                        if (paragraph.Inlines[i] is Span span)
                        {
                            if (offset <= pos + span.Text.Length && (offset < pos + span.Text.Length || span.HyperlinkInfo == null))
                            {
                                return (paragraph, i, offset - pos);
                            }
                            pos += span.Text.Length;
                        }
                    }
                    return (paragraph, paragraph.Inlines.Count, 0);
                }
                start += length + 1;
            }
            last ??= this.EnsureParagraph();
            return (last, last.Inlines.Count, 0);
        }

        private void InsertInline(int offset, Span newSpan)
        {
            var (paragraph, index, within) = this.Locate(offset);
            if (index < paragraph.Inlines.Count && paragraph.Inlines[index] is Span span)
            {
                if (newSpan.HyperlinkInfo == null && span.HyperlinkInfo == null)
                {
                    span.Text = span.Text.Insert(within, newSpan.Text);
                    return;
                }
                if (within > 0)
                {
                    var tail = new Span(span.Text.Substring(within)) { HyperlinkInfo = span.HyperlinkInfo, ForeColor = span.ForeColor };
                    span.Text = span.Text.Substring(0, within);
                    paragraph.Inlines.Insert(index + 1, tail);
                    index++;
                }
            }
            paragraph.Inlines.Insert(index, newSpan);
        }

        private void SplitParagraphAt(int offset)
        {
            var (paragraph, index, within) = this.Locate(offset);
            var next = new Paragraph();
            if (index < paragraph.Inlines.Count && within > 0 && paragraph.Inlines[index] is Span span)
            {
                next.Inlines.Add(new Span(span.Text.Substring(within)) { HyperlinkInfo = span.HyperlinkInfo, ForeColor = span.ForeColor });
                span.Text = span.Text.Substring(0, within);
                index++;
            }
            while (paragraph.Inlines.Count > index)
            {
                var inline = paragraph.Inlines[index];
                paragraph.Inlines.RemoveAt(index);
                next.Inlines.Add(inline);
            }
            var container = paragraph.Parent;
            container.Children.Insert(container.Children.IndexOf(paragraph) + 1, next);
        }

        /// <summary>Removes the text between the offsets; a removed line break joins two paragraphs.</summary>
        internal void DeleteRange(int from, int to)
        {
            if (to <= from)
            {
                return;
            }
            var paragraphs = this.Paragraphs.ToList();
            int start = 0;
            var keep = new List<Paragraph>();
            Paragraph joinInto = null;
            foreach (var paragraph in paragraphs)
            {
                int length = paragraph.Inlines.OfType<Span>().Sum(s => s.Text.Length);
                int end = start + length;
                int pos = start;
                foreach (var span in paragraph.Inlines.OfType<Span>().ToList())
                {
                    int s = Math.Max(from, pos), e = Math.Min(to, pos + span.Text.Length);
                    if (e > s)
                    {
                        span.Text = span.Text.Remove(s - pos, e - s);
                    }
                    pos += span.Text.Length + (e > s ? e - s : 0);
                    if (span.Text.Length == 0)
                    {
                        paragraph.Inlines.Remove(span);
                    }
                }
                if (joinInto != null && from < start)
                {
                    foreach (var inline in paragraph.Inlines.ToList())
                    {
                        paragraph.Inlines.Remove(inline);
                        joinInto.Inlines.Add(inline);
                    }
                    paragraph.Parent.Children.Remove(paragraph);
                }
                else
                {
                    joinInto = null;
                }
                if (from <= end && to > end)
                {
                    joinInto ??= paragraph;
                }
                start = end + 1;
                if (start > to)
                {
                    break;
                }
            }
            this.OnContentChanged();
        }
    }

    /// <summary>A piece of a document, such as a selection or what the clipboard holds.</summary>
    public class DocumentFragment
    {
        private readonly string _text;

        /// <summary>
        /// Only the plain text is kept, so a fragment loses colours, fonts, links and tables,
        /// whereas Telerik's DocumentFragment carries the formatted content.
        /// </summary>
        public DocumentFragment(DocumentSelection selection)
        {
            _text = selection.GetSelectedText();
        }

        public DocumentFragment(RadDocument document)
        {
            _text = document.Text;
        }

        public RadDocument ToDocument()
        {
            var document = new RadDocument();
            document.InsertAt(0, _text);
            return document;
        }

        internal string Text => _text;
    }
}

namespace Telerik.Windows.Documents
{
    using Telerik.Windows.Documents.Layout;
    using Telerik.Windows.Documents.Model;

    /// <summary>A place in a document: an offset into its text.</summary>
    public class DocumentPosition
    {
        public DocumentPosition(RadDocument document)
        {
            this.Document = document;
        }

        public DocumentPosition(DocumentPosition position)
        {
            this.Document = position.Document;
            this.Offset = position.Offset;
        }

        public RadDocument Document { get; }

        public int Offset { get; internal set; }

        public void MoveToPosition(DocumentPosition position) => this.Offset = position.Offset;

        public void MoveToFirstPositionInDocument() => this.Offset = 0;

        public bool MoveToNext()
        {
            if (this.Offset >= this.Document.Text.Length)
            {
                return false;
            }
            this.Offset++;
            return true;
        }

        public bool MoveToPrevious()
        {
            if (this.Offset <= 0)
            {
                return false;
            }
            this.Offset--;
            return true;
        }

        public static bool operator >(DocumentPosition a, DocumentPosition b) => a.Offset > b.Offset;

        public static bool operator <(DocumentPosition a, DocumentPosition b) => a.Offset < b.Offset;

        public static bool operator >=(DocumentPosition a, DocumentPosition b) => a.Offset >= b.Offset;

        public static bool operator <=(DocumentPosition a, DocumentPosition b) => a.Offset <= b.Offset;

        public void MoveToLastPositionInDocument() => this.Offset = this.Document.Text.Length;

        private int CurrentSpanIndex(List<(Span Span, int Start)> map)
        {
            for (int i = 0; i < map.Count; i++)
            {
                if (this.Offset >= map[i].Start && this.Offset <= map[i].Start + map[i].Span.Text.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        public SpanLayoutBox GetCurrentSpanBox()
        {
            var map = this.Document.SpanMap();
            int i = this.CurrentSpanIndex(map);
            // The box is built fresh from the span with no layout, so its ControlBoundingRectangle
            // stays all zero and its Parent null, unlike Telerik, where span boxes come from the
            // laid-out document and carry their place on screen.
            return i < 0 ? null : new SpanLayoutBox(map[i].Span);
        }

        public int GetIndexInCurrentSpanBox()
        {
            var map = this.Document.SpanMap();
            int i = this.CurrentSpanIndex(map);
            return i < 0 ? 0 : this.Offset - map[i].Start;
        }

        public bool MoveToNextSpanBox()
        {
            var map = this.Document.SpanMap();
            int i = this.CurrentSpanIndex(map);
            if (i < 0 || i + 1 >= map.Count)
            {
                return false;
            }
            this.Offset = map[i + 1].Start;
            return true;
        }

        public bool MoveToPreviousSpanBox()
        {
            var map = this.Document.SpanMap();
            int i = this.CurrentSpanIndex(map);
            if (i <= 0)
            {
                return false;
            }
            this.Offset = map[i - 1].Start;
            return true;
        }
    }
}

namespace Telerik.Windows.Documents.Selection
{
    using Telerik.Windows.Documents.Model;

    public class SelectionRange
    {
        public SelectionRange(DocumentPosition start, DocumentPosition end)
        {
            this.StartPosition = start;
            this.EndPosition = end;
        }

        public DocumentPosition StartPosition { get; }

        public DocumentPosition EndPosition { get; }
    }

    /// <summary>The ranges of a selection, in the order they were made.</summary>
    public class SelectionRangeCollection : List<SelectionRange>
    {
        public SelectionRange First => this.Count > 0 ? this[0] : null;

        public SelectionRange Last => this.Count > 0 ? this[this.Count - 1] : null;
    }

    public class DocumentSelection
    {
        private readonly RadDocument _document;

        public DocumentSelection(RadDocument document)
        {
            _document = document;
        }

        public SelectionRangeCollection Ranges { get; } = new SelectionRangeCollection();

        public bool IsEmpty => this.Ranges.All(r => r.EndPosition.Offset <= r.StartPosition.Offset);

        public void Clear() => this.Ranges.Clear();

        public void SelectAll()
        {
            this.Ranges.Clear();
            var end = new DocumentPosition(_document);
            end.MoveToLastPositionInDocument();
            this.Ranges.Add(new SelectionRange(new DocumentPosition(_document), end));
        }

        public void AddSelectionStart(DocumentPosition position) => this.Ranges.Add(new SelectionRange(new DocumentPosition(position), new DocumentPosition(position)));

        public void AddSelectionEnd(DocumentPosition position)
        {
            var last = this.Ranges.LastOrDefault();
            if (last != null)
            {
                last.EndPosition.MoveToPosition(position);
            }
        }

        public string GetSelectedText()
        {
            var text = _document.Text;
            return string.Join("\n", this.Ranges.Select(r => text.Substring(Math.Min(r.StartPosition.Offset, text.Length), Math.Max(0, Math.Min(r.EndPosition.Offset, text.Length) - Math.Min(r.StartPosition.Offset, text.Length)))));
        }
    }
}

namespace Telerik.Windows.Documents.TextSearch
{
    using Telerik.Windows.Documents.Model;

    public class TextRange
    {
        public TextRange(DocumentPosition start, DocumentPosition end)
        {
            this.StartPosition = start;
            this.EndPosition = end;
        }

        public DocumentPosition StartPosition { get; }

        public DocumentPosition EndPosition { get; }

        public void SetSelection(RadDocument document)
        {
            document.Selection.Clear();
            document.Selection.AddSelectionStart(this.StartPosition);
            document.Selection.AddSelectionEnd(this.EndPosition);
        }
    }

    /// <summary>Finds text in a document; the search text is a regular expression.</summary>
    public class DocumentTextSearch
    {
        private readonly RadDocument _document;

        public DocumentTextSearch(RadDocument document)
        {
            _document = document;
        }

        public TextRange Find(string text, DocumentPosition start)
        {
            var match = new Regex(text).Match(_document.Text, Math.Min(start.Offset, _document.Text.Length));
            return match.Success ? this.Range(match) : null;
        }

        public IEnumerable<TextRange> FindAll(string text, DocumentPosition start, DocumentPosition end)
        {
            var all = _document.Text;
            int to = Math.Min(end.Offset, all.Length);
            return new Regex(text).Matches(all.Substring(0, to), Math.Min(start.Offset, to)).Cast<Match>().Select(this.Range).ToList();
        }

        private TextRange Range(Match match) => new TextRange(
            new DocumentPosition(_document) { Offset = match.Index },
            new DocumentPosition(_document) { Offset = match.Index + match.Length });
    }
}

namespace Telerik.Windows.Documents.Layout
{
    using Telerik.Windows.Documents.Model;

    public struct RectangleF
    {
        public RectangleF(float x, float y, float width, float height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public float Left => this.X;

        public float Top => this.Y;

        public float Right => this.X + this.Width;

        public float Bottom => this.Y + this.Height;
    }

    public abstract class LayoutBox
    {
        public LayoutBox Parent { get; set; }

        public DocumentElement AssociatedDocumentElement { get; set; }

        public RectangleF ControlBoundingRectangle { get; set; }
    }

    public class SpanLayoutBox : LayoutBox
    {
        public SpanLayoutBox(Span span)
        {
            this.AssociatedDocumentElement = span;
        }

        public string Text => (this.AssociatedDocumentElement as Span)?.Text;
    }

    public class TableCellLayoutBox : LayoutBox
    {
    }
}

namespace Telerik.Windows.Documents.UI.Layers
{
    using Telerik.Windows.Documents.Layout;

    public interface IUILayer
    {
        string Name { get; }
    }

    public static class DefaultUILayers
    {
        public const string BordersDecoration = "BordersDecoration";
    }

    /// <summary>What the layers update for: the layout boxes in view (none: the stand-in lays nothing out).</summary>
    public class UILayerUpdateContext
    {
        private readonly List<LayoutBox> _boxes = new List<LayoutBox>();

        public IEnumerable<T> GetVisibleLayoutBoxes<T>() where T : LayoutBox => _boxes.OfType<T>();
    }

    /// <summary>A layer that draws decorations on a canvas over the document.</summary>
    public abstract class DecorationUILayerBase : IUILayer
    {
        public Canvas Container { get; } = new Canvas();

        public abstract string Name { get; }

        public void UpdateUIViewPort(UILayerUpdateContext context)
        {
            this.Container.Children.Clear();
            this.UpdateUIViewPortOverride(context);
        }

        public virtual void UpdateUIViewPortOverride(UILayerUpdateContext context)
        {
        }

        protected void AddDecorationElement(UIElement element) => this.Container.Children.Add(element);
    }

    public class UILayerCollection : Collection<IUILayer>
    {
        public void AddAfter(string layerName, IUILayer layer)
        {
            int index = this.Select((l, i) => (l, i)).FirstOrDefault(p => p.l.Name == layerName).i;
            this.Insert(this.Any(l => l.Name == layerName) ? index + 1 : this.Count, layer);
        }
    }

    public interface IUILayerContainer
    {
        UILayerCollection UILayers { get; }
    }
}

namespace Telerik.Windows.Documents.UI
{
    using Telerik.Windows.Documents.UI.Layers;

    public class UILayersBuilder
    {
        public void BuildUILayers(IUILayerContainer container) => this.BuildUILayersOverride(container);

        /// <summary>
        /// The base adds no layers, unlike Telerik's builder, which supplies the default layers. So
        /// AddAfter with one of their names, such as BordersDecoration, finds no match and appends
        /// the layer at the end.
        /// </summary>
        protected virtual void BuildUILayersOverride(IUILayerContainer uiLayerContainer)
        {
        }
    }

    public interface ICaretFactory
    {
    }

    /// <summary>The part of the rich text box that shows the document: maps view points to positions.</summary>
    public class DocumentPresenter
    {
        private readonly Telerik.Windows.Controls.RadRichTextBox _owner;

        internal DocumentPresenter(Telerik.Windows.Controls.RadRichTextBox owner)
        {
            _owner = owner;
        }

        public bool IsCaretVisible { get; private set; } = true;

        public DocumentPosition DropMarkerPosition { get; private set; }

        /// <summary>The stand-in lays nothing out, so every point maps to the caret's place.</summary>
        public DocumentPosition GetDocumentPositionFromViewPoint(Point point) => new DocumentPosition(_owner.Document.CaretPosition);

        /// <summary>
        /// These calls only set IsCaretVisible and DropMarkerPosition; nothing is drawn, whereas
        /// Telerik's presenter shows the caret and drop marker on screen.
        /// </summary>
        public void ShowDropMarker(DocumentPosition position) => this.DropMarkerPosition = position;

        public void HideDropMarker() => this.DropMarkerPosition = null;

        public void ShowCaret() => this.IsCaretVisible = true;

        public void HideCaret() => this.IsCaretVisible = false;
    }
}

namespace Telerik.Windows.Documents.RichTextBoxCommands
{
    using Telerik.Windows.Controls;

    public abstract class RichTextBoxCommandBase : ICommand
    {
        protected RichTextBoxCommandBase(RadRichTextBox owner)
        {
            this.Owner = owner;
        }

        protected RadRichTextBox Owner { get; }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            var args = new CommandExecutingEventArgs(this, parameter);
            this.Owner.OnCommandExecuting(args);
            if (!args.Cancel)
            {
                this.ExecuteOverride(parameter);
            }
        }

        protected abstract void ExecuteOverride(object parameter);
    }

    public class PasteCommand : RichTextBoxCommandBase
    {
        public PasteCommand(RadRichTextBox owner) : base(owner)
        {
        }

        protected override void ExecuteOverride(object parameter)
        {
            var fragment = Telerik.Windows.Documents.Base.ClipboardEx.GetDocument();
            if (fragment != null)
            {
                this.Owner.InsertFragment(fragment);
            }
        }
    }

    public class SelectAllCommand : RichTextBoxCommandBase
    {
        public SelectAllCommand(RadRichTextBox owner) : base(owner)
        {
        }

        protected override void ExecuteOverride(object parameter) => this.Owner.Document.Selection.SelectAll();
    }

    public class CommandExecutingEventArgs : EventArgs
    {
        public CommandExecutingEventArgs(ICommand command, object commandParameter)
        {
            this.Command = command;
            this.CommandParameter = commandParameter;
        }

        public ICommand Command { get; }

        public object CommandParameter { get; }

        public bool Cancel { get; set; }
    }

    public class RichTextBoxCommands
    {
        internal RichTextBoxCommands(RadRichTextBox owner)
        {
            this.PasteCommand = new PasteCommand(owner);
            this.SelectAllCommand = new SelectAllCommand(owner);
        }

        public PasteCommand PasteCommand { get; }

        public SelectAllCommand SelectAllCommand { get; }
    }
}

namespace Telerik.Windows.Documents.Base
{
    using Telerik.Windows.Documents.Model;

    public static class ClipboardEx
    {
        /// <summary>The clipboard's text as a document fragment, or null when it holds no text.</summary>
        public static DocumentFragment GetDocument()
        {
            // Only plain text is read, so formatting and links on the clipboard are dropped, where
            // Telerik's ClipboardEx also reads richer clipboard formats.
            if (!Clipboard.ContainsText())
            {
                return null;
            }
            var document = new RadDocument();
            document.InsertAt(0, Clipboard.GetText());
            return new DocumentFragment(document);
        }
    }
}

namespace Telerik.Windows.Documents.FormatProviders.Html
{
    using Telerik.Windows.Controls;
    using Telerik.Windows.Documents.Model;

    /// <summary>Writes a document as HTML paragraphs (links as anchors) and reads such HTML back.</summary>
    public class HtmlFormatProvider
    {
        /// <summary>
        /// Only paragraphs, span text and links are written. Colours, font family and size, tables
        /// and images are left out, unlike Telerik's exporter, which writes formatting too.
        /// </summary>
        public string Export(RadDocument document)
        {
            var html = new StringBuilder();
            foreach (var paragraph in document.EnumerateChildrenOfType<Paragraph>())
            {
                html.Append("<p>");
                foreach (var span in paragraph.Inlines.OfType<Span>())
                {
                    var text = WebUtility.HtmlEncode(span.Text);
                    html.Append(span.HyperlinkInfo == null
                        ? text
                        : $"<a href=\"{WebUtility.HtmlEncode(span.HyperlinkInfo.NavigateUri)}\"{(span.HyperlinkInfo.Target == HyperlinkTargets.Blank ? " target=\"_blank\"" : "")}>{text}</a>");
                }
                html.Append("</p>");
            }
            return html.ToString();
        }

        /// <summary>
        /// Only paragraph ends, line breaks and anchors with a double-quoted href are recognised;
        /// each &lt;br&gt; also starts a new paragraph. All other tags are stripped and their
        /// formatting lost, while Telerik's importer keeps styles, tables and images.
        /// </summary>
        public RadDocument Import(string html)
        {
            var document = new RadDocument();
            var paragraphs = Regex.Split(html ?? string.Empty, @"</p\s*>|<br\s*/?>", RegexOptions.IgnoreCase);
            int offset = 0;
            bool first = true;
            foreach (var part in paragraphs)
            {
                if (!first)
                {
                    offset = document.InsertAt(offset, "\n");
                }
                first = false;
                int last = 0;
                foreach (Match link in Regex.Matches(part, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    offset = document.InsertAt(offset, PlainText(part.Substring(last, link.Index - last)));
                    var target = link.Value.Contains("_blank") ? HyperlinkTargets.Blank : HyperlinkTargets.Self;
                    offset = document.InsertAt(offset, PlainText(link.Groups[2].Value), new HyperlinkInfo { NavigateUri = WebUtility.HtmlDecode(link.Groups[1].Value), Target = target });
                    last = link.Index + link.Length;
                }
                offset = document.InsertAt(offset, PlainText(part.Substring(last)));
            }
            return document;
        }

        private static string PlainText(string html) => WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));
    }

    /// <summary>Keeps Html and the rich text box's document in step, both ways.</summary>
    public class HtmlDataProvider : FrameworkElement
    {
        public static readonly DependencyProperty HtmlProperty = DependencyProperty.Register(
            nameof(Html), typeof(string), typeof(HtmlDataProvider),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnHtmlChanged));

        public static readonly DependencyProperty RichTextBoxProperty = DependencyProperty.Register(
            nameof(RichTextBox), typeof(RadRichTextBox), typeof(HtmlDataProvider), new PropertyMetadata(null, OnRichTextBoxChanged));

        private readonly HtmlFormatProvider _provider = new HtmlFormatProvider();
        private bool _updating;

        public string Html
        {
            get => (string)GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }

        public RadRichTextBox RichTextBox
        {
            get => (RadRichTextBox)GetValue(RichTextBoxProperty);
            set => SetValue(RichTextBoxProperty, value);
        }

        private static void OnHtmlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var provider = (HtmlDataProvider)d;
            if (provider._updating || provider.RichTextBox == null)
            {
                return;
            }
            provider._updating = true;
            provider.RichTextBox.Document = provider._provider.Import((string)e.NewValue);
            provider._updating = false;
        }

        private static void OnRichTextBoxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var provider = (HtmlDataProvider)d;
            if (e.OldValue is RadRichTextBox oldBox)
            {
                oldBox.DocumentContentChanged -= provider.OnDocumentContentChanged;
            }
            if (e.NewValue is RadRichTextBox newBox)
            {
                newBox.DocumentContentChanged += provider.OnDocumentContentChanged;
                if (provider.Html != null)
                {
                    provider._updating = true;
                    newBox.Document = provider._provider.Import(provider.Html);
                    provider._updating = false;
                }
            }
        }

        private void OnDocumentContentChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            _updating = true;
            this.SetCurrentValue(HtmlProperty, _provider.Export(this.RichTextBox.Document));
            _updating = false;
        }
    }
}

// Stand-in for Telerik's WPF controls: the rich text box, its context menu and colour picker. See Documents.cs:
// the box holds a plain document model and edits it at the caret; it does not lay the document out on screen.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Documents;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.RichTextBoxCommands;
using Telerik.Windows.Documents.UI;

namespace Telerik.Windows.Controls
{
    public class ImageSelectionAdornerSettings
    {
        public bool CanDrag { get; set; } = true;

        public bool CanResize { get; set; } = true;

        public bool CanRotate { get; set; } = true;
    }

    public class HyperlinkClickedEventArgs : EventArgs
    {
        public HyperlinkClickedEventArgs(HyperlinkInfo hyperlinkInfo)
        {
            this.URL = hyperlinkInfo?.NavigateUri;
            this.HyperlinkTarget = hyperlinkInfo?.Target ?? HyperlinkTargets.Self;
        }

        public string URL { get; }

        public HyperlinkTargets HyperlinkTarget { get; }

        public bool Handled { get; set; }
    }

    public class RadRichTextBox : Control
    {
        private RadDocument _document;

        public RadRichTextBox()
        {
            this.Commands = new RichTextBoxCommands(this);
            this.ActiveEditorPresenter = new DocumentPresenter(this);
            this.RegisteredApplicationCommands = new Collection<ICommand>
            {
                ApplicationCommands.Copy, ApplicationCommands.Cut, ApplicationCommands.Paste, ApplicationCommands.SelectAll,
                ApplicationCommands.New, ApplicationCommands.Open, ApplicationCommands.Save, ApplicationCommands.SaveAs
            };
            this.Document = new RadDocument();
        }

        public RadDocument Document
        {
            get => _document;
            set
            {
                if (_document != null)
                {
                    _document.DocumentContentChanged -= this.OnDocumentContentChanged;
                }
                _document = value ?? new RadDocument();
                _document.DocumentContentChanged += this.OnDocumentContentChanged;
                this.OnDocumentContentChanged(_document, EventArgs.Empty);
            }
        }

        public RichTextBoxCommands Commands { get; }

        public Collection<ICommand> RegisteredApplicationCommands { get; }

        /// <summary>
        /// These settings are only stored, since this stub puts no images or adorners on screen;
        /// Telerik's box uses them to allow dragging, resizing and rotating an image.
        /// </summary>
        public ImageSelectionAdornerSettings ImageSelectionAdornerSettings { get; } = new ImageSelectionAdornerSettings();

        /// <summary>
        /// CaretFactory, DocumentInheritsDefaultStyleSettings and IsSpellCheckingEnabled are only
        /// stored in this stub, whereas Telerik's box uses them for its caret, default styles and
        /// spell checking.
        /// </summary>
        public ICaretFactory CaretFactory { get; set; }

        public DocumentPresenter ActiveEditorPresenter { get; }

        public bool DocumentInheritsDefaultStyleSettings { get; set; }

        public bool IsSpellCheckingEnabled { get; set; }

        public event EventHandler<CommandExecutingEventArgs> CommandExecuting;

        public event EventHandler DocumentContentChanged;

        public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;

        internal void OnCommandExecuting(CommandExecutingEventArgs e) => this.CommandExecuting?.Invoke(this, e);

        protected void OnHyperlinkClicked(HyperlinkClickedEventArgs e) => this.HyperlinkClicked?.Invoke(this, e);

        private void OnDocumentContentChanged(object sender, EventArgs e) => this.DocumentContentChanged?.Invoke(this, e);

        /// <summary>Removes the selection (if any) and puts the caret where it began.</summary>
        private int TakeSelection()
        {
            var selection = this.Document.Selection;
            int caret = this.Document.CaretPosition.Offset;
            if (!selection.IsEmpty)
            {
                foreach (var range in selection.Ranges.OrderByDescending(r => r.StartPosition.Offset).ToList())
                {
                    this.Document.DeleteRange(range.StartPosition.Offset, range.EndPosition.Offset);
                    caret = range.StartPosition.Offset;
                }
                selection.Clear();
            }
            return caret;
        }

        public void Insert(string text) => this.InsertAtCaret(text, null);

        public void InsertHyperlink(HyperlinkInfo hyperlinkInfo, string text) => this.InsertAtCaret(text, hyperlinkInfo);

        /// <summary>
        /// Only the fragment's plain text is inserted here, so its formatting is lost, whereas
        /// Telerik's InsertFragment keeps it.
        /// </summary>
        public void InsertFragment(DocumentFragment fragment) => this.InsertAtCaret(fragment.Text, null);

        private void InsertAtCaret(string text, HyperlinkInfo link)
        {
            int caret = this.TakeSelection();
            this.Document.CaretPosition.Offset = this.Document.InsertAt(caret, text, link);
        }

        /// <summary>Deletes the selection, or else the character before (deletePrevious) or after the caret.</summary>
        public void Delete(bool deletePrevious)
        {
            if (!this.Document.Selection.IsEmpty)
            {
                this.Document.CaretPosition.Offset = this.TakeSelection();
                return;
            }
            int caret = this.Document.CaretPosition.Offset;
            if (deletePrevious && caret > 0)
            {
                this.Document.DeleteRange(caret - 1, caret);
                this.Document.CaretPosition.Offset = caret - 1;
            }
            else if (!deletePrevious && caret < this.Document.Text.Length)
            {
                this.Document.DeleteRange(caret, caret + 1);
            }
        }
    }

    /// <summary>Edits a document at its caret (the box's editing calls, for a document without a box).</summary>
    public class RadDocumentEditor
    {
        private readonly RadDocument _document;

        public RadDocumentEditor(RadDocument document)
        {
            _document = document;
        }

        public void MoveSelection(DocumentPosition position, bool clearSelection)
        {
            _document.CaretPosition.MoveToPosition(position);
            if (clearSelection)
            {
                _document.Selection.Clear();
            }
        }

        public void Insert(string text)
        {
            int caret = _document.CaretPosition.Offset;
            if (!_document.Selection.IsEmpty)
            {
                var range = _document.Selection.Ranges.First;
                caret = range.StartPosition.Offset;
                _document.DeleteRange(caret, range.EndPosition.Offset);
                _document.Selection.Clear();
            }
            _document.CaretPosition.Offset = _document.InsertAt(caret, text);
        }
    }
}

namespace Telerik.Windows.Controls.RichTextBoxUI.Menus
{
    using Telerik.Windows.Documents.Selection;

    public class ContextMenuGroup : List<RadMenuItem>
    {
    }

    /// <summary>Builds the groups of the rich text box's context menu; a null group is left out.</summary>
    public class ContextMenuContentBuilder
    {
        public ContextMenuContentBuilder()
        {
        }

        public ContextMenuContentBuilder(RadRichTextBox radRichTextBox)
        {
            this.RadRichTextBox = radRichTextBox;
        }

        public RadRichTextBox RadRichTextBox { get; set; }

        public virtual IEnumerable<RadMenuItem> Construct()
        {
            var hyperlink = this.RadRichTextBox.Document.CaretPosition.GetCurrentSpanBox()?.AssociatedDocumentElement is Telerik.Windows.Documents.Model.Span span && span.HyperlinkInfo != null;
            var groups = new[] { this.CreateTextEditCommands(), this.CreateHyperlinkCommands(hyperlink), this.CreateImageCommands(), this.CreateTrackChangesCommands() };
            bool first = true;
            foreach (var group in groups.Where(g => g != null && g.Count > 0))
            {
                if (!first)
                {
                    yield return new RadMenuSeparatorItem();
                }
                first = false;
                foreach (var item in group)
                {
                    yield return item;
                }
            }
        }

        protected virtual ContextMenuGroup CreateTextEditCommands()
        {
            var copy = new RadMenuItem { Header = "Copy" };
            copy.Click += (s, e) => Clipboard.SetText(this.RadRichTextBox.Document.Selection.GetSelectedText());
            var cut = new RadMenuItem { Header = "Cut" };
            cut.Click += (s, e) =>
            {
                Clipboard.SetText(this.RadRichTextBox.Document.Selection.GetSelectedText());
                this.RadRichTextBox.Delete(false);
            };
            return new ContextMenuGroup
            {
                cut,
                copy,
                new RadMenuItem { Header = "Paste", Command = this.RadRichTextBox.Commands.PasteCommand }
            };
        }

        /// <summary>
        /// The hyperlink, image and track-changes groups are always null in this stub, so its menu
        /// offers only cut, copy and paste, whereas Telerik's builder fills these groups.
        /// </summary>
        protected virtual ContextMenuGroup CreateHyperlinkCommands(bool forExistingHyperlink) => null;

        protected virtual ContextMenuGroup CreateImageCommands() => null;

        protected virtual ContextMenuGroup CreateTrackChangesCommands() => null;
    }
}

namespace Telerik.Windows.Controls.RichTextBoxUI
{
    using Telerik.Windows.Controls.RichTextBoxUI.Menus;

    /// <summary>The rich text box's context menu: its items come from the content builder each time it opens.</summary>
    public class ContextMenu : System.Windows.Controls.ContextMenu
    {
        public ContextMenuContentBuilder ContentBuilder { get; set; }

        protected override void OnOpened(RoutedEventArgs e)
        {
            this.Items.Clear();
            if (this.ContentBuilder != null)
            {
                foreach (var item in this.ContentBuilder.Construct())
                {
                    this.Items.Add(item);
                }
            }
            base.OnOpened(e);
        }
    }
}

namespace Telerik.Windows.Controls.RichTextBoxUI.ColorPickers
{
    /// <summary>A colour picker: a drop-down of colours, plus any additional content (such as a "more colours" button).</summary>
    public class HighlightColorPicker : Control
    {
        /// <summary>
        /// This stub has no template, so no drop-down or palette is drawn and SelectedColor changes
        /// only through code or a binding, unlike Telerik's picker, which lets the user choose from
        /// a palette.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            nameof(SelectedColor), typeof(Color), typeof(HighlightColorPicker), new FrameworkPropertyMetadata(Colors.Transparent, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
            nameof(IsDropDownOpen), typeof(bool), typeof(HighlightColorPicker), new PropertyMetadata(false));

        public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register(
            nameof(AdditionalContent), typeof(object), typeof(HighlightColorPicker), new PropertyMetadata(null));

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }

        public object AdditionalContent
        {
            get => GetValue(AdditionalContentProperty);
            set => SetValue(AdditionalContentProperty, value);
        }
    }
}

/*
 * A WPF content control that serves as the base for offer template designers. It holds the edited
 * offer template, relays the template's property changes to overridable hooks, and supplies
 * drag-over, drop, copy and paste handlers that derived designers attach to text boxes and
 * RichTextEditor controls. A drag resolves the target template, binding path and layout cell from
 * the source control's Text binding, and checks the storage item against the rules for that kind
 * of content. A drop then loads the item through PageHost.CurrentSession, embeds it into the
 * matching email or SMS content, and inserts the returned text at the mouse position. The
 * _areBaseEventsRegistered flag is shared by the OfferTemplate change callback and the
 * Loaded/Unloaded handlers, so the template is subscribed at most once. PageHost must be set
 * before a drop reaches ProcessDroppedFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.OfferDesigner
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Besides the designer and plugin interfaces, it implements INotifyPropertyChanged for its
    /// plain CLR properties such as PageHost. The plugin members return blank or empty values or
    /// throw not-supported exceptions until a derived designer overrides them.
    /// </summary>
    public class OfferDesignerBase : ContentControl, IOfferTemplateDesigner, PelneRex.Shared.Plugins.IUserInterfacePlugin, INotifyPropertyChanged
    {
        #region Public Constructor

        /// <summary>
        /// Hooks Loaded and Unloaded so the subscription to the template's PropertyChanged follows
        /// the control in and out of the visual tree. ParentPageParameters starts as an empty
        /// dictionary, so callers can add entries without a null check.
        /// </summary>
        public OfferDesignerBase()
            : base()
        {
            _droppableFiles = new List<string>()
            {
                "Attribute",
                "Asset",
                "Smart Asset",
                "Landing Page"
            };

            this.Loaded += new RoutedEventHandler(OfferDesignerBase_Loaded);
            this.Unloaded += new RoutedEventHandler(OfferDesignerBase_Unloaded);

            // SetCurrentValue changes the effective value without replacing its value source, so a
            // style setter or binding on TitleMargin still takes effect.
            this.SetCurrentValue(OfferDesignerBase.TitleMarginProperty, new Thickness(0, 0, 0, 0));
            this.ParentPageParameters = new Dictionary<string, object>();
        }

        #endregion

        #region Public Dependency Properties

        /// <summary>
        /// Registered without metadata, so its default is a Thickness of all zeros, the same value
        /// the constructor sets.
        /// </summary>
        public static readonly DependencyProperty TitleMarginProperty =
            DependencyProperty.Register("TitleMargin", typeof(Thickness), typeof(OfferDesignerBase));
        public Thickness TitleMargin
        {
            get
            {
                return (Thickness)GetValue(OfferDesignerBase.TitleMarginProperty);
            }
            set
            {
                SetValue(OfferDesignerBase.TitleMarginProperty, value);
            }
        }

        /// <summary>
        /// Holds any object, null by default, with no change callback; no member of this class
        /// reads it.
        /// </summary>
        public static readonly DependencyProperty TitleExtraContentProperty =
            DependencyProperty.Register("TitleExtraContent", typeof(Object), typeof(OfferDesignerBase));
        public Object TitleExtraContent
        {
            get
            {
                return (Object)GetValue(OfferDesignerBase.TitleExtraContentProperty);
            }
            set
            {
                SetValue(OfferDesignerBase.TitleExtraContentProperty, value);
            }
        }

        /// <summary>
        /// Defaults to false; no member of this class reads or enforces it.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(OfferDesignerBase), new PropertyMetadata(false));
        public bool IsReadOnly
        {
            get
            {
                return (bool)GetValue(OfferDesignerBase.IsReadOnlyProperty);
            }
            set
            {
                SetValue(OfferDesignerBase.IsReadOnlyProperty, value);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Not read or written anywhere in this class, and separate from _areBaseEventsRegistered,
        /// which only the base uses.
        /// </summary>
        protected bool AreEventsRegistered;
        /// <summary>
        /// True while OfferTemplate_PropertyChanged is attached to the current template. The
        /// OfferTemplate change callback and the Loaded/Unloaded handlers set and test it, so a
        /// reload does not attach the handler twice.
        /// </summary>
        private bool _areBaseEventsRegistered;
        private IClientPageHost _pageHost;

        /// <summary>
        /// Assigning the same reference is ignored. Otherwise OnPageHostChanged runs before
        /// PropertyChanged is raised, so a derived designer can react to the new host before any
        /// binding sees it.
        /// </summary>
        public IClientPageHost PageHost
        {
            get
            {
                return _pageHost;
            }
            set
            {
                if (_pageHost == value)
                {
                    return;
                }

                _pageHost = value;

                this.OnPageHostChanged();
                this.RaisePropertyChanged("PageHost");
            }
        }

        /// <summary>
        /// Defaults to the shared "General" category text; derived designers may override it.
        /// </summary>
        public virtual String Category
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.General;
            }
        }

        /// <summary>
        /// Empty hook called from the PageHost setter after the new host is stored.
        /// </summary>
        protected virtual void OnPageHostChanged()
        { }

        /// <summary>
        /// Empty hook for derived designers; the base does nothing when the associated offer is
        /// saved.
        /// </summary>
        public virtual void OnAssociatedOfferSaved()
        { }

        /// <summary>
        /// Empty hook that receives a parameter dictionary; the base ignores it.
        /// </summary>
        public virtual void OnBroadcastParamaters(Dictionary<String, Object> parameters)
        { }

        private readonly List<string> _droppableFiles;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Declared with a null default and the static OnOfferTemplateChanged callback, so each
        /// assignment through the property system, including a binding, rewires the PropertyChanged
        /// subscription.
        /// </summary>
        public static readonly DependencyProperty OfferTemplateProperty =
            DependencyProperty.Register("OfferTemplate", typeof(Resonance.Process.Interactions.Offers.IOfferTemplate), typeof(OfferDesignerBase), new UIPropertyMetadata(null, OnOfferTemplateChanged));
        /// <summary>
        /// Detaches the handler from the old template and attaches it to the new one, then calls
        /// the virtual hook. The hook receives the old template, or null if there was none, and can
        /// read the new one from OfferTemplate. Any exception is reported through HandleUIException
        /// instead of propagating into the property system.
        /// </summary>
        private static void OnOfferTemplateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var designer = sender as OfferDesignerBase;
                if (designer != null)
                {
                    if (e.OldValue is Resonance.Process.Interactions.Offers.IOfferTemplate)
                    {
                        (e.OldValue as Resonance.Process.Interactions.Offers.IOfferTemplate).PropertyChanged -= new PropertyChangedEventHandler(designer.OfferTemplate_PropertyChanged);
                        // The flag is cleared here and set again below only when the new value is
                        // a template, so clearing OfferTemplate to null leaves it false.
                        designer._areBaseEventsRegistered = false;
                    }

                    if (e.NewValue is Resonance.Process.Interactions.Offers.IOfferTemplate)
                    {
                        (e.NewValue as Resonance.Process.Interactions.Offers.IOfferTemplate).PropertyChanged += new PropertyChangedEventHandler(designer.OfferTemplate_PropertyChanged);
                        designer._areBaseEventsRegistered = true;
                    }

                    // The hook runs only after the subscription has moved, so a derived override
                    // already gets change notifications from the new template.
                    if (e.OldValue is Resonance.Process.Interactions.Offers.IOfferTemplate)
                    {
                        designer.OnOfferTemplateChanged(e.OldValue as Resonance.Process.Interactions.Offers.IOfferTemplate);
                    }
                    else
                    {
                        designer.OnOfferTemplateChanged(null);
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Passes only the property name to the overridable hook; the sender is not forwarded, and
        /// exceptions from overrides are reported rather than rethrown.
        /// </summary>
        private void OfferTemplate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                OnOfferTemplatePropertyChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Set to an empty dictionary in the constructor; this class itself never reads it.
        /// </summary>
        public Dictionary<String, Object> ParentPageParameters
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Overrides the default style key so the theme style keyed by OfferDesignerBase is
        /// applied. Derived types keep this key unless they override it themselves.
        /// </summary>
        static OfferDesignerBase()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(OfferDesignerBase), new FrameworkPropertyMetadata(typeof(OfferDesignerBase)));
        }

        /// <summary>
        /// Empty in the base; derived designers override it to prepare for a given template.
        /// </summary>
        public virtual void Initialise(Resonance.Process.Interactions.Offers.IOfferTemplate offerTemplate)
        { }

        /// <summary>
        /// Empty hook for derived designers when the designer closes.
        /// </summary>
        public virtual void OnDesignerClosed()
        { }

        /// <summary>
        /// When a derived class returns true, items with SubTypeName "Image" pass both the final
        /// branch of CheckFileIsValid and the type gate in ProcessDroppedFile.
        /// </summary>
        public virtual bool AllowImageAssetSupport { get { return false; } }

        /// <summary>
        /// Overridable hook called from the static change callback with the previous template or
        /// null.
        /// </summary>
        protected virtual void OnOfferTemplateChanged(Resonance.Process.Interactions.Offers.IOfferTemplate oldValue)
        { }

        /// <summary>
        /// Overridable hook called with the name of each property that changes on the subscribed
        /// template.
        /// </summary>
        protected virtual void OnOfferTemplatePropertyChanged(string propertyName)
        { }

        #endregion

        /// <summary>
        /// Acts only when a template is set and the source is a TextBox or RichTextEditor. It
        /// accepts a single storage item, or a list of which at least one item is valid, and then
        /// marks the drag as Copy and handled. Otherwise the event is left untouched. Image
        /// subtypes are not accepted here, because IsValidForDrop checks type names only.
        /// </summary>
        protected void OnContentTextBoxDragEnter(object sender, DragEventArgs e)
        {
            if (this.OfferTemplate != null)
            {
                if (e.Source is TextBox || e.Source is Controls.RichTextEditor)
                {
                    if (e.Data.GetDataPresent(typeof(PelneRex.Shared.Storage.FileStorageItem)))
                    {
                        PelneRex.Shared.Storage.FileStorageItem file = (PelneRex.Shared.Storage.FileStorageItem)e.Data.GetData(typeof(PelneRex.Shared.Storage.FileStorageItem));
                        if (this.IsValidForDrop(file))
                        {
                            e.Effects = DragDropEffects.Copy;
                            e.Handled = true;
                        }
                    }
                    else if (e.Data.GetDataPresent(typeof(List<PelneRex.Shared.Storage.FileStorageItem>)))
                    {
                        // The list is read back under the List<FileStorageItem> format that the
                        // data object was asked about just above.
                        List<PelneRex.Shared.Storage.IStorageItem> files = (List<PelneRex.Shared.Storage.IStorageItem>)e.Data.GetData(typeof(List<PelneRex.Shared.Storage.FileStorageItem>));
                        if (files.Any(fil => this.IsValidForDrop(fil)))
                        {
                            e.Effects = DragDropEffects.Copy;
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the dragged item may be dropped on the control under the mouse, and
        /// moves the caret there so the insertion point is visible. By default only asset content
        /// is allowed. Email HTML content, or a ContentLayoutEditor cell, widens this to all
        /// content, and an email subject narrows it to text and dynamic content.
        /// allowWebFormContent is never set true here, so the Web Form branch of CheckFileIsValid
        /// is not reached from this method.
        /// </summary>
        protected void OnContentTextBoxDragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.OfferTemplate != null)
                {
                    bool allowAllContent = false;
                    bool allowAssetContent = true;
                    bool allowTextAndDynamicContent = false;
                    bool allowWebFormContent = false;

                    string bindingpath = null;
                    Resonance.Process.Interactions.Offers.IOfferTemplate template = null;
                    System.Windows.Controls.Primitives.TextBoxBase textBox = null;
                    Resonance.Process.Interactions.Offers.ContentCell cell = null;

                    // For a plain TextBox, the template and path are taken only when the Text
                    // binding's data item is itself a template and the drag carries storage items;
                    // textBox stays set so the caret logic below can use it.
                    if (e.Source is TextBox)
                    {
                        textBox = e.Source as TextBox;
                        System.Windows.Data.BindingExpression expr = textBox.GetBindingExpression(TextBox.TextProperty);
                        if (expr != null)
                        {
                            if (expr.DataItem is Resonance.Process.Interactions.Offers.IOfferTemplate)
                            {
                                if (e.Data.GetDataPresent(typeof(PelneRex.Shared.Storage.FileStorageItem)) ||
                                    e.Data.GetDataPresent(typeof(List<PelneRex.Shared.Storage.FileStorageItem>)))
                                {
                                    template = expr.DataItem as Resonance.Process.Interactions.Offers.IOfferTemplate;
                                    bindingpath = expr.ParentBinding.Path.Path;
                                }
                            }
                        }
                    }
                    else if (e.Source is Controls.RichTextEditor)
                    {
                        // For a RichTextEditor, the binding's data item may be a template, a
                        // ContentLayoutEditor that supplies both its template and its selected
                        // cell, or another designer whose OfferTemplate is used.
                        var sourceControl = e.Source as Controls.RichTextEditor;
                        if ((e.Data.GetDataPresent(typeof(PelneRex.Shared.Storage.FileStorageItem)) ||
                                    e.Data.GetDataPresent(typeof(List<PelneRex.Shared.Storage.FileStorageItem>))))
                        {
                            System.Windows.Data.BindingExpression expr = sourceControl.GetBindingExpression(Controls.RichTextEditor.TextProperty);
                            if (expr != null)
                            {
                                // The path is recorded even when the data item is none of the
                                // three kinds below; in that case template stays null and the drop
                                // is refused further down.
                                bindingpath = expr.ParentBinding.Path.Path;
                                if (expr.DataItem is Resonance.Process.Interactions.Offers.IOfferTemplate)
                                {
                                    template = expr.DataItem as Resonance.Process.Interactions.Offers.IOfferTemplate;
                                }
                                else if (expr.DataItem is Resonance.ClientFramework.Controls.ContentLayoutEditor)
                                {
                                    var layout = expr.DataItem as Resonance.ClientFramework.Controls.ContentLayoutEditor;
                                    template = layout.OfferTemplate;
                                    cell = layout.SelectedCell;
                                }
                                else if (expr.DataItem is IOfferTemplateDesigner)
                                {
                                    var designer = expr.DataItem as IOfferTemplateDesigner;
                                    template = designer.OfferTemplate;
                                }
                            }
                        }
                    }

                    // Example: an EmailTemplate bound through "HTMLContent.Text" sets
                    // allowAllContent. allowAssetContent also stays true, but CheckFileIsValid
                    // tests the all-content branch first.
                    if (template is Resonance.Process.Interactions.Offers.EmailTemplate)
                    {
                        if ((bindingpath != null && (bindingpath.StartsWith("HTMLContent"))) ||
                            (cell != null))
                            allowAllContent = true;
                    }
                    // Example: a path containing "Subject.Content" turns off assets, so an Asset
                    // with SubTypeName "Text" is still accepted through the text branch, while an
                    // Asset with SubTypeName "Table" is refused.
                    if (template is Resonance.Process.Interactions.Offers.EmailTemplate && bindingpath != null && bindingpath.Contains("Subject.Content"))
                    {
                        allowAssetContent = false;
                        allowTextAndDynamicContent = true;
                    }

                    // Takes either the single dragged item or the first item in the list that
                    // IsValidForDrop accepts.
                    PelneRex.Shared.Storage.FileStorageItem file = null;
                    if (e.Data.GetDataPresent(typeof(PelneRex.Shared.Storage.FileStorageItem)))
                    {
                        file = (PelneRex.Shared.Storage.FileStorageItem)e.Data.GetData(typeof(PelneRex.Shared.Storage.FileStorageItem));

                    }
                    else if (e.Data.GetDataPresent(typeof(List<PelneRex.Shared.Storage.FileStorageItem>)))
                    {
                        List<PelneRex.Shared.Storage.IStorageItem> itms = (List<PelneRex.Shared.Storage.IStorageItem>)e.Data.GetData(typeof(List<PelneRex.Shared.Storage.FileStorageItem>));
                        if (itms != null)
                        {
                            file = itms.FirstOrDefault(fil => this.IsValidForDrop(fil as PelneRex.Shared.Storage.FileStorageItem)) as PelneRex.Shared.Storage.FileStorageItem;
                        }
                    }

                    // IsValidForDrop is tested again because the single-item path above does not
                    // filter by type.
                    if (template != null &&
                        file != null &&
                        this.IsValidForDrop(file))
                    {
                        bool validatFile = CheckFileIsValid(file, allowAllContent, allowAssetContent, allowTextAndDynamicContent, allowWebFormContent);

                        if (validatFile)
                        {
                            if (textBox is TextBox)
                            {
                                TextBox textbox = textBox as TextBox;
                                Point mousePosition = PelneRex.Resonance.ClientFramework.Helpers.MouseLocationHelper.GetMousePosition(textBox);
                                // With snapToText true the index of the nearest character is
                                // returned; with false the result is -1 when the point is not over
                                // a character, which triggers the line-based fallback below.
                                int preCaret = textbox.GetCharacterIndexFromPoint(mousePosition, true);
                                int postCaret = textbox.GetCharacterIndexFromPoint(mousePosition, false);

                                textBox.Focus();
                                // Example: on a line "abc" with the mouse past its end, postCaret
                                // is -1 and preCaret points at 'c', so the caret is placed one
                                // further, after 'c'. On an empty line preCaret is used as it is.
                                if (postCaret > -1)
                                {
                                    textbox.CaretIndex = postCaret;
                                }
                                else
                                {
                                    int lineIndex = textbox.GetLineIndexFromCharacterIndex(preCaret);
                                    string lineText = textbox.GetLineText(lineIndex);
                                    int lineLength = textbox.GetLineLength(lineIndex);

                                    /*
                                        This is a work around for the fact that SilverlightTextBox.GetCharacterIndexFromPoint:
                                        1) works one beyond the end of lines that contain text, but
                                        2) returns -1 on empty lines
                                     */
                                    if (lineLength == 0 || lineText == "\r\n" || lineText == "\r" || lineText == "\n")
                                    {
                                        textbox.CaretIndex = preCaret;
                                    }
                                    else
                                    {
                                        textbox.CaretIndex = preCaret + 1;
                                    }
                                }
                                e.Effects = DragDropEffects.Copy;
                            }
                            else if (textBox is RichTextBox)
                            {
                                // Uses the RichTextBox position nearest the mouse and moves the
                                // caret there after giving it focus.
                                RichTextBox rtbox = textBox as RichTextBox;
                                Point mousePosition = PelneRex.Resonance.ClientFramework.Helpers.MouseLocationHelper.GetMousePosition(textBox);
                                var position = rtbox.GetPositionFromPoint(mousePosition, true);

                                textBox.Focus();
                                rtbox.CaretPosition = position;

                                e.Effects = DragDropEffects.Copy;
                            }
                            else if (e.Source is Controls.RichTextEditor)
                            {
                                // The editor draws its own drop marker and sets Handled itself;
                                // the marker is hidden again in OnContentTextBoxDrop.
                                Controls.RichTextEditor rtbox = e.Source as Controls.RichTextEditor;
                                rtbox.ShowRichTextDropMarker(e);

                                e.Effects = DragDropEffects.Copy;
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // A known storage item that is not allowed for this target shows the
                            // no-drop cursor.
                            e.Effects = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        e.Effects = DragDropEffects.None;
                    }
                    // Marked handled whenever a template exists, so the text control's built-in
                    // drag handling cannot overwrite the Effects chosen above.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Replaces the default copy whenever the copied text is non-empty. The text and the source
        /// content's EmbeddedObjects go into a TextContentCopyItem, and the same text is put on the
        /// clipboard under the Text, String, UnicodeText and HTML formats, with the item stored
        /// under its own type. GetContentFromSource yields content only for a TextBox bound to an
        /// email subject; any other source throws, and the error is reported.
        /// </summary>
        protected void OnContextTextBoxCopy(object sender, DataObjectCopyingEventArgs e)
        {
            try
            {
                if (e.DataObject.GetDataPresent(DataFormats.Text))
                {
                    string text = e.DataObject.GetData(DataFormats.Text) as string;

                    if (!string.IsNullOrEmpty(text))
                    {
                        // The default copy is cancelled before the embedded objects are looked up,
                        // so when they are missing nothing is placed on the clipboard.
                        e.CancelCommand();

                        /* Get the source content */
                        PelneRex.Resonance.Process.Interactions.Offers.EmbeddedObjects embeddedObjects = GetContentFromSource(e.Source)?.EmbeddedObjects;

                        if (embeddedObjects != null)
                        {
                            var copyItem = new PelneRex.Resonance.Process.Interactions.Offers.TextContentCopyItem(text, embeddedObjects);

                            var d = new DataObject();
                            d.SetData(DataFormats.Text, copyItem.Text);
                            d.SetData(DataFormats.StringFormat, copyItem.Text);
                            d.SetData(DataFormats.UnicodeText, copyItem.Text);
                            d.SetData(DataFormats.Html, copyItem.Text);
                            d.SetData(typeof(PelneRex.Resonance.Process.Interactions.Offers.TextContentCopyItem), copyItem);
                            Clipboard.SetDataObject(d);
                        }
                        else
                        {
                            throw new Client.Exceptions.ControlPelneRexException("No EmbeddedObjects collection was found from the OnContextTextBoxCopy to attempt to copy content to the clipboard");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clears any cursor override in every case, matching the cleanup of the paste and
                // drop handlers.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces the default paste with text built by TextContentCopyItem. The file GUIDs found
        /// in the pasted text are resolved through the current session, lookup errors are shown as
        /// a warning in the status bar, and the result replaces the selection. The wait cursor set
        /// here is cleared in the finally block.
        /// </summary>
        protected void OnContentTextBoxPaste(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                if (this.OfferTemplate != null &&
                    e.DataObject.GetDataPresent(DataFormats.Text))
                {
                    string text = e.DataObject.GetData(DataFormats.Text) as string;

                    Mouse.OverrideCursor = Cursors.Wait;

                    Resonance.Process.Interactions.Offers.ITextContent content = this.GetContentFromSource(e.Source);

                    if (!string.IsNullOrEmpty(text))
                    {
                        // The built-in paste is cancelled before content is checked, so a source
                        // without resolvable content ends in a reported exception instead of a
                        // plain paste.
                        e.CancelCommand();

                        if (content != null)
                        {
                            TextBox textBox = sender as TextBox;
                            if (textBox != null)
                            {
                                var copyItem = new PelneRex.Resonance.Process.Interactions.Offers.TextContentCopyItem(text);
                                Mouse.OverrideCursor = Cursors.Wait;
                                var serializors = PelneRex.Resonance.ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetSerializorObjectsOnAnyID(copyItem.FileGUIDs, out List<string> fileIDErrors);
                                if (fileIDErrors != null && fileIDErrors.Any())
                                {
                                    Helpers.UIHelper.SetWarningStatusBarText(
                                        string.Format(
                                            PelneRex.Client.Globalization.Shared.OneOrMoreErrorsOccurredWhileLookingForFileIDsInThePastedContent0,
                                            Helpers.UIHelper.GetAsLines(fileIDErrors, 2)));
                                }
                                string contheProcessedText = copyItem.GetTextForContent(content, serializors);
                                // The start is read before SelectedText replaces the selection.
                                // Example: selection start 5 and processed text of length 8 place
                                // the caret at 13, just after the inserted text.
                                int caretPosition = textBox.SelectionStart;
                                textBox.SelectedText = contheProcessedText;
                                textBox.CaretIndex = caretPosition + contheProcessedText.Length;
                            }
                            else
                            {
                                throw new Client.Exceptions.ControlPelneRexException("No TextContent was returned from OnContentTextBoxPaste to paste content into the textbox");
                            }
                        }
                        else
                        {
                            throw new Client.Exceptions.ControlPelneRexException("No TextContent was returned from OnContentTextBoxPaste to paste content into the textbox");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Hides any drop marker left by OnContentTextBoxDragOver and restores the caret in the
        /// RichTextEditor first. It then handles the single dropped item, or each item of a list in
        /// turn; ProcessDroppedFile decides for each one whether anything is inserted.
        /// </summary>
        protected void OnContentTextBoxDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (this.OfferTemplate != null)
                {
                    if ((e.Source as PelneRex.Resonance.ClientFramework.Controls.RichTextEditor)?.InnerRichTextBox.ActiveEditorPresenter != null)
                    {
                        PelneRex.Resonance.ClientFramework.Controls.RichTextEditor rte = (PelneRex.Resonance.ClientFramework.Controls.RichTextEditor)e.Source;
                        rte.InnerRichTextBox.ActiveEditorPresenter.HideDropMarker();
                        rte.InnerRichTextBox.ActiveEditorPresenter.ShowCaret();
                    }

                    if (e.Data.GetDataPresent(typeof(PelneRex.Shared.Storage.FileStorageItem)))
                    {
                        PelneRex.Shared.Storage.FileStorageItem file = (PelneRex.Shared.Storage.FileStorageItem)e.Data.GetData(typeof(PelneRex.Shared.Storage.FileStorageItem));
                        this.ProcessDroppedFile(file, e);
                    }
                    else if (e.Data.GetDataPresent(typeof(List<PelneRex.Shared.Storage.FileStorageItem>)))
                    {
                        List<PelneRex.Shared.Storage.IStorageItem> files = (List<PelneRex.Shared.Storage.IStorageItem>)e.Data.GetData(typeof(List<PelneRex.Shared.Storage.FileStorageItem>));
                        foreach (PelneRex.Shared.Storage.IStorageItem itm in files)
                        {
                            this.ProcessDroppedFile(itm as PelneRex.Shared.Storage.FileStorageItem, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Only a TextBox whose Text binding path starts with "Subject.Content", while
        /// OfferTemplate is an EmailTemplate, yields content, namely the email Subject; every other
        /// source gives null. The binding expression is used without a null check, so a TextBox
        /// with no Text binding throws to the caller.
        /// </summary>
        private Resonance.Process.Interactions.Offers.ITextContent GetContentFromSource(object source)
        {
            /* Get the attribute from the sender. */
            string path = string.Empty;

            if (source is TextBox)
            {
                TextBox textBox = source as TextBox;
                path = ((BindingExpression)textBox.GetBindingExpression(TextBox.TextProperty)).ParentBinding.Path.Path;
            }

            Resonance.Process.Interactions.Offers.ITextContent content = null;
            if (this.OfferTemplate != null && !string.IsNullOrEmpty(path))
            {
                var emailTemplate = this.OfferTemplate as Resonance.Process.Interactions.Offers.EmailTemplate;
                if (emailTemplate != null && path.StartsWith("Subject.Content"))
                {
                    content = emailTemplate.Subject;
                }
            }

            return content;
        }

        /// <summary>
        /// Checks only TypeName against the four accepted names, so every subtype of those types
        /// passes; CheckFileIsValid applies the subtype rules.
        /// </summary>
        private bool IsValidForDrop(PelneRex.Shared.Storage.IStorageItem file)
        {
            string type = file.TypeName;
            if (type == "Attribute" ||
                type == "Asset" ||
                type == "Smart Asset" ||
                type == "Landing Page")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the dropped item through the current session and embeds it into the content that
        /// the drop target edits. An SMS target uses MobileMessage. An email target uses the
        /// selected layout cell's static HTML content if there is one, otherwise the HTML, text or
        /// subject content chosen by the binding path prefix. EmbedObject's returned string is
        /// inserted into the TextBox or RichTextEditor. External text file references are refreshed
        /// after embedding into the SMS message, text content or subject, but not HTML.
        /// </summary>
        private void ProcessDroppedFile(PelneRex.Shared.Storage.FileStorageItem file, DragEventArgs e)
        {
            if (file.TypeName == "Attribute" ||
                file.TypeName == "Asset" ||
                file.TypeName == "Smart Asset" ||
                file.TypeName == "Landing Page" ||
                (this.AllowImageAssetSupport && file.SubTypeName == "Image"))
            {
                // The wait cursor stays on while the object loads and the text is inserted;
                // OnContentTextBoxDrop resets it in its finally block.
                Mouse.OverrideCursor = Cursors.Wait;
                PelneRex.Shared.Serialization.ISerializor result = this.PageHost.CurrentSession.LoadObject(file);
                if (result is PelneRex.Resonance.Attribute.IAttribute)
                {
                    PelneRex.Resonance.Attribute.IAttribute attribute = result as PelneRex.Resonance.Attribute.IAttribute;
                    // An attribute that is not allowed in content stops the whole drop with a
                    // status bar message and marks the event handled.
                    if (!attribute.IsAllowedWithinInContent)
                    {
                        Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ThisTypeOfAttributeCannotBeAddedToContent);
                        e.Handled = true;
                        return;
                    }
                }

                if (result != null)
                {
                    /* Break up the data. */
                    System.Windows.Controls.Primitives.TextBoxBase textBox = null;
                    Resonance.Process.Interactions.Offers.IOfferTemplate template = null;
                    Resonance.Process.Interactions.Offers.ContentCell cell = null;
                    string bindingPath = null;
                    if (e.Source is TextBox)
                    {
                        textBox = e.Source as TextBox;
                        // The TextBox path uses the binding's data item only when it is a
                        // template; otherwise template stays null and nothing is inserted.
                        template = textBox.GetBindingExpression(TextBox.TextProperty).DataItem as Resonance.Process.Interactions.Offers.IOfferTemplate;
                        bindingPath = textBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.Path.Path;
                    }
                    else if (e.Source is Controls.RichTextEditor)
                    {
                        var sourceControl = e.Source as Controls.RichTextEditor;
                        System.Windows.Data.BindingExpression expr = sourceControl.GetBindingExpression(Controls.RichTextEditor.TextProperty);
                        bindingPath = expr.ParentBinding.Path.Path;
                        if (expr.DataItem is Resonance.Process.Interactions.Offers.IOfferTemplate)
                        {
                            template = expr.DataItem as Resonance.Process.Interactions.Offers.IOfferTemplate;
                        }
                        else if (expr.DataItem is Resonance.ClientFramework.Controls.ContentLayoutEditor)
                        {
                            var layout = expr.DataItem as Resonance.ClientFramework.Controls.ContentLayoutEditor;
                            template = layout.OfferTemplate;
                            cell = layout.SelectedCell;
                        }
                        else if (expr.DataItem is IOfferTemplateDesigner)
                        {
                            var designer = expr.DataItem as IOfferTemplateDesigner;
                            template = designer.OfferTemplate;
                        }
                    }

                    if (template != null)
                    {
                        string contentString = String.Empty;

                        if (template is Resonance.Process.Interactions.Offers.SMSTemplate)
                        {
                            var smsTemplate = template as Resonance.Process.Interactions.Offers.SMSTemplate;

                            /* Embed the object into the SMS. */
                            contentString = smsTemplate.MobileMessage.EmbedObject(result);
                            Helpers.DigitalAssetHelper.UpdateExternalTextFileReferences(this.PageHost.CurrentSession, smsTemplate.MobileMessage);
                        }
                        else if (template is Resonance.Process.Interactions.Offers.EmailTemplate)
                        {
                            var emailTemplate = template as Resonance.Process.Interactions.Offers.EmailTemplate;
                            // A selected layout cell with non-dynamic HTML content takes
                            // precedence over the binding path, so a RichTextEditor inside a
                            // ContentLayoutEditor embeds into that cell.
                            if (cell != null && cell.Content != null && cell.Content is Resonance.Process.Interactions.Offers.HTMLContent && !(cell.Content as Resonance.Process.Interactions.Offers.HTMLContent).IsDynamic)
                            {
                                contentString = ((Resonance.Process.Interactions.Offers.HTMLContent)cell.Content).EmbedObject(result);
                            }
                            else if (bindingPath.StartsWith("HTMLContent"))
                            {
                                contentString = emailTemplate.HTMLContent.EmbedObject(result);
                            }
                            else if (bindingPath.StartsWith("TextContent"))
                            {
                                contentString = emailTemplate.TextContent.EmbedObject(result);
                                Helpers.DigitalAssetHelper.UpdateExternalTextFileReferences(this.PageHost.CurrentSession, emailTemplate.TextContent);
                            }
                            else if (bindingPath.StartsWith("Subject.Content"))
                            {
                                contentString = emailTemplate.Subject.EmbedObject(result);
                                Helpers.DigitalAssetHelper.UpdateExternalTextFileReferences(this.PageHost.CurrentSession, emailTemplate.Subject);
                            }
                        }

                        // An empty string means no content matched the target or EmbedObject
                        // returned nothing, so the control text is left unchanged.
                        if (!String.IsNullOrEmpty(contentString))
                        {
                            TextBox sourceTextBox = textBox as TextBox;
                            if (sourceTextBox != null)
                            {
                                Point mousePosition = PelneRex.Resonance.ClientFramework.Helpers.MouseLocationHelper.GetMousePosition(textBox);
                                int preCaret = sourceTextBox.GetCharacterIndexFromPoint(mousePosition, true);
                                int postCaret = sourceTextBox.GetCharacterIndexFromPoint(mousePosition, false);

                                int insertIndex;
                                if (postCaret > -1)
                                {
                                    insertIndex = postCaret;
                                }
                                else
                                {
                                    int lineIndex = sourceTextBox.GetLineIndexFromCharacterIndex(preCaret);
                                    string lineText = sourceTextBox.GetLineText(lineIndex);
                                    int lineLength = sourceTextBox.GetLineLength(lineIndex);

                                    /*
                                        This is a work around for the fact that SilverlightTextBox.GetCharacterIndexFromPoint:
                                        1) works one beyond the end of lines that contain text, but
                                        2) returns -1 on empty lines
                                     */
                                    if (lineLength == 0 || lineText == "\r\n" || lineText == "\r" || lineText == "\n")
                                    {
                                        insertIndex = preCaret;
                                    }
                                    else
                                    {
                                        insertIndex = preCaret + 1;
                                    }
                                }

                                // Example: with text of length 10 and the mouse past the end of
                                // the last line, preCaret is 10 and insertIndex becomes 11, which
                                // is beyond the text, so the string is appended instead of
                                // inserted.
                                if (insertIndex <= sourceTextBox.Text.Length)
                                {
                                    sourceTextBox.Text = sourceTextBox.Text.Insert(insertIndex, contentString);
                                }
                                else
                                {
                                    sourceTextBox.Text = sourceTextBox.Text + contentString;
                                }

                                // Focus and selection are queued on the dispatcher, so they run
                                // after the current drop handling finishes. The inserted text is
                                // then highlighted from insertIndex over its full length.
                                sourceTextBox.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                                {
                                    try
                                    {
                                        /* Put the focus back. */
                                        sourceTextBox.Focus();

                                        /* Select the text that was just created. */
                                        sourceTextBox.Select(insertIndex, contentString.Length);
                                    }
                                    catch (Exception ex)
                                    {
                                        PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                    }
                                }));
                            }
                            else if (e.Source is Controls.RichTextEditor)
                            {
                                // The editor moves its caret to the drop point first, so
                                // InsertText places the string where the item was dropped.
                                Controls.RichTextEditor rte = (Controls.RichTextEditor)e.Source;
                                rte.MoveRichTextCaret(e);
                                rte.InsertText(contentString);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the item against tiers ordered from widest to narrowest. All content allows
        /// Attribute, Landing Page, Asset subtypes Text, HTML, Image, Table, Audio and Video, and
        /// Smart Asset subtypes Rule, Attribute, Audience Segment and Model. Asset content allows
        /// only Text and Table among assets, and text/dynamic content allows only Text. Attribute
        /// and Landing Page pass under any flags. Example: an Asset of subtype Audio passes only
        /// with allowAllContent.
        /// </summary>
        private bool CheckFileIsValid(PelneRex.Shared.Storage.FileStorageItem file, bool allowAllContent, bool allowAssetContent, bool allowTextAndDynamicContent, bool allowWebFormContent)
        {
            bool fileIsValid = false;

            if (allowAllContent &&
                (file.TypeName == "Attribute" ||
                 file.TypeName == "Landing Page" ||
                 (file.TypeName == "Asset" && (file.SubTypeName == "Text" ||
                                               file.SubTypeName == "HTML" ||
                                               file.SubTypeName == "Image" ||
                                               file.SubTypeName == "Table" ||
                                               file.SubTypeName == "Audio" ||
                                               file.SubTypeName == "Video")) ||
                 (file.TypeName == "Smart Asset" && (file.SubTypeName == "Rule" ||
                                                     file.SubTypeName == "Attribute" ||
                                                     file.SubTypeName == "Audience Segment" ||
                                                     file.SubTypeName == "Model"))))
            {
                fileIsValid = true;
            }
            else if (allowAssetContent &&
                (file.TypeName == "Attribute" ||
                 file.TypeName == "Landing Page" ||
                 (file.TypeName == "Asset" && (file.SubTypeName == "Text" || file.SubTypeName == "Table")) ||
                 (file.TypeName == "Smart Asset" && (file.SubTypeName == "Rule" || file.SubTypeName == "Attribute" || file.SubTypeName == "Audience Segment" || file.SubTypeName == "Model"))))
            {
                fileIsValid = true;
            }
            else if (allowTextAndDynamicContent &&
                (file.TypeName == "Attribute" ||
                 file.TypeName == "Landing Page" ||
                 (file.TypeName == "Asset" && file.SubTypeName == "Text") ||
                 (file.TypeName == "Smart Asset" && (file.SubTypeName == "Rule" || file.SubTypeName == "Attribute" || file.SubTypeName == "Audience Segment" || file.SubTypeName == "Model"))))
            {
                fileIsValid = true;
            }
            else if (allowWebFormContent && file.TypeName == "Asset" && file.SubTypeName == "Web Form")
            {
                fileIsValid = true;
            }
            else if (file.TypeName == "Attribute" || file.TypeName == "Landing Page")
            {
                fileIsValid = true;
            }
            else if (this.AllowImageAssetSupport && file.SubTypeName == "Image")
            {
                fileIsValid = true;
            }

            return fileIsValid;
        }

        #region IPlugin Members

        /// <summary>
        /// Plugin defaults below: a blank display name, the generic offer icon as a component
        /// resource path, an empty template name, and not-supported exceptions for object creation
        /// and object type until a derived designer overrides them.
        /// </summary>
        public virtual String DisplayName
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.Blank;
            }
        }

        public virtual String Icon
        {
            get
            {
                return "PelneRex.Resonance.ClientFramework;component/images/offer_64.png";
            }
        }

        public virtual Shared.Serialization.ISerializor CreateNewObjectInstance()
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }

        public virtual Type ObjectType
        {
            get
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("ObjectType");
            }
        }

        public virtual String TemplateName
        {
            get
            {
                return String.Empty;
            }
        }
        #endregion
        #region IOfferTemplateDesigner Members

        /// <summary>
        /// Reads and writes through OfferTemplateProperty, so setting it runs the static change
        /// callback that moves the PropertyChanged subscription.
        /// </summary>
        public Resonance.Process.Interactions.Offers.IOfferTemplate OfferTemplate
        {
            get
            {
                return (Resonance.Process.Interactions.Offers.IOfferTemplate)GetValue(OfferTemplateProperty);
            }
            set
            {
                SetValue(OfferTemplateProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Reattaches the handler when the control is loaded again after Unloaded detached it; the
        /// flag check prevents a second subscription when the change callback already attached one.
        /// </summary>
        private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.OfferTemplate != null && !this._areBaseEventsRegistered)
                {
                    this.OfferTemplate.PropertyChanged += new PropertyChangedEventHandler(OfferTemplate_PropertyChanged);
                    this._areBaseEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaches on unload so the template's PropertyChanged no longer references this control;
        /// Loaded attaches again if the control returns.
        /// </summary>
        private void OfferDesignerBase_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.OfferTemplate != null && this._areBaseEventsRegistered)
                {
                    this.OfferTemplate.PropertyChanged -= new PropertyChangedEventHandler(OfferTemplate_PropertyChanged);
                    this._areBaseEventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised for plain CLR properties; the PageHost setter calls it with "PageHost".
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

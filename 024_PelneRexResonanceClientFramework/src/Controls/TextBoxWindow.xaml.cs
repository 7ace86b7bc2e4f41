/*
 * Provides a pop-out editing window for a parent PopoutTextBox: the constructor copies the
 * parent's text in, OK writes it back, and in multi-line mode every edit in the AvalonEdit editor
 * is also pushed to the parent as it happens. The window closes itself through one teardown method
 * when the parent unloads or hides, when the home page becomes visible, or when OK or Cancel is
 * clicked. Dragged storage items of type "Attribute" and pasted text are turned into embedded
 * objects of the TextContentBase reached by walking the parent's binding path with reflection.
 * Copy puts those embedded objects on the clipboard beside the plain text, and routed commands are
 * passed on to the Owner window.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for TextBoxWindow.xaml
    /// </summary>
    public partial class TextBoxWindow : Window
    {
        /// <summary>
        /// Needs a non-null parent, because its events are subscribed at once and OK and the
        /// multi-line editor write back to it.
        /// </summary>
        public TextBoxWindow(string title, string text, PopoutTextBox parentPopoutTextBox)
        {
            // Must run first, because multiLineTextBox stays null until the XAML is loaded.
            this.InitializeComponent();

            this.ParentPopoutTextBox = parentPopoutTextBox;
            // These two handlers and the static one below are removed again in
            // UnregisterAllEventsAndClose.
            this.ParentPopoutTextBox.Unloaded += this.ParentPopoutTextBox_Unloaded;
            this.ParentPopoutTextBox.IsVisibleChanged += this.ParentPopoutTextBox_IsVisibleChanged;
            // The event is static, so until it is unsubscribed it keeps a reference to this window
            // and keeps it reachable.
            UIHelper.IsHomePageVisibleChanged += this.UIHelper_IsHomePageVisibleChanged;

            // SetCurrentValue changes the effective value without replacing any binding that XAML
            // set on these properties.
            this.SetCurrentValue(TitleProperty, title);
            this.SetCurrentValue(TextProperty, text);
            // FindResource throws if no resource named "MainFont" can be found from this window.
            this.SetCurrentValue(FontFamilyProperty, (FontFamily)this.FindResource("MainFont"));
            // The editor is filled directly; its text is read back into Text only on OK or
            // TextChanged when IsMultiLine is true.
            this.multiLineTextBox.Text = text;
        }

        /// <summary>
        /// Shared teardown for every close path in this class: it detaches all three subscriptions
        /// before Close, so a later parent hide, unload or home-page change cannot reach a window
        /// that is already closed. Failures are reported through HandleUIException and not rethrown
        /// to the caller.
        /// </summary>
        private void UnregisterAllEventsAndClose()
        {
            try
            {
                UIHelper.IsHomePageVisibleChanged -= this.UIHelper_IsHomePageVisibleChanged;
                this.ParentPopoutTextBox.Unloaded -= this.ParentPopoutTextBox_Unloaded;
                this.ParentPopoutTextBox.IsVisibleChanged -= this.ParentPopoutTextBox_IsVisibleChanged;
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only when the home page turns visible; changes to hidden leave the window open.
        /// </summary>
        private void UIHelper_IsHomePageVisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (UIHelper.IsHomePageVisible)
                {
                    this.UnregisterAllEventsAndClose();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// An unloaded parent has nowhere to receive the text, so the window closes without writing
        /// anything back.
        /// </summary>
        private void ParentPopoutTextBox_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UnregisterAllEventsAndClose();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ParentPopoutTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // NewValue is a boxed bool; only the change to false closes the window, and
                // becoming visible is ignored.
                if (e.NewValue is bool && ((bool)e.NewValue) == false)
                {
                    this.UnregisterAllEventsAndClose();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Set once in the constructor; OK and multi-line edits write into its TextProperty.
        /// </summary>
        public PopoutTextBox ParentPopoutTextBox { get; }

        /// <summary>
        /// The edited string; starts as the parent's text and, when IsMultiLine is true, is
        /// refreshed from multiLineTextBox before being written to the parent.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(TextBoxWindow),
            new PropertyMetadata(null));

        /// <summary>
        /// Defaults to 1000.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
            nameof(MaxLength),
            typeof(int),
            typeof(TextBoxWindow),
            new PropertyMetadata(1000));

        /// <summary>
        /// Defaults to false; when true, OK and TextChanged take their text from multiLineTextBox
        /// rather than from Text as it stands.
        /// </summary>
        public static readonly DependencyProperty IsMultiLineProperty = DependencyProperty.Register(
            nameof(IsMultiLine),
            typeof(bool),
            typeof(TextBoxWindow),
            new PropertyMetadata(false));

        /// <summary>
        /// Defaults to 40.0.
        /// </summary>
        public static readonly DependencyProperty TextBoxHeightProperty = DependencyProperty.Register(
            nameof(TextBoxHeight),
            typeof(double),
            typeof(TextBoxWindow),
            new PropertyMetadata(40.00));

        /// <summary>
        /// Defaults to null.
        /// </summary>
        public static readonly DependencyProperty TextBoxFontFamilyProperty = DependencyProperty.Register(
            nameof(TextBoxFontFamily),
            typeof(FontFamily),
            typeof(TextBoxWindow),
            new PropertyMetadata(null));

        /// <summary>
        /// Defaults to 12.0.
        /// </summary>
        public static readonly DependencyProperty TextBoxFontSizeProperty = DependencyProperty.Register(
            nameof(TextBoxFontSize),
            typeof(double),
            typeof(TextBoxWindow),
            new PropertyMetadata(12.00));

        /// <summary>
        /// Defaults to true; when false, multiLineTextBox_PreviewKeyDown swallows Enter and Tab.
        /// </summary>
        public static readonly DependencyProperty AllowEnterAndTabKeysProperty = DependencyProperty.Register(
            nameof(AllowEnterAndTabKeys),
            typeof(bool),
            typeof(TextBoxWindow),
            new PropertyMetadata(true));

        /// <summary>
        /// Defaults to true; when false, copy carries only plain text, and paste skips looking up
        /// embedded objects.
        /// </summary>
        public static readonly DependencyProperty SupportsEmbeddedObjectsProperty = DependencyProperty.Register(
            nameof(SupportsEmbeddedObjects),
            typeof(bool),
            typeof(TextBoxWindow),
            new PropertyMetadata(true));

        /// <summary>
        /// The CLR wrappers use SetValue, which sets a local value and so replaces a one-way
        /// binding, unlike the SetCurrentValue calls used inside this class.
        /// </summary>
        public string Text
        {
            get => (string)this.GetValue(TextProperty);
            set => this.SetValue(TextProperty, value);
        }

        public int MaxLength
        {
            get => (int)this.GetValue(MaxLengthProperty);
            set => this.SetValue(MaxLengthProperty, value);
        }

        public bool IsMultiLine
        {
            get => (bool)this.GetValue(IsMultiLineProperty);
            set => this.SetValue(IsMultiLineProperty, value);
        }

        public double TextBoxHeight
        {
            get => (double)this.GetValue(TextBoxHeightProperty);
            set => this.SetValue(TextBoxHeightProperty, value);
        }

        public double TextBoxFontSize
        {
            get => (double)this.GetValue(TextBoxFontSizeProperty);
            set => this.SetValue(TextBoxFontSizeProperty, value);
        }

        public FontFamily TextBoxFontFamily
        {
            get => (FontFamily)this.GetValue(TextBoxFontFamilyProperty);
            set => this.SetValue(TextBoxFontFamilyProperty, value);
        }

        public bool AllowEnterAndTabKeys
        {
            get => (bool)this.GetValue(AllowEnterAndTabKeysProperty);
            set => this.SetValue(AllowEnterAndTabKeysProperty, value);
        }

        public bool SupportsEmbeddedObjects
        {
            get => (bool)this.GetValue(SupportsEmbeddedObjectsProperty);
            set => this.SetValue(SupportsEmbeddedObjectsProperty, value);
        }

        /// <summary>
        /// Closes without writing Text to the parent; in multi-line mode, though, TextChanged has
        /// already pushed each edit, so those edits stay on the parent.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UnregisterAllEventsAndClose();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In single-line mode Text is taken as it is; in multi-line mode the editor's
                // content must be copied into Text first, or OK would send back the text the
                // window opened with.
                if (this.IsMultiLine)
                {
                    this.SetCurrentValue(TextProperty, this.multiLineTextBox.Text);
                }
                // SetCurrentValue keeps the parent's own binding on TextProperty in place, so the
                // value can pass through it to its source.
                this.ParentPopoutTextBox.SetCurrentValue(PopoutTextBox.TextProperty, this.Text);
                this.UnregisterAllEventsAndClose();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shared by a plain TextBox and the AvalonEdit editor; focus is queued on the dispatcher
        /// so it runs after the visibility change has finished.
        /// </summary>
        private void textBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    TextBox? editTextBox = sender as TextBox;
                    if (editTextBox is not null)
                    {
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, () =>
                        {
                            // Both Focus and Keyboard.Focus are called so that logical focus and
                            // keyboard focus land on the box.
                            editTextBox.Focus();
                            Keyboard.Focus(editTextBox);
                            // Puts the caret at the end of the text, e.g. after the 5th character
                            // of "hello".
                            editTextBox.SelectionStart = editTextBox.Text.Length;
                        });
                    }
                    else
                    {
                        ICSharpCode.AvalonEdit.TextEditor? textEditor = sender as ICSharpCode.AvalonEdit.TextEditor;
                        if (textEditor is not null)
                        {
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, () =>
                            {
                                textEditor.Focus();
                                Keyboard.Focus(textEditor);
                                // The editor, unlike the TextBox, starts with its selection at the
                                // beginning of the document.
                                textEditor.SelectionStart = 0;
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gets the <see cref="TextContentBase"/> bound to the parent's <see cref="PopoutTextBox.TextProperty"/>.
        /// Returns null for non-TextContent bindings or dynamic TextContent.
        /// </summary>
        private TextContentBase? GetBoundTextContent()
        {
            // Works only from the parent's binding; with no binding, or a binding with no path,
            // there is no content to find.
            BindingExpression? bindingExpression = this.ParentPopoutTextBox?.GetBindingExpression(PopoutTextBox.TextProperty);
            string? boundPath = bindingExpression?.ParentBinding?.Path?.Path;
            if (string.IsNullOrEmpty(boundPath))
            {
                return null;
            }

            // A path such as "Step.Message.Content" gives the segments Step, Message and Content;
            // the last one must be exactly "Content".
            string[] segments = boundPath.Split('.').Select(segment => segment.Trim()).ToArray();
            if (segments[^1] != "Content")
            {
                return null;
            }

            // DataItem is the binding source; the loop walks every segment except the last one,
            // e.g. DataItem.Step.Message, and stops early once a value is null.
            object? boundObject = bindingExpression!.DataItem;
            for (int i = 0; i < segments.Length - 1 && boundObject is not null; i++)
            {
                // GetProperty looks only for a public property with that exact name, so a segment
                // holding an indexer or other path syntax resolves to null.
                boundObject = boundObject.GetType().GetProperty(segments[i])?.GetValue(boundObject);
            }

            // The object reached is the owner of the Content property and must itself be a
            // TextContentBase; dynamic content is turned away.
            if (boundObject is not TextContentBase textContent || textContent.IsDynamic)
            {
                return null;
            }

            return textContent;
        }

        /// <summary>
        /// Inserts a serializor object into the textbox and into the bound TextContent as an embedded object.
        /// Returns the embedded object placeholder that was inserted, or null if nothing was inserted.
        /// </summary>
        private string? InsertDroppedObject(object sourceElement, Point mousePosition, ISerializor? droppedObject)
        {
            try
            {
                // With nothing dropped, nothing is inserted and null is returned.
                if (droppedObject is not null)
                {
                    // Only drops on the AvalonEdit editor can embed; a plain TextBox source gets
                    // no content and returns null.
                    TextContentBase? textContent = (sourceElement is ICSharpCode.AvalonEdit.TextEditor) ? this.GetBoundTextContent() : null;
                    if (textContent is not null)
                    {
                        // EmbedObject registers the object with the content and returns the
                        // placeholder text that stands for it in the editor.
                        string encodedText = textContent.EmbedObject(droppedObject);
                        // The item is added to recent items even when the returned placeholder is
                        // empty.
                        ClientSessionHelper.CurrentSession.RecentItems.Add(droppedObject.StorageItem);
                        if (!string.IsNullOrEmpty(encodedText))
                        {
                            // Insert (or replace selection with) the placeholder at the caret position.
                            ICSharpCode.AvalonEdit.TextEditor? editor = sourceElement as ICSharpCode.AvalonEdit.TextEditor;
                            if (editor is not null)
                            {
                                // Moves the caret to the drop point when the point maps to a
                                // document position; otherwise the current caret is used.
                                var positionFromPoint = editor.GetPositionFromPoint(mousePosition);
                                if (positionFromPoint is not null)
                                {
                                    var offsetFromPoint = editor.Document.GetOffset(positionFromPoint.Value.Location);
                                    editor.CaretOffset = offsetFromPoint;
                                }

                                var currentCursorPosition = editor.CaretOffset;
                                if (currentCursorPosition >= 0)
                                {
                                    // Replaces the whole document text; e.g. text "ab", caret 1,
                                    // placeholder "{x}" gives "a{x}b".
                                    editor.Text = (editor.Text != null) ? editor.Text.Insert(currentCursorPosition, encodedText) : encodedText;
                                }
                                else
                                {
                                    editor.Text += encodedText;
                                }
                                // Moves the caret past the inserted placeholder; in the example, 1
                                // + 3 = 4.
                                editor.CaretOffset = currentCursorPosition + encodedText.Length;
                                editor.Focus();
                            }
                        }

                        // May return an empty placeholder when EmbedObject produced one, even
                        // though nothing was inserted into the editor.
                        return encodedText;
                    }
                }

                return null;
            }
            catch (UserException)
            {
                // User-facing exceptions pass through unchanged so their message reaches the
                // handler as it is.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped, and the original is kept as the inner exception.
                throw ControlPelneRexException.FailedToInsertTheDroppedObjectProvided(ex);
            }
        }

        /// <summary>
        /// Decides the drag effect as the pointer moves and moves the caret under the pointer to
        /// show where the drop will land.
        /// </summary>
        private void textBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                System.Windows.Controls.Primitives.TextBoxBase? sourceTextBox = null;
                // Only a TextBox source sets sourceTextBox; for the AvalonEdit editor it stays
                // null and the editor branch below is used.
                TextBox? editTextBox = e.Source as TextBox;
                if (editTextBox is not null)
                {
                    sourceTextBox = editTextBox;
                }

                // This is the target for DnD.
                // Determine if the source is a valid drag & drop source
                bool allowDrop = false;

                // The only drop accepted is a FileStorageItem whose TypeName is "Attribute"; the
                // same check is repeated in textBox_Drop.
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    FileStorageItem? dropItem = (FileStorageItem?)e.Data.GetData(typeof(FileStorageItem));
                    if (dropItem is not null &&
                        dropItem.TypeName == "Attribute")
                    {
                        allowDrop = true;
                    }
                }

                if (allowDrop)
                {
                    if (sourceTextBox as TextBox is TextBox box)
                    {
                        // The mouse position is taken relative to the TextBox, which is the
                        // coordinate space that GetCharacterIndexFromPoint expects.
                        var point = MouseLocationHelper.GetMousePosition(sourceTextBox);
                        // With snapping on, this gives the nearest character; with it off, the
                        // exact index is -1 when the pointer is not over a glyph.
                        var index = box.GetCharacterIndexFromPoint(point, true);
                        var exactIndex = box.GetCharacterIndexFromPoint(point, false);

                        sourceTextBox.Focus();

                        if (exactIndex > -1)
                        {
                            // The pointer is on the character.
                            box.CaretIndex = exactIndex;
                        }
                        else
                        {
                            // Pointer is in whitespace area.
                            int lineNumber = box.GetLineIndexFromCharacterIndex(index);
                            // The line of the nearest character decides whether the caret goes
                            // before or after it.
                            string lineText = box.GetLineText(lineNumber);
                            int lineLength = box.GetLineLength(lineNumber);

                            // An empty line, or one holding only a line break, keeps the caret at
                            // the nearest index; e.g. pointing right of "abc" finds index 2 ('c')
                            // and sets the caret to 3, after it.
                            if (lineLength == 0 || lineText == "\r\n" || lineText == "\r" || lineText == "\n")
                            {
                                // The line is empty or doesn't have any glyphs. Place insertion point at the closest char.
                                box.CaretIndex = index;
                            }
                            else
                            {
                                // Place insertion point one char after the closest found char.
                                box.CaretIndex = index + 1;
                            }
                        }

                        // Copy is shown, and Handled stops the TextBox's own drag handling from
                        // replacing this effect.
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
                    }
                    else
                    {
                        ICSharpCode.AvalonEdit.TextEditor? sourceTextEditor = e.Source as ICSharpCode.AvalonEdit.TextEditor;
                        if (sourceTextEditor is not null)
                        {
                            // If the point lies outside the document, the caret stays where it
                            // was.
                            var positionFromPoint = sourceTextEditor.GetPositionFromPoint(e.GetPosition(sourceTextEditor));
                            if (positionFromPoint is not null)
                            {
                                var offsetFromPoint = sourceTextEditor.Document.GetOffset(positionFromPoint.Value.Location);
                                sourceTextEditor.CaretOffset = offsetFromPoint;
                            }

                            e.Effects = DragDropEffects.Copy;
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    // Anything else is refused, with no drop cursor shown.
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void textBox_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // Stays null for anything but an "Attribute" storage item, in which case
                // InsertDroppedObject inserts nothing.
                ISerializor? droppedObject = null;

                // Check if we got a file storage item.
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    FileStorageItem? dropFileItem = (FileStorageItem?)e.Data.GetData(typeof(FileStorageItem));
                    if (dropFileItem is not null)
                    {
                        // This is a file from our storage item.
                        if (dropFileItem!.TypeName == "Attribute")
                        {
                            // The wait cursor is cleared in the finally block on every path out of
                            // this method, including the early return.
                            Mouse.OverrideCursor = Cursors.Wait;

                            // Loads the full object behind the dragged storage entry through the
                            // current session.
                            droppedObject = ClientSessionHelper.CurrentSession.LoadObject(dropFileItem);

                            // Attributes that are not allowed inside content are refused with a
                            // status bar message instead of an exception.
                            if (droppedObject is Resonance.Attribute.IAttribute attribute &&
                                !attribute.IsAllowedWithinInContent)
                            {
                                UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ThisTypeOfAttributeCannotBeAddedToContent);
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }

                // The position is relative to multiLineTextBox, which is the editor that
                // InsertDroppedObject maps the point into.
                Point screenPosition = e.GetPosition(this.multiLineTextBox);
                string? insertedObject = this.InsertDroppedObject(e.Source, screenPosition, droppedObject);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces the default copy so that copied text can carry the embedded objects it refers
        /// to.
        /// </summary>
        private void textBox_Copying(object sender, DataObjectCopyingEventArgs e)
        {
            try
            {
                if (e.DataObject.GetDataPresent(DataFormats.Text))
                {
                    // Put this on the clipboard.
                    string? text = e.DataObject.GetData(DataFormats.Text) as string;
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Cancelling the built-in copy leaves this handler as the only writer to
                        // the clipboard.
                        e.CancelCommand();

                        // Build a copy item that carries the embedded objects referenced by the copied text.
                        EmbeddedObjects? copyEmbeddedObjects = this.SupportsEmbeddedObjects ? this.GetBoundTextContent()?.EmbeddedObjects : null;
                        TextContentCopyItem? copyItem = (copyEmbeddedObjects is not null) ? new TextContentCopyItem(text, copyEmbeddedObjects) : null;

                        // With a copy item, the plain formats get the text the copy item produces
                        // rather than the raw selection.
                        string plainText = (copyItem is not null) ? copyItem.Text : text;

                        DataObject dataObject = new DataObject();
                        dataObject.SetData(DataFormats.Text, plainText);
                        dataObject.SetData(DataFormats.StringFormat, plainText);
                        dataObject.SetData(DataFormats.UnicodeText, plainText);
                        // The same plain text is placed under all four text formats, Html
                        // included.
                        dataObject.SetData(DataFormats.Html, plainText);
                        if (copyItem is not null)
                        {
                            // Stored under the TextContentCopyItem type so that data can be pulled
                            // back out by type.
                            dataObject.SetData(typeof(TextContentCopyItem), copyItem);
                        }
                        Clipboard.SetDataObject(dataObject);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces the default paste so that text copied from embedded content can be rebuilt with
        /// objects from the session.
        /// </summary>
        private void textBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                if (e.DataObject.GetDataPresent(DataFormats.Text))
                {
                    string? text = e.DataObject.GetData(DataFormats.Text) as string;
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Resolved before the text check, as it decides below between rebuilding
                    // embedded objects and pasting plain text.
                    TextContentBase? boundTextContent = this.GetBoundTextContent();

                    if (!string.IsNullOrEmpty(text))
                    {
                        // The built-in paste is cancelled; the selection is replaced by hand
                        // below.
                        e.CancelCommand();

                        string textToPaste = string.Empty;
                        if (boundTextContent is not null && this.SupportsEmbeddedObjects)
                        {
                            // This might be a copy of our embedded text. Read any resonance objects.
                            TextContentCopyItem copyItem = new TextContentCopyItem(text);
                            Mouse.OverrideCursor = Cursors.Wait;
                            List<ISerializor> objectsToPaste = ClientSessionHelper.CurrentSession.GetSerializorObjectsOnAnyID(copyItem.FileGUIDs, out List<string> errors);
                            // Lookup errors are shown as a warning, and the paste still goes ahead
                            // with whatever objects were found.
                            if (errors != null && errors.Any())
                            {
                                UIHelper.SetWarningStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.OneOrMoreErrorsOccurredWhileLookingForFileIDsInThePastedContent0, UIHelper.GetAsLines(errors, 2)));
                            }
                            // Builds the text to insert for this content from the copied text and
                            // the objects found.
                            textToPaste = copyItem.GetTextForContent(boundTextContent, objectsToPaste);
                        }
                        else
                        {
                            textToPaste = text;
                        }

                        if (!string.IsNullOrEmpty(textToPaste))
                        {
                            // Replace the selected text.
                            System.Windows.Controls.TextBox? editTextBox = sender as System.Windows.Controls.TextBox;
                            // TextBox path: replaces the selection and moves the caret after the
                            // pasted text, e.g. selection start 5 and "xyz" puts the caret at 8.
                            if (editTextBox is not null)
                            {
                                int selStart = editTextBox.SelectionStart;
                                editTextBox.SelectedText = textToPaste;
                                editTextBox.CaretIndex = selStart + textToPaste.Length;
                            }
                            else
                            {
                                ICSharpCode.AvalonEdit.TextEditor? editor = sender as ICSharpCode.AvalonEdit.TextEditor;
                                if (editor is not null)
                                {
                                    // Editor path: the AvalonEdit selection is replaced in place.
                                    editor.TextArea.Selection.ReplaceSelectionWithText(textToPaste);
                                }
                            }
                        }
                        else if (this.SupportsEmbeddedObjects)
                        {
                            // Reached only in the embedded path, because the plain path pastes a
                            // string already checked to be non-empty; the exception is caught
                            // below and reported.
                            throw new ControlPelneRexException("No TextContent was returned from OnContentTextBoxPaste to paste content into the textbox");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Resets the menu each time it opens, then shows the file info item only when the
        /// right-clicked merge field maps to an embedded object with a storage item.
        /// </summary>
        private void multiLineTextBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                // Wire up context menu items.
                this.viewFileInfoMenuItem.Visibility = Visibility.Collapsed;

                // Examine the place the context menu was opened at
                string currentText = this.multiLineTextBox.Text;
                // With empty text there is no field to find, so the item stays hidden.
                if (!string.IsNullOrEmpty(currentText))
                {
                    // Move the caret to where the context menu was opened.
                    var positionFromPoint = this.multiLineTextBox.GetPositionFromPoint(Mouse.GetPosition(this.multiLineTextBox));
                    int cursorOffset;
                    if (positionFromPoint is not null)
                    {
                        cursorOffset = this.multiLineTextBox.Document.GetOffset(positionFromPoint.Value.Line, positionFromPoint.Value.Column);
                        this.multiLineTextBox.CaretOffset = cursorOffset;
                    }
                    else
                    {
                        cursorOffset = this.multiLineTextBox.CaretOffset;
                    }

                    // Now determine the type of merge field it was.
                    string? mergeField = UIHelper.GetMergeField(currentText, cursorOffset);
                    if (!string.IsNullOrEmpty(mergeField))
                    {
                        // Determine if we could find the underlying object.
                        TextClickedRoutedEventArgs args = new TextClickedRoutedEventArgs(RichTextEditor.MergeFieldRightClickedEvent, this, mergeField);
                        // The index taken from the event args must be non-negative before it is
                        // used as a key into the embedded objects.
                        if (args.Index >= 0)
                        {
                            // Find the content behind us.
                            TextContentBase? boundTextContent = this.GetBoundTextContent();

                            // Determine if there's an embedded object there.
                            EmbeddedObjects? embeddedObjects = boundTextContent?.GetUpdatedEmbeddedObjects();
                            if (embeddedObjects is not null &&
                                embeddedObjects.ContainsKey(args.Index))
                            {
                                var embeddedObject = embeddedObjects.GetEmbeddedObject(args.Index);

                                // See if it's an inbound message asset, which links to its message list.
                                if (embeddedObject?.LinkedObject is Resonance.Process.Messages.InboundMessageAsset msg)
                                {
                                    if (msg.MessageList is not null &&
                                        msg.MessageList.StorageItem is not null &&
                                        ResonanceCommands.ViewFileInfoWindow.CanExecute(msg.MessageList.StorageItem, this))
                                    {
                                        this.viewFileInfoMenuItem.DataContext = embeddedObject;
                                        this.viewFileInfoMenuItem.CommandParameter = msg.MessageList.StorageItem;
                                        this.viewFileInfoMenuItem.Visibility = Visibility.Visible;
                                        this.customSeparator.Visibility = Visibility.Visible;
                                    }
                                }
                                else if (embeddedObject?.LinkedObject?.StorageItem is not null &&
                                    ResonanceCommands.ViewFileInfoWindow.CanExecute(embeddedObject.LinkedObject.StorageItem, this))
                                {
                                    this.viewFileInfoMenuItem.DataContext = embeddedObject;
                                    this.viewFileInfoMenuItem.CommandParameter = embeddedObject.LinkedObject.StorageItem;
                                    this.viewFileInfoMenuItem.Visibility = Visibility.Visible;
                                    this.customSeparator.Visibility = Visibility.Visible;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// In multi-line mode each edit goes straight into Text and the parent, so the parent is
        /// updated before OK is clicked.
        /// </summary>
        private void multiLineTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsMultiLine)
                {
                    this.SetCurrentValue(TextProperty, this.multiLineTextBox.Text);
                    this.ParentPopoutTextBox.SetCurrentValue(PopoutTextBox.TextProperty, this.Text);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Passes CanExecute queries that reach this window on to its Owner, so commands handled
        /// there can be enabled here.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Most command bindings are handled locally, so if they happen to be at this
                // window, and we have an owner, forward the event up.
                if (e.Command != ApplicationCommands.Close) // Closing doesn't make sense at this level.
                {
                    // When no Owner is set, the query is dropped.
                    this.Owner?.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Unlike CanExecute, every command is forwarded here, Close included.
        /// </summary>
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Most command bindings are handled locally, so if they happen to be at this
                // window, and we have an owner, forward the event up.
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels to this handler before the editor handles the key, so setting
        /// Handled here stops the line break or tab from being inserted.
        /// </summary>
        private void multiLineTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.AllowEnterAndTabKeys == false)
                {
                    // Key.Enter and Key.Return share one value in WPF, so this test matches a
                    // single key.
                    if (e.Key == Key.Enter || e.Key == Key.Return)
                    {
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Tab)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

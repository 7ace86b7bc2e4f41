/*
 * A WPF user control that shows and edits the content of one ContentCell. Update picks a tab from
 * the type of the cell's content, and it runs when SelectedCell changes, when the control loads,
 * and after the edit, clear and refresh commands. The drag-over and drop handlers accept file
 * storage items and web slots. They check each file against the Allow* flags, load it through the
 * current client session, convert a few object types, embed the result into the target text box or
 * rich text editor, and then notify the toolbar. The public text methods pass calls to the inner
 * rich text editor only while its HTML edit tab is selected. The _isControlLoaded flag is set on
 * Loaded and cleared on Unloaded, and while it is false Update only shows the no-content tab.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class ContentCellEditor : UserControl
    {
        /// <summary>
        /// The cell being edited. Assigning a different cell triggers Update through the change
        /// callback, and a null cell shows the no-content tab.
        /// </summary>
        public ContentCell? SelectedCell
        {
            get => (ContentCell?)GetValue(SelectedCellProperty);
            set => SetValue(SelectedCellProperty, value);
        }

        /// <summary>
        /// Registered with a null default and OnSelectedCellChanged as its change callback, so
        /// binding or setting this property is what re-renders the editor.
        /// </summary>
        public static readonly DependencyProperty SelectedCellProperty = DependencyProperty.Register(
            "SelectedCell", typeof(ContentCell), typeof(ContentCellEditor),
            new PropertyMetadata(null, OnSelectedCellChanged));

        /// <summary>
        /// Runs Update on the editor instance that owns the property. Any exception goes to the UI
        /// exception handler and does not propagate back into the property system.
        /// </summary>
        private static void OnSelectedCellChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is ContentCellEditor editor)
                {
                    editor.Update();
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A search string that is found and selected once the rich text editor has finished
        /// binding. Update's deferred HTML and text edit branches use it and then reset it to null,
        /// so it applies to a single render only.
        /// </summary>
        public string? DelayedSelectText
        {
            get => (string?)GetValue(DelayedSelectTextProperty);
            set => SetValue(DelayedSelectTextProperty, value);
        }

        public static readonly DependencyProperty DelayedSelectTextProperty = DependencyProperty.Register(
            "DelayedSelectText", typeof(string), typeof(ContentCellEditor),
            new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true. When set, Smart Assets and Assets of the media and text subtypes
        /// listed in CheckFileIsValidForDrop are accepted for dropping.
        /// </summary>
        public bool AllowAllDigitalContent
        {
            get => (bool)GetValue(AllowAllDigitalContentProperty);
            set => SetValue(AllowAllDigitalContentProperty, value);
        }

        public static readonly DependencyProperty AllowAllDigitalContentProperty = DependencyProperty.Register(
            "AllowAllDigitalContent", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(true));

        /// <summary>
        /// Defaults to false. When set, an Asset with subtype "Web Form" is accepted for dropping.
        /// </summary>
        public bool AllowWebFormContent
        {
            get => (bool)GetValue(AllowWebFormContentProperty);
            set => SetValue(AllowWebFormContentProperty, value);
        }

        public static readonly DependencyProperty AllowWebFormContentProperty = DependencyProperty.Register(
            "AllowWebFormContent", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false. The drag-over handler accepts WebSlot data only when this is true.
        /// </summary>
        public bool AllowWebSlots
        {
            get => (bool)GetValue(AllowWebSlotsProperty);
            set => SetValue(AllowWebSlotsProperty, value);
        }

        public static readonly DependencyProperty AllowWebSlotsProperty = DependencyProperty.Register(
            "AllowWebSlots", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false. When set, a narrower set is accepted for dropping: Smart Assets, Text
        /// or Table Assets, and files whose subtype is Localization.
        /// </summary>
        public bool AllowTextOnlyDigitalContent
        {
            get => (bool)GetValue(AllowTextOnlyDigitalContentProperty);
            set => SetValue(AllowTextOnlyDigitalContentProperty, value);
        }

        public static readonly DependencyProperty AllowTextOnlyDigitalContentProperty = DependencyProperty.Register(
            "AllowTextOnlyDigitalContent", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        /// <summary>
        /// The toolbar that edits embedded objects and receives notices about dropped message
        /// lists, localisations and parameter assets. Several paths read it, so it is normally set
        /// by the host.
        /// </summary>
        public ContentEditorToolBar? ContentEditorToolBar
        {
            get => (ContentEditorToolBar?)GetValue(ContentEditorToolBarProperty);
            set => SetValue(ContentEditorToolBarProperty, value);
        }

        public static readonly DependencyProperty ContentEditorToolBarProperty = DependencyProperty.Register(
            "ContentEditorToolBar", typeof(ContentEditorToolBar), typeof(ContentCellEditor),
            new PropertyMetadata(null));

        public bool IsWebBrowserVisible
        {
            get => (bool)GetValue(IsWebBrowserVisibleProperty);
            set => SetValue(IsWebBrowserVisibleProperty, value);
        }

        public static readonly DependencyProperty IsWebBrowserVisibleProperty = DependencyProperty.Register(
            "IsWebBrowserVisible", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(true));

        /// <summary>
        /// Defaults to false. When set, a Smart Asset with subtype "Advanced" is accepted for
        /// dropping.
        /// </summary>
        public bool AllowMessageLists
        {
            get => (bool)GetValue(AllowMessageListsProperty);
            set => SetValue(AllowMessageListsProperty, value);
        }

        public static readonly DependencyProperty AllowMessageListsProperty = DependencyProperty.Register(
            "AllowMessageLists", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        /// <summary>
        /// Defaults to true. When set, a Smart Asset with subtype "Goal" is accepted for dropping.
        /// </summary>
        public bool AllowGoalDrivenContent
        {
            get => (bool)GetValue(AllowGoalDrivenContentProperty);
            set => SetValue(AllowGoalDrivenContentProperty, value);
        }

        public static readonly DependencyProperty AllowGoalDrivenContentProperty = DependencyProperty.Register(
            "AllowGoalDrivenContent", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(true));

        /// <summary>
        /// When true, a dropped WebFormContent is wrapped in a ParameterAttributeAsset bound to the
        /// form's first parameter, instead of being embedded as the form itself.
        /// </summary>
        public bool UseWebFormContentAttributes
        {
            get => (bool)GetValue(UseWebFormContentAttributesProperty);
            set => SetValue(UseWebFormContentAttributesProperty, value);
        }

        public static readonly DependencyProperty UseWebFormContentAttributesProperty = DependencyProperty.Register(
            "UseWebFormContentAttributes", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        public bool HideCellContentHeaderLabel
        {
            get => (bool)GetValue(HideCellContentHeaderLabelProperty);
            set => SetValue(HideCellContentHeaderLabelProperty, value);
        }

        public static readonly DependencyProperty HideCellContentHeaderLabelProperty = DependencyProperty.Register(
            "HideCellContentHeaderLabel", typeof(bool), typeof(ContentCellEditor),
            new PropertyMetadata(false));

        public string SyntaxHighlightingDefinitionName
        {
            get => (string)GetValue(SyntaxHighlightingDefinitionNameProperty);
            set => SetValue(SyntaxHighlightingDefinitionNameProperty, value);
        }

        /// <summary>
        /// The default name comes from the shared globalization resource for HTML.
        /// </summary>
        public static readonly DependencyProperty SyntaxHighlightingDefinitionNameProperty = DependencyProperty.Register(
            nameof(SyntaxHighlightingDefinitionName), typeof(string), typeof(ContentCellEditor),
            new PropertyMetadata(PelneRex.Client.Globalization.Shared.Html));

        /// <summary>
        /// A bubbling routed event, so ancestors of this control can handle it without a direct
        /// reference. It is raised each time the inner rich text editor reports a text change.
        /// </summary>
        public static readonly RoutedEvent RichTextChangedEvent = EventManager.RegisterRoutedEvent(
            "RichTextChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(ContentCellEditor));

        /// <summary>
        /// A CLR wrapper over the routed event, so handlers can be attached with normal event
        /// syntax.
        /// </summary>
        public event RoutedEventHandler RichTextChanged
        {
            add { AddHandler(RichTextChangedEvent, value); }
            remove { RemoveHandler(RichTextChangedEvent, value); }
        }
        
        /// <summary>
        /// Field specifying whether the editor has been completely loaded.
        /// </summary>
        private bool _isControlLoaded = false;

        /// <summary>
        /// Gets the inner <see cref="RichTextEditor"/> that contains the rich text.
        /// </summary>
        public RichTextEditor InnerRichTextEditor
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Exposes the XAML-defined htmlRichTextEditor through InnerRichTextEditor. A transparent
        /// brush, unlike a null background, makes the grid hit-testable across its whole area.
        /// </summary>
        public ContentCellEditor()
        {
            InitializeComponent();

            this.InnerRichTextEditor = this.htmlRichTextEditor;
            this.mainGrid.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Replaces dynamic, web slot or external file content with a new non-raw HTMLContent. With
        /// embedOriginalContent true (the EditItem command), the old content is kept as an embedded
        /// object inside the new HTML. With false (ClearItem), the cell gets empty HTML. Any other
        /// content type, or a null cell or content, is left unchanged.
        /// </summary>
        private void Control_EditContentCell(
            ContentCell contentCell,
            bool embedOriginalContent)
        {
            try
            {
                if (contentCell?.Content != null)
                {
                    if (contentCell.Content.IsDynamic ||
                        contentCell.Content is WebSlot ||
                        contentCell.Content is ExternalFileObject)
                    {
                        // We should convert this to simple HTML so that we don't need
                        // dependent assets.
                        var newContent = new HTMLContent()
                        {
                            IsRawHTML = false
                        };
                        // EmbedObject returns the HTML markup for the embedded object, and that
                        // markup becomes the whole body of the new content.
                        if (embedOriginalContent)
                        {
                            var asHtmlString = newContent.EmbedObject(contentCell.Content, false);
                            newContent.Content = asHtmlString;
                        }

                        // Update the cell's content to the new content.
                        contentCell.Content = newContent;
                        // Replacing Content does not change the SelectedCell property itself, so
                        // its change callback does not fire. Update is called directly to switch
                        // the tab to match the new HTML content.
                        this.Update();
                    }
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refreshes the content cell.
        /// </summary>
        private void Control_RefreshContentCell(ContentCell contentCell)
        {
            try
            {
                this.Update();
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Executes when the CanExecute event of the CommandBinding object is called.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // EditItem and ClearItem on a ContentCell are enabled only for the same three content
            // kinds that Control_EditContentCell converts. EditItem on an EmbeddedObject needs a
            // toolbar and its CanEditEmbeddedObject check. RefreshItem is enabled for any
            // ContentCell, and every other case leaves CanExecute at its false default.
            try
            {
                // A ContentCell parameter with EditItem or ClearItem enters this branch even when
                // its content fails the inner test. It then never reaches the later branches and
                // stays disabled.
                if ((e.Command == ResonanceCommands.EditItem ||
                     e.Command == ResonanceCommands.ClearItem) &&
                    e.Parameter is ContentCell cell)
                {
                    if (cell.Content != null &&
                        (cell.Content.IsDynamic ||
                         cell.Content is WebSlot || cell.Content is ExternalFileObject))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.EditItem &&
                         e.Parameter is EmbeddedObject &&
                         ContentEditorToolBar != null)
                {
                    // A static check on the toolbar class. The instance null check above only
                    // makes sure EditEmbeddedObject has a target later.
                    if (ClientFramework.Controls.ContentEditorToolBar.CanEditEmbeddedObject(
                        (EmbeddedObject)e.Parameter))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshItem && e.Parameter is ContentCell)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Executes when the binding command is called.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The branches are tested in order. EditItem on a cell embeds the old content,
                // while ClearItem casts its parameter straight to ContentCell, since CanExecute
                // enables ClearItem only for ContentCell parameters.
                if (e.Command == ResonanceCommands.EditItem &&
                    e.Parameter is ContentCell theCell)
                {
                    Control_EditContentCell(theCell, true);
                }
                else if (e.Command == ResonanceCommands.EditItem &&
                         e.Parameter is EmbeddedObject)
                {
                    // Opens the toolbar's editor for the embedded object. CanExecute enabled this
                    // case only when a toolbar was present.
                    ContentEditorToolBar.EditEmbeddedObject((EmbeddedObject)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.ClearItem)
                {
                    Control_EditContentCell((ContentCell)e.Parameter, false);
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    Control_RefreshContentCell((ContentCell)e.Parameter);
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Called when drag enter fires
        /// </summary>
        protected void OnContentTextBoxDragEnter(
            object sender,
            DragEventArgs e)
        {
        }

        /// <summary>
        /// Called when drag over is started
        /// </summary>
        protected void OnContentTextBoxDragOver(
            object sender,
            DragEventArgs e)
        {
            // Decides whether the dragged data may be dropped here. For a text box it also moves
            // the caret under the mouse, and for a rich text editor it shows a drop marker.
            try
            {
                String? bindingTo = null;
                TextBoxBase? txt = null;
                ContentCell? ctlContentCell = null;
                // Only single or list file storage items count here. Web slot data is judged
                // separately further down.
                bool canAcceptEvent = e.Data.GetDataPresent(typeof(FileStorageItem)) ||
                                      e.Data.GetDataPresent(typeof(List<FileStorageItem>));

                if (e.Source is TextBox txtBox)
                {
                    txt = txtBox;
                    var bindingExpr = txt.GetBindingExpression(TextBox.TextProperty);
                    // On a plain TextBox, the binding path is only read when the text is bound to
                    // an offer template.
                    if (bindingExpr.DataItem is IOfferTemplate && canAcceptEvent)
                    {
                        bindingTo = bindingExpr.ParentBinding.Path.Path;
                    }
                }
                else if (e.Source is RichTextEditor richTextEditor)
                {
                    if (canAcceptEvent)
                    {
                        var bindingExpr = richTextEditor.GetBindingExpression(RichTextEditor.TextProperty);
                        bindingTo = bindingExpr.ParentBinding.Path.Path;

                        switch (bindingExpr.DataItem)
                        {
                            case ContentLayoutEditor contentLayoutEditor:
                                ctlContentCell = contentLayoutEditor.SelectedCell;
                                break;

                            case ContentCell contentCell:
                                ctlContentCell = contentCell;
                                break;

                            default:
                                break;
                        }
                    }
                }
                
                // Acceptance depends only on the dragged data and the Allow* flags, not on which
                // element is the source.
                bool canObjectAcceptEvent = false;
                
                //get our root object to check against
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    // A single file is acceptable only if CheckFileIsValidForDrop approves it.
                    var file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    canObjectAcceptEvent = CheckFileIsValidForDrop(file);
                }
                else if (e.Data.GetDataPresent(typeof(List<FileStorageItem>)))
                {
                    var files =
                        (List<IStorageItem>)e.Data.GetData(typeof(List<FileStorageItem>));
                    // A list is acceptable as soon as any one item passes. Items that fail are
                    // filtered out later, one by one, in the drop handler.
                    foreach (var file in files)
                    {
                        if (CheckFileIsValidForDrop(file as FileStorageItem))
                        {
                            canObjectAcceptEvent = true;
                            break;
                        }
                    }
                }
                else if (e.Data.GetDataPresent(typeof(WebSlot)) && this.AllowWebSlots)
                {
                    canObjectAcceptEvent = true;
                }

                if (canObjectAcceptEvent)
                {
                    // txt is only set when the source is a TextBox, so this branch moves the text
                    // caret to the drop point to show where the insert will land.
                    if (txt is TextBox theTxt)
                    {
                        var position = MouseLocationHelper.GetMousePosition(txt);
                        // With snapToText true, the nearest character index is returned. With
                        // false, -1 is returned when the point is not over a character, for
                        // example past the end of a line.
                        var mouseOverIndex = theTxt.GetCharacterIndexFromPoint(position, true);
                        var insertIndex = theTxt.GetCharacterIndexFromPoint(position, false);
                        txt.Focus();
                        // When the mouse is right over a character, the caret goes to that index.
                        if (insertIndex > -1)
                        {
                            theTxt.CaretIndex = insertIndex;
                        }
                        else
                        {
                            // Past the end of a line, the caret goes after the nearest character.
                            // For the line "abc", the nearest index 2 gives a caret of 3. On an
                            // empty line the caret stays at the snapped index.
                            var lineIndex = theTxt.GetLineIndexFromCharacterIndex(mouseOverIndex);
                            var lineText = theTxt.GetLineText(lineIndex);
                            var lineLength = theTxt.GetLineLength(lineIndex);
                            if (lineLength == 0 || lineText == @"\r\n" || lineText == @"\r" || lineText == @"\n")
                                theTxt.CaretIndex = mouseOverIndex;
                            else
                                theTxt.CaretIndex = mouseOverIndex + 1;
                        }

                        // A Link effect signals an acceptable drop. Marking the event handled
                        // keeps the default text box drag handling from replacing this effect.
                        e.Effects = DragDropEffects.Link;
                        e.Handled = true;
                    }
                    else if (e.Source is RichTextEditor richTextEditor)
                    {
                        // The rich text editor draws its own insertion marker from the drag event
                        // arguments.
                        richTextEditor.ShowRichTextDropMarker(e);
                        e.Effects = DragDropEffects.Link;
                        e.Handled = true;
                    }
                }
                else
                {
                    // Rejected data is marked handled with no effect, so the cursor shows that a
                    // drop is not allowed.
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checks the validity of the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>If the file is valid, <b>true</b>; otherwise, <b>false</b>.</returns>
        private bool CheckFileIsValidForDrop(FileStorageItem? file)
        {
            // Only the type names Attribute, Asset, Smart Asset and Landing Page can pass. The
            // checks then run in order and the first true result wins. Attribute and Landing Page
            // pass whatever the flags say. For example, an Asset with subtype "Image" passes only
            // under AllowAllDigitalContent, and a "Web Form" Asset only under AllowWebFormContent.
            if (file != null)
            {
                if (file.TypeName == "Attribute" ||
                    file.TypeName == "Asset" ||
                    file.TypeName == "Smart Asset" ||
                    file.TypeName == "Landing Page")
                {
                    if (AllowAllDigitalContent)
                    {
                        // Any Smart Asset passes here. An Asset passes only with one of the eight
                        // listed subtypes.
                        if (file.TypeName == "Smart Asset" ||
                            (file.TypeName == "Asset" &&
                             ((file.SubTypeName == "Text" ||
                              (file.SubTypeName == "HTML") ||
                              (file.SubTypeName == "Image") ||
                              (file.SubTypeName == "Table") ||
                              (file.SubTypeName == "Audio") ||
                              (file.SubTypeName == "Video") ||
                              (file.SubTypeName == "Localization") ||
                              (file.SubTypeName == "Rich Text")))))
                        {
                            return true;
                        }
                    }

                    if (AllowTextOnlyDigitalContent)
                    {
                        // A Smart Asset passes, as does an Asset with subtype Text or Table. The
                        // Localization test sits outside the Asset grouping, so it accepts that
                        // subtype under any of the four allowed type names.
                        if (file.TypeName == "Smart Asset" ||
                            (file.TypeName == "Asset" &&
                             ((file.SubTypeName == "Text" ||
                              (file.SubTypeName == "Table"))) ||
                                file.SubTypeName == "Localization"))
                        {
                            return true;
                        }
                    }

                    // A Goal Smart Asset needs its own flag only when neither digital content flag
                    // has already accepted it.
                    if (AllowGoalDrivenContent &&
                        file.TypeName == "Smart Asset" &&
                        file.SubTypeName == "Goal")
                    {
                        return true;
                    }

                    if (file.TypeName == "Attribute")
                    {
                        return true;
                    }

                    if (file.TypeName == "Landing Page")
                    {
                        return true;
                    }

                    if (AllowWebFormContent &&
                        file.TypeName == "Asset" &&
                        file.SubTypeName == "Web Form")
                    {
                        return true;
                    }

                    if (AllowMessageLists &&
                        file.TypeName == "Smart Asset" &&
                        file.SubTypeName == "Advanced")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Before a copy, this fills the event arguments with the selected cell's text content and
        /// its embedded objects. If the cell has no ITextContent, the arguments are left untouched.
        /// </summary>
        protected void OnContentTextBoxBeforeCopyTextContent(object sender, ResonanceEvents.TextContentEventArgs e)
        {
            try
            {
                if (SelectedCell != null)
                {
                    if (SelectedCell.Content is ITextContent textContent)
                    {
                        e.TextContent = textContent;
                        e.ParentEmbeddedObjects = textContent.EmbeddedObjects;
                    }
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The same as the copy handler, run before a paste, so the pasted text is handled against
        /// the selected cell's embedded objects.
        /// </summary>
        protected void OnContentTextBoxBeforePasteTextContent(object sender, ResonanceEvents.TextContentEventArgs e)
        {
            try
            {
                if (SelectedCell != null)
                {
                    if (SelectedCell.Content is ITextContent textContent)
                    {
                        e.TextContent = textContent;
                        e.ParentEmbeddedObjects = textContent.EmbeddedObjects;
                    }
                }
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Builds a list of loaded objects from the dragged data, checking single file, file list
        /// and web slot formats in that order. It then converts each object, inserts them all at
        /// the mouse position, and notifies the toolbar about the kinds it tracks.
        /// </summary>
        protected void OnContentTextBoxDrop(object sender, DragEventArgs e)
        {
            try
            {
                var droppedObjects = new List<ISerializor>();
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file =
                        (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    // This loads the object through the session and sets the wait cursor, which
                    // the finally block resets.
                    droppedObjects.Add(CheckFileAndGetDroppedObject(file));
                    // A single attribute that may not be placed in content cancels the whole drop
                    // and shows a status bar message.
                    if (droppedObjects[0] is IAttribute attr && !attr.IsAllowedWithinInContent)
                    {
                        //one object dropped, and its not an allowed object for adding into content.
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ThisTypeOfAttributeCannotBeAddedToContent);
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Data.GetDataPresent(typeof(List<FileStorageItem>)))
                {
                    //stores items that we cannot add 
                    List<string> invalidObjectList = new List<string>();
                    var files =
                     (List<IStorageItem>)e.Data.GetData(typeof(List<FileStorageItem>));
                    foreach (var file in files)
                    {
                        var droppedObject = CheckFileAndGetDroppedObject(file as FileStorageItem);

                        if (droppedObject != null)
                        {
                            if (droppedObject is IAttribute attribute && !attribute.IsAllowedWithinInContent)
                            {
                                invalidObjectList.Add(attribute.SystemTypeName);
                                continue;
                            }

                            droppedObjects.Add(droppedObject);
                        }
                    }
                    if (invalidObjectList.Any())
                    {
                        // The names are joined with commas and no spaces. For example, two
                        // rejected types X and Y give "These attribute types cannot be added to
                        // content: X,Y".
                        string message = "These attribute types cannot be added to content: "
                            + String.Join(",", invalidObjectList);
                        UIHelper.SetStatusBarText(message);
                    }
                }
                else if (e.Data.GetDataPresent(typeof(WebSlot)))
                {
                    // Web slots are added here without checking AllowWebSlots again.
                    droppedObjects.Add((WebSlot)e.Data.GetData(typeof(WebSlot)));
                }

                if (droppedObjects.Any())
                {
                    var dropped = new List<ISerializor>();
                    foreach (var appObjectToDrop in droppedObjects)
                    {
                        // A conversion may throw ControlUserException, for example for an empty
                        // message list. That aborts the whole drop before anything is inserted,
                        // and the catch block reports it.
                        dropped.Add(ProcessDroppedObjectSpecialCases(appObjectToDrop));
                    }

                    // Counted after conversion, so two or more localisation objects in one drop
                    // set this flag for each toolbar notice.
                    var hasMultipleLocalisationAssets = dropped.Count(itm => itm is LocalisationContent) > 1;

                    // Get the mouse position on drag/drop, so we can figure out where to insert.
                    var position = InnerRichTextEditor.GetMousePosition(e);
                    var inserted = InsertDroppedObject(
                        e.Source,
                        position,
                        dropped);
                    // Toolbar notices run only after insertion, and only for message assets,
                    // localisations and parameter assets. Other object types are just inserted.
                    foreach (var appObject in dropped)
                    {
                        switch (appObject)
                        {
                            case InboundMessageAsset message:
                                {
                                    this.ContentEditorToolBar.OnMessageListDropped(message);
                                }
                                break;
                            case LocalisationContent localisation:
                                {
                                    this.ContentEditorToolBar.OnLocalisationDropped(localisation, hasMultipleLocalisationAssets);
                                }
                                break;
                            case ParameterAttributeAsset parameterAttributeAsset:
                                {
                                    this.ContentEditorToolBar.OnParameterAssetDropped(parameterAttributeAsset);
                                }
                                break;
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
                // Always clears the wait cursor, which loading a file may have set, whether the
                // drop succeeded or failed.
                Mouse.OverrideCursor = null;
            }

        }

        /// <summary>
        /// Converts dropped objects that need special handling. A message list becomes its first
        /// message asset. A localisation becomes a new wrapper that points at it. A web form
        /// becomes a parameter attribute when UseWebFormContentAttributes is set. Anything else is
        /// returned unchanged, and an empty list, empty localisation or form without parameters
        /// throws a user exception.
        /// </summary>
        private ISerializor ProcessDroppedObjectSpecialCases(ISerializor droppedObject)
        {
            if (droppedObject is MessageListInbound messageListInbound)
            {
                // See if any of the slots in the list has any content.
                var oMsgSlots = messageListInbound.GetMessageAssets();
                if (!oMsgSlots.Any())
                {
                    //This message list does not contain any slots
                    throw ControlUserException.MessageListContainsNoMessageSlotsToDisplayContent();
                }

                // Only select the first message in it.
                droppedObject = oMsgSlots.First();
            }
            else if (droppedObject is LocalisationContent localisation)
            {
                // The wrapper takes the source's name and refers to the dropped localisation as
                // its asset. Its Assets are then checked for emptiness.
                var localContent = new LocalisationContent()
                {
                    Name = localisation.Name,
                    LocalisationContentAsset = localisation
                };
                if (!localContent.Assets.Any())
                {
                    throw new ControlUserException(
                            "Localisation Asset does not contain any assets to display content");
                }
                droppedObject = localContent;
            }
            else if (droppedObject is WebFormContent content && UseWebFormContentAttributes)
            {
                var sourceParameterAttribute = new ParameterAttributeAsset()
                {
                    Name = droppedObject.Name,
                    SourceFileID = droppedObject.ID,
                    SourceFileType = "Web Form",
                    SourceFileObject = content
                };

                // A null or empty parameter list is treated the same way: the form has nothing to
                // bind to.
                if (sourceParameterAttribute.AvailableParameters == null ||
                    !sourceParameterAttribute.AvailableParameters.Any())
                {
                    throw ControlUserException.WebFormContainsNoParameters();
                }

                // The first available parameter becomes the attribute's default binding.
                sourceParameterAttribute.Attribute = sourceParameterAttribute.AvailableParameters.First();
                droppedObject = sourceParameterAttribute;
            }

            return droppedObject;
        }

        /// <summary>
        /// Returns null for a null file or one that CheckFileIsValidForDrop rejects. Otherwise it
        /// sets the wait cursor and loads the full object from the current session. The caller is
        /// responsible for clearing the cursor.
        /// </summary>
        private ISerializor? CheckFileAndGetDroppedObject(FileStorageItem? file)
        {
            if (file != null && CheckFileIsValidForDrop(file))
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var session = ClientSessionHelper.CurrentSession;
                return session.LoadObject(file);
            }

            return null;
        }

        /// <summary>
        /// Inserts the dropped object into the input text box.
        /// </summary>
        private string? InsertDroppedObject(object sourceElement, Point mousePosition, IEnumerable<ISerializor> droppedObjects)
        {
            // Resolves the binding path and target cell from the source element and embeds each
            // dropped object through the cell's HTMLContent or TextContent. The joined markup is
            // then inserted into the text box or rich text editor. It returns that string
            // (possibly empty) when a binding path was found, and otherwise null.
            try
            {
                if (droppedObjects != null)
                {
                    TextBoxBase? txt = null;
                    ContentCell? ctlContentCell = null;
                    String? bindingTo = null;

                    if (sourceElement is TextBox txtBox)
                    {
                        txt = txtBox;
                        bindingTo = txt.GetBindingExpression(TextBox.TextProperty)?.ParentBinding.Path.Path;
                    }
                    else if (sourceElement is RichTextEditor richTextEditor)
                    {
                        var bindingExpr = richTextEditor.GetBindingExpression(RichTextEditor.TextProperty);
                        bindingTo = bindingExpr?.ParentBinding.Path.Path;

                        switch (bindingExpr?.DataItem)
                        {
                            case ContentLayoutEditor layoutEditor:
                                ctlContentCell = layoutEditor.SelectedCell;
                                break;

                            case ContentCell contentCell:
                                ctlContentCell = contentCell;
                                break;

                            default:
                                break;
                        }
                    }

                    if (bindingTo != null)
                    {
                        string contentString = string.Empty;
                        foreach (var droppedObject in droppedObjects)
                        {
                            // Embedding needs a resolved cell that is a text cell or holds
                            // non-dynamic content. Content that is neither HTML nor Text adds no
                            // markup, but the object is still recorded in the session's recent
                            // items.
                            if (ctlContentCell?.Content != null)
                            {
                                if (ctlContentCell.IsTextContentCell ||
                                    !ctlContentCell.Content.IsDynamic)
                                {
                                    switch (ctlContentCell.Content)
                                    {
                                        case HTMLContent htmlContent:
                                            contentString += htmlContent.EmbedObject(droppedObject, false);
                                            break;

                                        case TextContent textContent:
                                            contentString += textContent.EmbedObject(droppedObject, false);
                                            break;
                                    }
                                    var session = ClientSessionHelper.CurrentSession;
                                    session.RecentItems.Add(droppedObject.StorageItem);
                                }
                            }
                        }

                        // Nothing is inserted when no object produced markup.
                        if (!string.IsNullOrEmpty(contentString))
                        {
                            //its a text box, so we can use the existing methods from WPF
                            if (txt is TextBox)
                            {
                                // When the user drops onto a text box we insert the text
                                // at the character nearest the mouse position.
                                var position = MouseLocationHelper.GetMousePosition((TextBox)txt);
                                var txtSource = (TextBox)txt;
                                var mouseOverIndex = txtSource.GetCharacterIndexFromPoint(position, true);
                                var insertIndex = txtSource.GetCharacterIndexFromPoint(position, false);
                                // A non-negative index means the mouse is over a character, and
                                // that index is used unchanged.
                                if (insertIndex > -1)
                                {
                                    insertIndex = insertIndex;
                                }
                                else
                                {
                                    // The same end-of-line rule as in the drag-over handler: after
                                    // the nearest character, or at it on an empty line.
                                    var lineIndex = txtSource.GetLineIndexFromCharacterIndex(mouseOverIndex);
                                    var lineText = txtSource.GetLineText(lineIndex);
                                    var lineLength = txtSource.GetLineLength(lineIndex);
                                    if (lineLength == 0 || lineText == @"\r\n" || lineText == @"\r" ||
                                        lineText == @"\n")
                                        insertIndex = mouseOverIndex;
                                    else
                                        insertIndex = mouseOverIndex + 1;
                                }

                                // An index past the end of the text appends the markup instead of
                                // inserting it.
                                if (insertIndex <= txtSource.Text.Length)
                                {
                                    txtSource.Text = txtSource.Text.Insert(insertIndex, contentString);
                                }
                                else
                                {
                                    txtSource.Text = txtSource.Text + contentString;
                                }

                                // Focus and selection are deferred through the dispatcher so that
                                // they run after the new Text value has been applied. With text
                                // "Hello", an insertIndex of 2 and 10 characters of markup,
                                // characters 2 to 11 end up selected.
                                txt.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                    new System.Action(() =>
                                    {
                                        try
                                        {
                                            txtSource.Focus();
                                            txtSource.Select(insertIndex, contentString.Length);
                                        }
                                        catch (Exception ex)
                                        {
                                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                        }
                                    }));
                            }
                            else if (sourceElement is RichTextEditor richTextEditor)
                            {
                                // Correct the caret
                                richTextEditor.MoveRichTextCaret(mousePosition);
                                richTextEditor.InsertText(contentString);
                            }
                        }
                        return contentString;
                    }
                }

                return null;
            }
            catch (UserException)
            {
                // User exceptions propagate unchanged. Any other failure is wrapped in a control
                // exception that keeps the original as its cause.
                throw;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToInsertTheDroppedObjectProvided(ex);
            }
        }

        /// <summary>
        /// Selects and fills the tab that matches the selected cell's content type. Before load or
        /// without a cell, it shows the no-content tab. Editable HTML and text go to the rich text
        /// tab, with the rest of the work deferred, while dynamic content goes to preview tabs. The
        /// finally block clears any wait cursor, including the one set while an image loads.
        /// </summary>
        public void Update()
        {
            try
            {
                if (_isControlLoaded && SelectedCell != null)
                {
                    IDigitalContent content = SelectedCell.Content;
                    if (content is HTMLContent htmlContent)
                    {
                        // Dynamic HTML in a cell that is not a text cell is only previewed in the
                        // browser, not edited.
                        if (!SelectedCell.IsTextContentCell && SelectedCell.Content.IsDynamic)
                        {
                            // Render as dynamic HTML
                            this.htmlViewerPreviewBrowser.SetHTML(htmlContent, null, "d", null);
                            this.htmlViewerContentTabItem.IsSelected = true;
                        }
                        else
                        {
                            // Render as normal HTML
                            this.htmlEditContentTabItem.IsSelected = true;

                            // Do this BeginInvoke() below to ensure this is run after the fields are completely binded.
                            this.Dispatcher.BeginInvoke(
                                System.Windows.Threading.DispatcherPriority.Normal,
                                new System.Action(() =>
                                {
                                    try
                                    {
                                        if (this.htmlRichTextEditor != null)
                                        {
                                            // SelectedCell is checked again because it may have
                                            // changed before this deferred action runs. A null
                                            // body is normalized to an empty string before the
                                            // editor is refreshed.
                                            if (SelectedCell?.Content is HTMLContent && htmlContent.Content == null)
                                            {
                                                htmlContent.Content = string.Empty;
                                            }

                                            // Only non-raw HTML is pushed into the rich text
                                            // control with UpdateRichTextControl.
                                            if (SelectedCell?.Content is HTMLContent && !htmlContent.IsRawHTML)
                                            {
                                                htmlRichTextEditor.UpdateRichTextControl();
                                            }

                                            if (!string.IsNullOrWhiteSpace(this.DelayedSelectText))
                                            {
                                                this.htmlRichTextEditor.FindFromStart(this.DelayedSelectText, true);
                                                this.DelayedSelectText = null;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                    }
                                })
                            );
                        }
                    }
                    else if (SelectedCell.Content is DynamicTableContent)
                    {
                        // The table preview is built with empty parameter lists, so no preview
                        // parameter values are supplied.
                        var tableText = ((DynamicTableContent)SelectedCell.Content).GetTablePreviewText(
                            new TextPreviewParameters(
                                new List<PreviewParameter>(),
                                [],
                                "d"),
                            true);
                        this.htmlViewerPreviewBrowser.SetHTML(
                            tableText, null);
                        this.htmlViewerContentTabItem.IsSelected = true;
                    }
                    else if (SelectedCell.Content is IWebDynamicContent)
                    {
                        // Web dynamic content is wrapped in a temporary HTMLContent only for
                        // previewing. The cell's own content is not changed.
                        var tempContent = new HTMLContent();
                        tempContent.Content = tempContent.EmbedObject(SelectedCell.Content, false);
                        this.htmlViewerPreviewBrowser.SetHTML(
                            tempContent, null, "d", null);
                        this.htmlViewerContentTabItem.IsSelected = true;
                    }
                    else if (SelectedCell.Content is WebFormContent)
                    {
                        // Attempt to show the web form building experience.
                        this.webFormContentTabItem.IsSelected = true;
                    }
                    else if (SelectedCell.Content is IImageContent)
                    {
                        // This content is image content, so it is shown in the image tab.
                        var imageContent = (SelectedCell.Content as IImageContent) as ImageContentFile;
                        if (imageContent.ImageStream == null)
                        {
                            // The image has not been loaded yet, so load the file attachment.
                            Mouse.OverrideCursor = Cursors.Wait;
                            PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.LoadFileAttachment(ClientSessionHelper.CurrentSession, imageContent, true);
                        }
                        this.imageContentTabItem.IsSelected = true;
                    }
                    else if (SelectedCell.Content is TextContent tContent)
                    {
                        // Dynamic text in a cell that is not a text cell is rendered as a text
                        // preview from the content's own preview parameters and shown read-only in
                        // the text tab.
                        if (!SelectedCell.IsTextContentCell && SelectedCell.Content.IsDynamic)
                        {
                            // Render as dynamic text
                            var previewParams = tContent.GetPreviewParameters();
                            var textPreview = tContent.GetTextPreview(previewParams, "d");
                            this.textContentTextBox.Text = textPreview;
                            this.textContentTabItem.IsSelected = true;
                        }
                        else
                        {
                            // Render as normal HTML
                            this.htmlEditContentTabItem.IsSelected = true;

                            // Do this BeginInvoke() below to ensure this is run after the fields are completely binded.
                            this.Dispatcher.BeginInvoke(
                                System.Windows.Threading.DispatcherPriority.Normal,
                                new System.Action(() =>
                                {
                                    try
                                    {
                                        if (this.htmlRichTextEditor != null)
                                        {
                                            // The cell is read again inside the deferred action,
                                            // and a null text body is set to an empty string for
                                            // the editor.
                                            TextContent? tiContent = SelectedCell?.Content as TextContent;
                                            if (tiContent != null && tiContent.Content == null)
                                            {
                                                tiContent.Content = string.Empty;
                                            }

                                            if (!string.IsNullOrWhiteSpace(this.DelayedSelectText))
                                            {
                                                this.htmlRichTextEditor.FindFromStart(this.DelayedSelectText, true);
                                                this.DelayedSelectText = null;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                    }
                                })
                            );
                        }
                    }
                    else if (SelectedCell.Content is WebSlot)
                    {
                        // Use the web slot content tab.
                        this.webSlotContentTabItem.IsSelected = true;
                    }
                    else if (SelectedCell.Content is ExternalFileObject)
                    {
                        // Use the external file content tab.
                        this.externalFileContentTabItem.IsSelected = true;
                    }
                    else
                    {
                        this.notSupportedTabItem.IsSelected = true;
                    }
                }
                else
                {
                    // Also reached while the control is not loaded, so changes made before Loaded
                    // show this tab until Loaded calls Update again.
                    this.noContentTabItem.IsSelected = true;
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
        /// This method and the ones after it act only while the HTML edit tab is selected. On any
        /// preview tab they do nothing.
        /// </summary>
        public void InsertText(string text)
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.InsertText(text);
            }
        }

        public void ClearText()
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.ClearText();
            }
        }

        public void InsertHyperlink(string text, string url)
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.InsertHyperlink(text, url);
            }
        }

        public void FindFromStart(string findText, bool isForward)
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.FindFromStart(findText, isForward);
            }
        }

        public void Find(string findText, bool isForward)
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.Find(findText, isForward);
            }
        }

        public void FindAndReplace(string findText, string replaceText, bool isForward)
        {
            if (this.htmlEditContentTabItem.IsSelected)
            {
                this.htmlRichTextEditor.FindAndReplace(findText, replaceText, isForward);
            }
        }

        /// <summary>
        /// Relays each text change from the inner rich text editor as this control's bubbling
        /// RichTextChanged event.
        /// </summary>
        private void htmlRichTextEditor_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(RichTextChangedEvent));
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fills the event's EmbeddedObject with the object at the clicked merge field index, so
        /// the rich text editor can act on it. Nothing is set when there is no toolbar, when the
        /// content is not ITextContent, or when the index is unknown.
        /// </summary>
        private void htmlRichTextEditor_MergeFieldRightClicked(
            object sender,
            TextClickedRoutedEventArgs e)
        {
            try
            {
                // Retrieve the object that was clicked on.
                if (this.ContentEditorToolBar != null)
                {
                    if (this.SelectedCell?.Content is ITextContent tiContent)
                    {
                        // A fresh embedded object map is requested so that the index matches the
                        // current text.
                        EmbeddedObjects objects = tiContent.GetUpdatedEmbeddedObjects();
                        if (objects.ContainsKey(e.Index))
                        {
                            e.EmbeddedObject = objects.GetEmbeddedObject(e.Index);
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
        /// Dispatched when the user control loads.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag must be set before Update runs, or Update would show the no-content tab
                // again.
                this._isControlLoaded = true;
                this.Update();
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Dispatched when the user control is unloaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // After unloading, any Update, including one triggered by a SelectedCell change,
                // shows only the no-content tab until the control is loaded again.
                this._isControlLoaded = false;
            }
            catch (Exception ex)
            {   
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

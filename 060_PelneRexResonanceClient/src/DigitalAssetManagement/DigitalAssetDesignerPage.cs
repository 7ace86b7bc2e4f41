namespace PelneRex.Resonance.Client.DigitalAssetManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Threading;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    
    /// <summary>
    /// Base for all pages that are put into <see cref="DigitalAssetDesignerView"/>. These
    /// require the <see cref="DigitalContent"/> that is being edited, and also can access
    /// the toolbar buttons and control the toolbox.
    /// </summary>
    public class DigitalAssetDesignerPage : Page, IDigitalAssetDesignerPage, INotifyPropertyChanged
    {
        #region Dependency Properties

        /// <summary>
        /// Indicates whether the current page has already been initialised.
        /// </summary>
        private bool PageInitialised;

        /// <summary>
        /// Indicates whether the page needs to re-register events after being unloaded.
        /// </summary>
        private bool AreEventsRegistered;

        /// <summary>
        /// The dependency property that stores the current <see cref="IDigitalContent"/> being
        /// edited.
        /// </summary>
        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register("CurrentItem",  typeof(IDigitalContent), typeof(DigitalAssetDesignerPage), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnCurrentItemChanged)));

        /// <summary>
        /// The dependency property that stores the content margin for each page.
        /// </summary>
        public static readonly DependencyProperty TitleMarginProperty = DependencyProperty.Register("TitleMargin", typeof(Thickness), typeof(DigitalAssetDesignerPage));

        /// <summary>
        /// The dependency property that stores extra title content for each page.
        /// </summary>
        public static readonly DependencyProperty TitleExtraContentProperty = DependencyProperty.Register("TitleExtraContent", typeof(object), typeof(DigitalAssetDesignerPage));

        /// <summary>
        /// The dependency property that stores whether the web browser controls should be hidden.
        /// </summary>
        public static readonly DependencyProperty HideWebBrowserControlsProperty = DependencyProperty.Register("HideWebBrowserControls", typeof(bool), typeof(DigitalAssetDesignerPage), new FrameworkPropertyMetadata(false));

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DigitalAssetDesignerPage()
        {
            this.Loaded += this.DigitalAssetDesignerPage_Loaded;
            this.Unloaded += this.DigitalAssetDesignerPage_Unloaded;
        }

        #endregion

        #region Properties and Commands

        /// <summary>
        /// Gets or sets the current digital content being edited.
        /// </summary>
        public IDigitalContent CurrentItem
        {
            get
            {
                // The value may be null when no content is being edited.
                return (IDigitalContent)GetValue(CurrentItemProperty);
            }

            set
            {
                SetValue(CurrentItemProperty, value);
            }
        }

        /// <summary>
        /// Handles when the current item changes.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event</param>
        private static void OnCurrentItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var page = sender as DigitalAssetDesignerPage;
                if(page != null)
                {
                    // The flag guards against subscribing twice. The page can be unloaded and
                    // reloaded, and the Loaded and Unloaded handlers subscribe and unsubscribe the
                    // same handler.
                    if (e.OldValue is IDigitalContent && page.AreEventsRegistered)
                    {
                        (e.OldValue as IDigitalContent).PropertyChanged -= page.OnCurrentItemPropertyChanged;
                        page.AreEventsRegistered = false;
                    }
                    // The handler is attached only if nothing is currently attached. This keeps
                    // exactly one subscription on the current item.
                    if (e.NewValue is IDigitalContent && !page.AreEventsRegistered)
                    {
                        (e.NewValue as IDigitalContent).PropertyChanged += page.OnCurrentItemPropertyChanged;
                        page.AreEventsRegistered = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets the child content margin for each page
        /// </summary>
        public Thickness TitleMargin
        {
            get
            {
                return (Thickness)GetValue(TitleMarginProperty);
            }

            set
            {
                SetValue(TitleMarginProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the extra title content.
        /// </summary>
        public object TitleExtraContent
        {
            get
            {
                return (object)GetValue(TitleExtraContentProperty);
            }

            set
            {
                SetValue(TitleExtraContentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the web browser controls should be forcefully hidden.
        /// </summary>
        public bool HideWebBrowserControls
        {
            get
            {
                return (bool)GetValue(HideWebBrowserControlsProperty);
            }

            set
            {
                SetValue(HideWebBrowserControlsProperty, value);
            }
        }

        /// <summary>
        /// Gets the current session.
        /// </summary>
        protected ClientSession CurrentSession { get; private set; }


        #endregion

        #region Methods

        /// <summary>
        /// Initialises the page
        /// </summary>
        /// <param name="currentSession">The current session</param>
        public void Initialise(ClientSession currentSession)
        {
            this.CurrentSession = currentSession;

            // The session is replaced on every call, but OnInitaliseComplete runs only once for
            // each page instance.
            if (!this.PageInitialised)
            {
                this.PageInitialised = true;
                this.OnInitaliseComplete();
            }
        }

        /// <summary>
        /// Called after page has been navigated to
        /// </summary>
        /// <param name="sourcePageTitle">The title of the page that called the current page</param>
        /// <param name="fullPath">The full path to the current page</param>
        /// <param name="arguments">Extra arguments for the current page</param>
        public virtual void OnAfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
        }

        public virtual void OnAfterPageLostFocus()
        {
        }

        /// <summary>
        /// Gets a value indicating whether toolbox is visible.
        /// </summary>
        public virtual bool IsToolboxVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the custom toolbox
        /// </summary>
        public virtual List<ToolboxGroup> ToolboxGroups
        {
            get
            {
                // A new empty list is returned on each call, so callers may modify it freely.
                return new List<ToolboxGroup>();
            }
        }

        /// <summary>
        /// Gets whether the toolbar commands can be accessed
        /// </summary>
        /// <returns>True if the toolbar commands can be accessed</returns>
        public virtual bool CanAccessToolbar()
        {
            return true;
        }

        /// <summary>
        /// Called before current item changes.
        /// </summary>
        /// <param name="newItem">The new digital content being edited</param>
        public virtual void OnBeforeCurrentItemChanged(IDigitalContent newItem)
        {
        }

        /// <summary>
        /// Called after current item changes.
        /// </summary>
        public virtual void OnCurrentItemChanged()
        {
        }

        /// <summary>
        /// Called before the current item is about to be saved.
        /// </summary>
        /// <param name="forceSaveAs">Whether to save the digital content under a differrent name</param>
        /// <param name="commandParameter">The command parameter for the save command</param>
        /// <param name="cancel">Whether to cancel the save</param>
        public virtual void OnBeforeCurrentItemSaved(bool forceSaveAs, object commandParameter, ref bool cancel)
        {
        }

        /// <summary>
        /// Called when the page is loaded for the very first time.
        /// </summary>
        protected virtual void OnInitaliseComplete()
        {
        }

        /// <summary>
        /// Handles when a property is changed on the CurrentItem.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        protected virtual void OnCurrentItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Intentionally blank.
        }

        /// <summary>
        /// Handles when a <see cref="FileStorageItem"/> is dragged over a <see cref="TextBox"/>. The 
        /// <see cref="FileStorageItem"/> *must* be an attribute file (or Asset).
        /// </summary>
        protected void HandleContentTextBoxDragOver(object sender, DragEventArgs e, object extraData = null)
        {
            try
            {
                // Without an item being edited, drops are ignored. The validity rules depend on
                // the content type.
                if (this.CurrentItem == null)
                {
                    return;
                }

                TextBoxBase sourceTextBoxBase = this.GetTextBoxBaseFromObject(e.Source);

                // Only text boxes and rich text editors take part. Drags over other sources are
                // left to their own handlers.
                if (sourceTextBoxBase != null || e.Source is RichTextEditor)
                {
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        FileStorageItem file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                        this.ShowDragAndDropStatus(file, e, sourceTextBoxBase);
                    }
                    else if (e.Data.GetDataPresent(typeof(List<FileStorageItem>)))
                    {
                        List<IStorageItem> sourceFiles = (List<IStorageItem>)e.Data.GetData(typeof(List<FileStorageItem>));
                        // Only the first file that suits the current content type decides the drop
                        // feedback. A list containing no suitable file leaves the drag effects
                        // unchanged.
                        IStorageItem file = sourceFiles.FirstOrDefault(fil => this.CheckFileIsValidForDrop(fil as FileStorageItem));
                        if (file != null)
                        {
                            this.ShowDragAndDropStatus(file as FileStorageItem, e, sourceTextBoxBase);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ShowDragAndDropStatus(FileStorageItem file, DragEventArgs e, TextBoxBase sourceTextBoxBase)
        {
            // Only these four storage types affect the drag effects. Any other type leaves e
            // unchanged, so the drag falls back to the control's default handling.
            if (file.TypeName == "Attribute" || file.TypeName == "Asset" || file.TypeName == "Smart Asset" || file.TypeName == "Landing Page")
            {
                bool validFile = this.CheckFileIsValidForDrop(file);
                if (validFile)
                {
                    if (sourceTextBoxBase is TextBox textBox)
                    {
                        Point mouseLocation = MouseLocationHelper.GetMousePosition(sourceTextBoxBase);
                        // With snapToText set to true this returns the nearest character index
                        // even when the mouse is not over text. It is used only as a fallback when
                        // the exact lookup below returns -1.
                        int currentIndex = textBox.GetCharacterIndexFromPoint(mouseLocation, true);
                        // With snapToText set to false this returns -1 unless the mouse is
                        // directly over a character. A non-negative value is used as the caret
                        // position as it stands.
                        int caretIndex = textBox.GetCharacterIndexFromPoint(mouseLocation, false);
                        textBox.Focus();

                        if (caretIndex > -1)
                        {
                            textBox.CaretIndex = caretIndex;
                        }
                        else
                        {
                            int line = textBox.GetLineIndexFromCharacterIndex(currentIndex);
                            string lineText = textBox.GetLineText(line);
                            int lineLength = textBox.GetLineLength(line);
                            // A line holding only a line break, or nothing, has no character after
                            // the nearest one to step past, so the caret stays on the nearest
                            // index. Stepping past it would push the caret onto the next line.
                            if (lineLength == 0 || lineText == "\r\n" || lineText == "\r" || lineText == "\n")
                            {
                                textBox.CaretIndex = currentIndex;
                            }
                            else
                            {
                                // The point lies beyond the last character of a non-empty line, so
                                // the caret goes after the nearest character rather than before
                                // it. For example, pointing past "abc" snaps to index 2, and the
                                // caret lands at 3.
                                textBox.CaretIndex = currentIndex + 1;
                            }
                        }

                        e.Effects = DragDropEffects.Move;
                        e.Handled = true;
                        return;
                    }

                    if (e.Source is RichTextEditor richTextEditor)
                    {
                        richTextEditor.ShowRichTextDropMarker(e);
                        e.Effects = DragDropEffects.Move;
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // A supported type that does not fit the current content type is explicitly
                    // refused, so the cursor shows that no drop is possible.
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Check whether a filestorageItem is valid for drop or not based on the current active content type.
        /// </summary>
        /// <param name="file">The file being dropped</param>
        /// <returns>True if the file can be dropped into the current content</returns>
        private bool CheckFileIsValidForDrop(FileStorageItem file)
        {
            bool validFile = false;

            // The set of allowed types depends on the content kind. Text content takes no HTML,
            // image, audio or video assets and no landing pages. Dynamic tables take everything
            // HTML takes except landing pages. Any other content kind accepts nothing.
            if (this.CurrentItem is TextContent)
            {
                if ((file.TypeName == "Attribute") || file.TypeName == "Smart Asset" || (file.TypeName == "Asset" && (file.SubTypeName == "Text" || file.SubTypeName == "Table")))
                {
                    validFile = true;
                }
            }
            else if (this.CurrentItem is HTMLContent)
            {
                if ((file.TypeName == "Attribute") || file.TypeName == "Landing Page" || file.TypeName == "Smart Asset" || (file.TypeName == "Asset" && (file.SubTypeName == "Text" || file.SubTypeName == "HTML" || file.SubTypeName == "Image" || file.SubTypeName == "Table" || file.SubTypeName == "Audio" || file.SubTypeName == "Video")))
                {
                    validFile = true;
                }
            }
            else if (this.CurrentItem is DynamicTableContent)
            {
                if ((file.TypeName == "Attribute") || file.TypeName == "Smart Asset" || (file.TypeName == "Asset" && (file.SubTypeName == "Text" || file.SubTypeName == "HTML" || file.SubTypeName == "Image" || file.SubTypeName == "Table" || file.SubTypeName == "Audio" || file.SubTypeName == "Video")))
                {
                    validFile = true;
                }
            }
            return validFile;
        }

        /// <summary>
        /// Handles when a <see cref="FileStorageItem"/> is dropped on a <see cref="TextBox"/>. Only 
        /// attribute, asset, smart asset and landing page files are embedded.
        /// </summary>
        protected void HandleContentTextBoxDrop(object sender, DragEventArgs e, object extraData = null)
        {
            try
            {
                if (this.CurrentItem == null)
                {
                    return;
                }

                TextBoxBase sourceTextBoxBase = this.GetTextBoxBaseFromObject(e.Source);

                if (sourceTextBoxBase != null || e.Source is RichTextEditor)
                {
                    RichTextEditor source = e.Source as RichTextEditor;
                    // The drop marker shown during the drag must be hidden and the caret restored
                    // whether or not anything ends up being inserted.
                    if (source != null && source.InnerRichTextBox.ActiveEditorPresenter != null)
                    {
                        var currentEditorPresenter = (RichTextEditor)e.Source;
                        currentEditorPresenter.InnerRichTextBox.ActiveEditorPresenter.HideDropMarker();
                        currentEditorPresenter.InnerRichTextBox.ActiveEditorPresenter.ShowCaret();
                    }

                    string contentString = null;
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        FileStorageItem file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                        contentString = this.ProcessDroppedFile(file, e, extraData);
                    }
                    else if (e.Data.GetDataPresent(typeof(List<FileStorageItem>)))
                    {
                        StringBuilder builder = new StringBuilder();

                        List<IStorageItem> sourceFiles = (List<IStorageItem>)e.Data.GetData(typeof(List<FileStorageItem>));
                        // Each file is processed in list order and the results are joined with no
                        // separator. Files that produce nothing contribute an empty string.
                        foreach(var file in sourceFiles)
                        {
                            builder.Append(this.ProcessDroppedFile(file as FileStorageItem, e, extraData));
                        }
                        contentString = builder.ToString();
                    }

                    // An empty result means nothing was embedded: the type was unsupported,
                    // loading failed, the attribute was not allowed in content, or the dynamic
                    // table part was unknown. In that case the editor is left untouched.
                    if (!string.IsNullOrEmpty(contentString))
                    {
                        if (sourceTextBoxBase is TextBox sourceTextBox)
                        {
                            Point mouseLocation = MouseLocationHelper.GetMousePosition(sourceTextBoxBase);
                            int currentIndex = sourceTextBox.GetCharacterIndexFromPoint(mouseLocation, true);
                            int caretIndex = sourceTextBox.GetCharacterIndexFromPoint(mouseLocation, false);
                            
                            int insertIndex;
                            if (caretIndex > -1)
                            {
                                insertIndex = caretIndex;
                            }
                            else
                            {
                                int line = sourceTextBox.GetLineIndexFromCharacterIndex(currentIndex);
                                string lineText = sourceTextBox.GetLineText(line);
                                int lineLength = sourceTextBox.GetLineLength(line);
                                // This uses the same caret rule as ShowDragAndDropStatus, so the
                                // text is inserted where the caret was shown during the drag. If
                                // either copy changes, the other must change with it.
                                if (lineLength == 0 || lineText == "\r\n" || lineText == "\r" || lineText == "\n")
                                {
                                    insertIndex = currentIndex;
                                }
                                else
                                {
                                    insertIndex = currentIndex + 1;
                                }
                            }

                            // The index can be one past a trailing character, which is outside
                            // what Insert accepts. Any index beyond the text length falls back to
                            // appending.
                            if (insertIndex <= sourceTextBox.Text.Length)
                            {
                                sourceTextBox.Text = sourceTextBox.Text.Insert(insertIndex, contentString);
                            }
                            else
                            {
                                sourceTextBox.Text += contentString;
                            }

                            // The selection is deferred until the dispatcher is idle, so the Text
                            // assignment above has finished its layout and focus handling first.
                            // The captured insertIndex and contentString select exactly the
                            // embedded text.
                            sourceTextBox.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => 
                            {
                                try
                                {
                                    sourceTextBox.Focus();
                                    sourceTextBox.Select(insertIndex, contentString.Length);
                                }
                                catch (Exception ex)
                                {
                                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                }
                            }));
                        }
                        else
                        {
                            var richTextEditor = e.Source as RichTextEditor;
                            if (richTextEditor != null)
                            {
                                richTextEditor.MoveRichTextCaret(e);
                                richTextEditor.InsertText(contentString);
                            }
                        }
                    }

                    // Embedding changes the content without the usual input events, so command
                    // CanExecute states are re-evaluated, for example the save command.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // ProcessDroppedFile sets the wait cursor for each embeddable file. Clearing it in
                // finally restores the normal cursor after early returns and exceptions too.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handles the working out of the content being dropped in the editor view (as one string), according to the <see cref="FileStorageItem"/> being dropped
        /// </summary>
        /// <param name="file">The file being dropped</param>
        /// <param name="e">The drag event arguments</param>
        /// <param name="extraData">Names the part of a dynamic table the file is dropped into</param>
        /// <returns>The content to insert into the editor</returns>
        private string ProcessDroppedFile(FileStorageItem file, DragEventArgs e, object extraData = null)
        {
            string contentString = string.Empty;
            if (file.TypeName == "Attribute" || file.TypeName == "Asset" || file.TypeName == "Smart Asset" || file.TypeName == "Landing Page")
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The stored file is loaded through the current session, so Initialise must have
                // been called before any drop happens.
                ISerializor sourceFile = this.CurrentSession.LoadObject(file);

                var sourceAttribute = sourceFile as Resonance.Attribute.IAttribute;
                // An attribute that is flagged as not allowed in content is reported on the status
                // bar, and an empty string is returned, so nothing is inserted.
                if (sourceAttribute != null && sourceAttribute.IsAllowedWithinInContent == false)
                {
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ThisTypeOfAttributeCannotBeAddedToContent);
                    e.Handled = true;
                }
                else if (sourceFile != null)
                {
                    if (this.CurrentItem is TextContent textContent)
                    {
                        contentString = textContent.EmbedObject(sourceFile, false);
                        // Text content keeps references to the external text files it embeds, so
                        // these are refreshed after each embed.
                        DigitalAssetHelper.UpdateExternalTextFileReferences(this.CurrentSession, this.CurrentItem as TextContent);
                    }
                    else if (this.CurrentItem is HTMLContent htmlContent)
                    {
                        contentString = htmlContent.EmbedObject(sourceFile, false);
                    }
                    else if (this.CurrentItem is DynamicTableContent dynamicTableContent)
                    {
                        // extraData names which section of the dynamic table received the drop.
                        // Any value other than the six names listed, or a value that is not a
                        // string, embeds nothing.
                        if (extraData is string)
                        {
                            switch ((string)extraData)
                            {
                                case "HTMLContent":
                                    contentString = dynamicTableContent.CustomHTMLContent.EmbedObject(sourceFile, false);
                                    break;
                                case "HTMLHeader":
                                    contentString = dynamicTableContent.CustomHTMLHeader.EmbedObject(sourceFile, false);
                                    break;
                                case "HTMLFooter":
                                    contentString = dynamicTableContent.CustomHTMLFooter.EmbedObject(sourceFile, false);
                                    break;
                                case "TextContent":
                                    contentString = dynamicTableContent.CustomTextContent.EmbedObject(sourceFile, false);
                                    break;
                                case "TextHeader":
                                    contentString = dynamicTableContent.CustomTextHeader.EmbedObject(sourceFile, false);
                                    break;
                                case "TextFooter":
                                    contentString = dynamicTableContent.CustomTextFooter.EmbedObject(sourceFile, false);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return contentString;
        }

        /// <summary>
        /// Gets the text box base from the specified object/dependency object.
        /// </summary>
        /// <param name="obj">The source object</param>
        private TextBoxBase GetTextBoxBaseFromObject(object obj)
        {
            // This returns the object itself when it is a TextBoxBase and null otherwise. It does
            // not search the visual tree.
            var textBoxBase = obj as TextBoxBase;
            if (textBoxBase != null)
            {
                return textBoxBase;
            }

            return null;
        }

        /// <summary>
        /// Handles the loaded event of this page.
        /// </summary>
        private void DigitalAssetDesignerPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A page that is loaded again re-attaches to the item it was detached from on
                // Unloaded. This way, item changes made while the page was off screen are not
                // tracked.
                if (this.CurrentItem != null && this.AreEventsRegistered == false)
                {
                    this.CurrentItem.PropertyChanged += this.OnCurrentItemPropertyChanged;
                    this.AreEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the unloaded event of this page.
        /// </summary>
        private void DigitalAssetDesignerPage_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The subscription is detached on unload so a long-lived content item does not
                // keep an unloaded page alive through its PropertyChanged event.
                if (this.CurrentItem != null && this.AreEventsRegistered == true)
                {
                    this.CurrentItem.PropertyChanged -= this.OnCurrentItemPropertyChanged;
                    this.AreEventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Raise the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler is not needed here because this is only raised from the UI
            // thread, where the page lives.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a value of a property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}

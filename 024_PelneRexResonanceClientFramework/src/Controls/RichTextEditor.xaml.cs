/*
 * Wraps two editors behind one HTML string: a RadRichTextBox for rich-text editing and an
 * AvalonEdit TextEditor for raw HTML, with IsRawHTML choosing which tab is shown. The Text
 * dependency property is the shared value. Raw edits flow into it from mainTextBox_TextChanged,
 * and rich edits flow into it from mainRTB_DocumentContentChanged through htmlDataProvider.
 * UpdateRichTextControl pushes Text back into the rich editor, using _suppressTextChangedEvents so
 * that push is not echoed straight back. Copy, cut, paste and file upload raise
 * BeforeCopyTextContent or BeforePasteTextContent so listeners can supply the embedded-object
 * data. That data is packed into, or resolved out of, a TextContentCopyItem. Find, replace,
 * drag-caret and hyperlink helpers each branch on IsRawHTML to act on whichever editor is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.RichTextBoxUI;
using Telerik.Windows.Controls.RichTextBoxUI.Menus;
using Telerik.Windows.Documents;
using Telerik.Windows.Documents.FormatProviders.Html;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.RichTextBoxCommands;
using Telerik.Windows.Documents.Selection;
using Telerik.Windows.Documents.TextSearch;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class RichTextEditor : UserControl
    {
        #region Events / Routed Events
        /// <summary>
        /// Routed wrapper over TextChangedEvent, which bubbles. It is raised on every change of the
        /// Text property and again whenever the editor switches between rich-text and HTML mode.
        /// </summary>
        public event RoutedEventHandler TextChanged
        {
            add
            {
                AddHandler(TextChangedEvent, value);
            }
            remove
            {
                RemoveHandler(TextChangedEvent, value);
            }
        }

        /// <summary>
        /// Handler shape for MergeFieldRightClicked. The args carry the merge path found under the
        /// mouse, and listeners may set an EmbeddedObject on them for the context menu to use.
        /// </summary>
        public delegate void TextClickedRoutedEventHandler(object sender, TextClickedRoutedEventArgs e);

        /// <summary>
        /// Raised from mainTextBox_ContextMenuOpening only when a merge field path is found at the
        /// right-clicked offset of the raw HTML text.
        /// </summary>
        public event TextClickedRoutedEventHandler MergeFieldRightClicked
        {
            add
            {
                AddHandler(MergeFieldRightClickedEvent, value);
            }
            remove
            {
                RemoveHandler(MergeFieldRightClickedEvent, value);
            }
        }

        /// <summary>
        /// Attached-event style helper, so any UIElement in the tree can listen for the bubbling
        /// MergeFieldRightClickedEvent. A DependencyObject that is not a UIElement is silently
        /// ignored.
        /// </summary>
        public static void AddMergeFieldRightClickedHandler(DependencyObject d, TextClickedRoutedEventHandler handler)
        {
            if (d is UIElement element)
            {
                element.AddHandler(MergeFieldRightClickedEvent, handler);
            }
        }

        /// <summary>
        /// Counterpart of AddMergeFieldRightClickedHandler. As with adding, nothing happens for a
        /// non-UIElement.
        /// </summary>
        public static void RemoveMergeFieldRightClickedHandler(DependencyObject d, TextClickedRoutedEventHandler handler)
        {
            if (d is UIElement element)
            {
                element.RemoveHandler(MergeFieldRightClickedEvent, handler);
            }
        }

        /// <summary>
        /// Listeners must set ParentEmbeddedObjects on the args. The menu copy/cut path throws when
        /// it stays null, while the raw-editor copy handler then leaves the default clipboard data
        /// untouched.
        /// </summary>
        public event ResonanceEvents.TextContentRoutedEventHandler BeforeCopyTextContent
        {
            add
            {
                AddHandler(BeforeCopyTextContentEvent, value);
            }
            remove
            {
                RemoveHandler(BeforeCopyTextContentEvent, value);
            }
        }

        /// <summary>
        /// Listeners set TextContent on the args. When it stays null, the paste command throws,
        /// file upload falls back to the raw file text, and the raw-editor paste handler lets the
        /// default paste go through.
        /// </summary>
        public event ResonanceEvents.TextContentRoutedEventHandler BeforePasteTextContent
        {
            add
            {
                AddHandler(BeforePasteTextContentEvent, value);
            }
            remove
            {
                RemoveHandler(BeforePasteTextContentEvent, value);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Binds two-way by default, so a plain binding on Text receives edits from either editor
        /// without Mode=TwoWay. Default is an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RichTextEditor), new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnTextChanged)));

        /// <summary>
        /// Default false. Because the default does not raise the change callback, the constructor
        /// calls Control_UseRichText itself to set up the initial mode.
        /// </summary>
        public static readonly DependencyProperty IsRawHTMLProperty = DependencyProperty.Register("IsRawHTML", typeof(bool), typeof(RichTextEditor), new UIPropertyMetadata(false, new PropertyChangedCallback(OnIsRawHTMLChanged)));

        public static readonly DependencyProperty CurrentFontFamilyProperty = DependencyProperty.Register("CurrentFontFamily", typeof(FontFamily), typeof(RichTextEditor), new UIPropertyMetadata(null));
        /// <summary>
        /// Written as 12.0 because a dependency property default must match the registered type
        /// double?; a boxed int 12 would be rejected at registration.
        /// </summary>
        public static readonly DependencyProperty CurrentFontSizeProperty = DependencyProperty.Register("CurrentFontSize", typeof(double?), typeof(RichTextEditor), new UIPropertyMetadata(12.0));

        /// <summary>
        /// Extra toolbar content supplied by the host. Both this property and
        /// CustomHTMLToolBarContent are plain storage here, with no change callback.
        /// </summary>
        public static readonly DependencyProperty CustomToolBarContentProperty = DependencyProperty.Register("CustomToolBarContent", typeof(object), typeof(RichTextEditor), new UIPropertyMetadata(null));
        public static readonly DependencyProperty CustomHTMLToolBarContentProperty = DependencyProperty.Register("CustomHTMLToolBarContent", typeof(object), typeof(RichTextEditor), new UIPropertyMetadata(null));

        /// <summary>
        /// Plain storage properties with no callbacks in this class. Of these, only
        /// UseNativeHyperlink is read here, when the context menu builder is created on load.
        /// </summary>
        public static readonly DependencyProperty UseHtmlBodyTagsProperty = DependencyProperty.Register("UseHtmlBodyTags", typeof(bool), typeof(RichTextEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty IsInsertWebLinkVisibleProperty = DependencyProperty.Register("IsInsertWebLinkVisible", typeof(bool), typeof(RichTextEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty UseNativeHyperlinkProperty = DependencyProperty.Register("UseNativeHyperlink", typeof(bool), typeof(RichTextEditor), new PropertyMetadata(false));

        /// <summary>
        /// The default name comes from a localized resource string.
        /// OnSyntaxHighlightingDefinitionNameChanged falls back to the HTML definition when a name
        /// is not registered with HighlightingManager.
        /// </summary>
        public static readonly DependencyProperty SyntaxHighlightingDefinitionNameProperty = DependencyProperty.Register("SyntaxHighlightingDefinitionName", typeof(string), typeof(RichTextEditor), new PropertyMetadata(PelneRex.Client.Globalization.Shared.Html, OnSyntaxHighlightingDefinitionNameChanged));

        /// <summary>
        /// All four routed events bubble, so ancestors of the editor can handle them without a
        /// direct reference to it.
        /// </summary>
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RichTextEditor));

        public static readonly RoutedEvent MergeFieldRightClickedEvent = EventManager.RegisterRoutedEvent("MergeFieldRightClicked", RoutingStrategy.Bubble, typeof(TextClickedRoutedEventHandler), typeof(RichTextEditor));

        public static readonly RoutedEvent BeforeCopyTextContentEvent = EventManager.RegisterRoutedEvent("BeforeCopyTextContent", RoutingStrategy.Bubble, typeof(ResonanceEvents.TextContentRoutedEventHandler), typeof(RichTextEditor));
        public static readonly RoutedEvent BeforePasteTextContentEvent = EventManager.RegisterRoutedEvent("BeforePasteTextContent", RoutingStrategy.Bubble, typeof(ResonanceEvents.TextContentRoutedEventHandler), typeof(RichTextEditor));

        /// <summary>
        /// Guards the DataObject copying and pasting handlers on mainTextBox. Loaded and Unloaded
        /// can each fire more than once, and this flag keeps the handlers attached exactly once
        /// while loaded.
        /// </summary>
        private bool _eventsRegistered = false;
        /// <summary>
        /// True only while UpdateRichTextControl assigns htmlDataProvider.
        /// mainRTB_DocumentContentChanged checks it so that the push from Text into the rich editor
        /// is not immediately written back into Text.
        /// </summary>
        private bool _suppressTextChangedEvents = false;
        #endregion

        #region Properties
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Keeps the raw HTML editor in step with Text and raises the routed TextChanged. It does
        /// not touch the rich editor, which is refreshed only through UpdateRichTextControl.
        /// </summary>
        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var richTextEditor = sender as RichTextEditor;
                if (richTextEditor != null)
                {
                    var newText = e.NewValue as string;
                    // The equality check breaks the loop with mainTextBox_TextChanged. That
                    // handler sets Text to mainTextBox.Text, this callback then finds the two
                    // equal and skips the reassignment, which would otherwise replace the document
                    // again. A null new value also leaves the editor as it is.
                    if (newText != null && newText != richTextEditor.mainTextBox.Document.Text)
                    {
                        richTextEditor.mainTextBox.Document.Text = newText;
                    }

                    (sender as RichTextEditor).RaiseEvent(new RoutedEventArgs(RichTextEditor.TextChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        public bool IsRawHTML
        {
            get => (bool)GetValue(IsRawHTMLProperty);
            set => SetValue(IsRawHTMLProperty, value);
        }

        /// <summary>
        /// Any value other than true, including a non-bool, selects rich-text mode. Exceptions from
        /// either mode switch are reported through the UI handler instead of escaping the property
        /// system.
        /// </summary>
        private static void OnIsRawHTMLChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var richTextEditorControl = (RichTextEditor)sender;

                // The property can be forced back to true when Control_UseRichText fails. That
                // re-enters this callback and runs Control_UseHTML, so a failed conversion leaves
                // the HTML tab showing.
                if (e.NewValue is bool && (bool)e.NewValue == true)
                {
                    richTextEditorControl.Control_UseHTML();
                }
                else
                {
                    richTextEditorControl.Control_UseRichText();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Set once in the constructor to the XAML-declared mainRTB and mainTextBox, so callers can
        /// reach the underlying editors directly.
        /// </summary>
        public RadRichTextBox InnerRichTextBox { get; }

        public TextEditor InnerTextBox { get; }

        public FontFamily CurrentFontFamily
        {
            get => (FontFamily)GetValue(CurrentFontFamilyProperty);
            set => SetValue(CurrentFontFamilyProperty, value);
        }

        public double? CurrentFontSize
        {
            get => (double?)GetValue(CurrentFontSizeProperty);
            set => SetValue(CurrentFontSizeProperty, value);
        }

        public object CustomToolBarContent
        {
            get => GetValue(CustomToolBarContentProperty);
            set => SetValue(CustomToolBarContentProperty, value);
        }

        public object CustomHTMLToolBarContent
        {
            get => GetValue(CustomHTMLToolBarContentProperty);
            set => SetValue(CustomHTMLToolBarContentProperty, value);
        }

        public bool UseHtmlBodyTags
        {
            get => (bool)GetValue(UseHtmlBodyTagsProperty);
            set => SetValue(UseHtmlBodyTagsProperty, value);
        }

        public bool IsInsertWebLinkVisible
        {
            get => (bool)GetValue(IsInsertWebLinkVisibleProperty);
            set => SetValue(IsInsertWebLinkVisibleProperty, value);
        }

        public bool UseNativeHyperlink
        {
            get => (bool)GetValue(UseNativeHyperlinkProperty);
            set => SetValue(UseNativeHyperlinkProperty, value);
        }

        public string SyntaxHighlightingDefinitionName
        {
            get => (string)GetValue(SyntaxHighlightingDefinitionNameProperty);
            set => SetValue(SyntaxHighlightingDefinitionNameProperty, value);
        }

        /// <summary>
        /// Applies the named AvalonEdit highlighting definition to mainTextBox. A null name removes
        /// highlighting altogether.
        /// </summary>
        private static void OnSyntaxHighlightingDefinitionNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var richTextEditor = sender as RichTextEditor;
                if (richTextEditor != null)
                {
                    var name = args.NewValue as string;
                    if (name != null)
                    {
                        var defs = HighlightingManager.Instance.HighlightingDefinitions;
                        var def = HighlightingManager.Instance.GetDefinition(name);
                        // GetDefinition returns null for an unknown name, so an unrecognised
                        // definition falls back to the built-in "HTML" highlighting instead of
                        // none.
                        richTextEditor.mainTextBox.SyntaxHighlighting = def ?? HighlightingManager.Instance.GetDefinition("HTML");
                    }
                    else
                    {
                        richTextEditor.mainTextBox.SyntaxHighlighting = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        #endregion

        #region Constructors / RichTextEditor Control Execution

        /// <summary>
        /// The order matters: the theme is set before InitializeComponent so the Telerik controls
        /// pick it up when created. The inner editors are configured only after they exist, and the
        /// mode is set up last.
        /// </summary>
        public RichTextEditor()
        {
            // Skipped in the designer so that opening the control there does not change the
            // application-wide Telerik theme.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                StyleManager.ApplicationTheme = new FluentTheme();
            }

            InitializeComponent();

            // The document takes on the editor's default style, and the base font is converted
            // from 10 points to device-independent pixels.
            mainRTB.DocumentInheritsDefaultStyleSettings = true;
            mainRTB.FontSize = Unit.PointToDip(10);

            // Removing these four standard commands means the rich text box no longer handles
            // Save, SaveAs, New and Open itself.
            mainRTB.RegisteredApplicationCommands.Remove(ApplicationCommands.Save);
            mainRTB.RegisteredApplicationCommands.Remove(ApplicationCommands.SaveAs);
            mainRTB.RegisteredApplicationCommands.Remove(ApplicationCommands.New);
            mainRTB.RegisteredApplicationCommands.Remove(ApplicationCommands.Open);

            // Pasted or inserted images stay fixed: the adorner offers no dragging, resizing or
            // rotating.
            mainRTB.ImageSelectionAdornerSettings.CanDrag = false;
            mainRTB.ImageSelectionAdornerSettings.CanResize = false;
            mainRTB.ImageSelectionAdornerSettings.CanRotate = false;

            mainRTB.CaretFactory = new RichTextBoxCaretFactory();

            this.InnerRichTextBox = this.mainRTB;
            this.InnerTextBox = this.mainTextBox;

            // User settings are read only at runtime and only when the main window is an
            // IClientPageHost, since CurrentSession is used only in that case. Otherwise word wrap
            // and line numbers keep their XAML values. SetCurrentValue keeps any bindings on those
            // properties in place.
            if (!DesignerProperties.GetIsInDesignMode(this) && Application.Current.MainWindow is IClientPageHost)
            {
                this.mainTextBox.SetCurrentValue(TextEditor.WordWrapProperty, ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("RichTextEditor_WordWrap"));
                this.mainTextBox.SetCurrentValue(TextEditor.ShowLineNumbersProperty, ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("RichTextEditor_ShowLineNumbers"));
            }

            // IsRawHTML starts false without raising its callback, so rich-text mode is entered
            // explicitly here. This selects the rich-text tab and loads Text into the rich editor.
            Control_UseRichText();
        }

        #region Command Control Events

        /// <summary>
        /// Bound in XAML together with the ResonanceCommands cases handled below.
        /// CommandBinding_CanExecute enables it only when both popup text boxes hold text.
        /// </summary>
        public static RoutedCommand InsertWebLink = new RoutedCommand();

        /// <summary>
        /// Leaves CanExecute false for any command or state not matched below. Both toggle commands
        /// need a bool parameter because CommandBinding_Executed casts it directly.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == InsertWebLink)
                {
                    // Both the URL and the title must be non-empty before the web-link popup can
                    // insert. Enter in the popup goes through this same check.
                    if (urlTextBox != null && !String.IsNullOrEmpty(urlTextBox.Text)
                        && titleTextBox != null && !String.IsNullOrEmpty(titleTextBox.Text))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ToggleLineNumbers && e.Parameter is bool)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ToggleWordWrap && e.Parameter is bool)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.UploadHTMLFile)
                {
                    e.CanExecute = true;
                }
                else if ((e.Command == ResonanceCommands.CopyContentToClipboard
                    || e.Command == ResonanceCommands.CutContentToClipboard)
                    && IsRawHTML == false
                    && !mainRTB.Document.Selection.IsEmpty)
                {
                    // Copy and cut with embedded content work only in rich-text mode and only with
                    // a non-empty selection. In HTML mode, copying is handled by OnMainTextBoxCopy
                    // instead.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PasteContentFromClipboard
                    && IsRawHTML == false
                    && Clipboard.ContainsText())
                {
                    // Special paste is offered only in rich-text mode and only when the clipboard
                    // holds text. In HTML mode, OnMainTextBoxPaste handles pasting.
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Dispatches each bound command to its helper. Failures, including UserExceptions thrown
        /// by the helpers, are shown through the UI exception handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == InsertWebLink)
                {
                    this.InsertHyperlink(titleTextBox.Text, urlTextBox.Text);
                    webLinkPopup.IsOpen = false;
                }
                else if (e.Command == ResonanceCommands.ToggleLineNumbers)
                {
                    // The new state is applied from the command parameter and then saved as a
                    // local user setting. The constructor reads the same key back next time the
                    // editor is created.
                    this.mainTextBox.ShowLineNumbers = (bool)e.Parameter;
                    ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_ShowLineNumbers", this.mainTextBox.ShowLineNumbers);
                }
                else if (e.Command == ResonanceCommands.ToggleWordWrap)
                {
                    this.mainTextBox.WordWrap = (bool)e.Parameter;
                    ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_WordWrap", this.mainTextBox.WordWrap);
                }
                else if (e.Command == ResonanceCommands.UploadHTMLFile)
                {
                    this.Control_UploadHTMLFile();
                }
                else if (e.Command == ResonanceCommands.CopyContentToClipboard
                    || e.Command == ResonanceCommands.CutContentToClipboard)
                {
                    this.Control_CopySpecialContentToClipboard(e.Command == ResonanceCommands.CutContentToClipboard);
                }
                else if (e.Command == ResonanceCommands.PasteContentFromClipboard)
                {
                    this.Control_PasteSpecialContentFromClipboard();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        #endregion

        #region Supporting RichTextEditor Functions
        /// <summary>
        /// Selects the rich-text tab, rebuilds the rich document from Text and announces the mode
        /// change. The tab is selected before the conversion, so it can already be showing when the
        /// catch blocks revert the mode.
        /// </summary>
        private void Control_UseRichText()
        {
            try
            {
                this.richTextTabItem.IsSelected = true;
                this.UpdateRichTextControl();
                this.RaiseEvent(new RoutedEventArgs(RichTextEditor.TextChangedEvent));
            }
            catch (UserException)
            {
                // Reverting IsRawHTML to true re-runs OnIsRawHTMLChanged, which switches to the
                // HTML tab so the user can fix the markup. The UserException is then rethrown
                // unchanged, while other errors are wrapped.
                this.SetCurrentValue(RichTextEditor.IsRawHTMLProperty, true);
                throw;
            }
            catch (Exception ex)
            {
                this.SetCurrentValue(RichTextEditor.IsRawHTMLProperty, true);
                throw ControlPelneRexException.FailedToChangeTheEditorToUseRichTextMode(ex);
            }
        }

        /// <summary>
        /// Only switches the tab and raises TextChanged. The raw editor already holds Text through
        /// OnTextChanged, so no conversion is needed.
        /// </summary>
        private void Control_UseHTML()
        {
            try
            {
                this.htmlTabItem.IsSelected = true;
                this.RaiseEvent(new RoutedEventArgs(RichTextEditor.TextChangedEvent));
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToChangeTheEditorToUseRichTextMode(ex);
            }
        }

        /// <summary>
        /// Replaces Text with the contents of a user-chosen file. This is allowed only in HTML
        /// mode, and the user must confirm unless the current text is blank. If the dialog is
        /// cancelled, nothing changes.
        /// </summary>
        private void Control_UploadHTMLFile()
        {
            try
            {
                if (this.IsRawHTML)
                {
                    // The short-circuit means the confirmation dialog appears only when there is
                    // non-whitespace content to lose.
                    if (String.IsNullOrWhiteSpace(this.Text) || RPDialog.Show(PelneRex.Client.Globalization.Shared.LoadContentFromExistingFile, PelneRex.Client.Globalization.Shared.NoteThatAllExistingContentWillBeReplacedWithContentTakenFromSelectedFile, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        // The first filter, HTML and text files, is preselected through
                        // FilterIndex 1, which is one-based in this dialog API.
                        var openFileDialog = new System.Windows.Forms.OpenFileDialog()
                        {
                            Filter = $"{PelneRex.Client.Globalization.Shared.HTMLAndTextFiles}|*.html;*.htm;*.txt|{PelneRex.Client.Globalization.Shared.HtmlFiles}|*.html;*.htm|{PelneRex.Client.Globalization.Shared.TextFiles}|*.txt|{PelneRex.Client.Globalization.Shared.AllFiles}|*.*",
                            FilterIndex = 1,
                            Title = PelneRex.Client.Globalization.Shared.LoadContent,
                            CheckFileExists = true,
                        };

                        var openResult = openFileDialog.ShowDialog();
                        if (openResult == System.Windows.Forms.DialogResult.OK)
                        {
                            try
                            {
                                var fileName = openFileDialog.FileName;

                                // The reader is opened and read in full, then disposed by the
                                // using declaration at the end of the try block.
                                using var stream = System.IO.File.OpenText(fileName);
                                if (stream != null)
                                {
                                    var text = stream.ReadToEnd();
                                    if (!String.IsNullOrWhiteSpace(text))
                                    {
                                        // The file text goes through the same
                                        // BeforePasteTextContent hook as a clipboard paste, so
                                        // embedded file references in it can be resolved.
                                        var eventArgs = new ResonanceEvents.TextContentEventArgs(BeforePasteTextContentEvent, text);
                                        this.RaiseEvent(eventArgs);

                                        // If a listener supplied TextContent, the embedded content
                                        // is resolved; otherwise the file text is used as it
                                        // stands. SetCurrentValue updates Text without removing a
                                        // binding on it.
                                        var textContent = eventArgs.TextContent;
                                        if (textContent != null)
                                        {
                                            this.SetCurrentValue(TextProperty, ResolveEmbeddedContent(text, textContent));
                                        }
                                        else
                                        {
                                            this.SetCurrentValue(TextProperty, text);
                                        }

                                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ContentsOfChosenFileHaveBeenLoaded);
                                    }
                                    else
                                    {
                                        // This exception is raised inside the inner try, so the
                                        // catch below rewraps it as ChosenFileCouldNotBeLoaded
                                        // with this one as the inner exception.
                                        throw ControlUserException.ThereIsNoContentInChosenFile();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ControlUserException.ChosenFileCouldNotBeLoaded(ex);
                            }
                        }
                    }
                }
                else
                {
                    throw ControlUserException.PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile();
                }
            }
            catch (UserException)
            {
                // UserExceptions from the branches above pass through untouched so their message
                // reaches the user. Anything else is wrapped as a failed upload.
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToUploadSpecifiedFile(ex);
            }
        }

        /// <summary>
        /// Copies, or cuts, the rich-text selection as a TextContentCopyItem. The selection text is
        /// read before the delete, because a cut removes the selection and reading afterwards would
        /// yield nothing.
        /// </summary>
        private void Control_CopySpecialContentToClipboard(bool cutAfterCopy)
        {
            try
            {
                var text = this.mainRTB.Document.Selection.GetSelectedText();
                if (cutAfterCopy)
                {
                    this.mainRTB.Delete(true);
                }

                // Listeners receive the plain selected text and must return ParentEmbeddedObjects,
                // which the copy item needs in order to record the embedded objects.
                var eventArgs = new ResonanceEvents.TextContentEventArgs(BeforeCopyTextContentEvent, text);
                this.RaiseEvent(eventArgs);

                if (eventArgs.ParentEmbeddedObjects != null)
                {
                    var itemToCopy = new TextContentCopyItem(text, eventArgs.ParentEmbeddedObjects);

                    // The same text is offered under text, string, unicode and HTML formats for
                    // ordinary paste targets. The TextContentCopyItem itself is stored under its
                    // own type for in-application consumers.
                    var dataObj = new DataObject();
                    dataObj.SetData(DataFormats.Text, itemToCopy.Text);
                    dataObj.SetData(DataFormats.StringFormat, itemToCopy.Text);
                    dataObj.SetData(DataFormats.UnicodeText, itemToCopy.Text);
                    dataObj.SetData(DataFormats.Html, itemToCopy.Text);
                    dataObj.SetData(typeof(TextContentCopyItem), itemToCopy);

                    Clipboard.SetDataObject(dataObj);
                }
                else
                {
                    // Raised inside the try, so like every other failure here it leaves wrapped as
                    // FailedToCopyContentFromTheRichTextEditorToTheClipboard.
                    throw ControlPelneRexException.NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard();
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToCopyContentFromTheRichTextEditorToTheClipboard(ex);
            }
        }

        /// <summary>
        /// Turns pasted text into final content. The text is parsed into a TextContentCopyItem, the
        /// objects behind its FileGUIDs are looked up through the client session, and the item then
        /// renders itself for the target content.
        /// </summary>
        string ResolveEmbeddedContent(string text, ITextContent textContent)
        {
            var itemToPaste = new TextContentCopyItem(text);
            var embedded = ClientSessionHelper.CurrentSession.GetSerializorObjectsOnAnyID(itemToPaste.FileGUIDs, out var failedIDs);

            // A lookup failure does not stop the paste. The failed IDs are listed in a warning on
            // the status bar, and the text is still produced from whatever was found.
            if (failedIDs != null && failedIDs.Any())
            {
                UIHelper.SetWarningStatusBarText(
                    string.Format(
                        PelneRex.Client.Globalization.Shared.OneOrMoreErrorsOccurredWhileLookingForFileIDsInThePastedContent0,
                        UIHelper.GetAsLines(failedIDs, 2)));
            }

            return itemToPaste.GetTextForContent(textContent, embedded);
        }

        /// <summary>
        /// Rich-mode special paste. Clipboard text is offered to BeforePasteTextContent listeners,
        /// its embedded references are resolved, and the result is inserted at the caret.
        /// </summary>
        private void Control_PasteSpecialContentFromClipboard()
        {
            try
            {
                var text = Clipboard.GetText();

                var eventArgs = new ResonanceEvents.TextContentEventArgs(BeforePasteTextContentEvent, text);
                this.RaiseEvent(eventArgs);

                if (eventArgs.TextContent != null)
                {
                    // The wait cursor is set only once a listener has accepted the paste, because
                    // the lookup in ResolveEmbeddedContent can take time. The finally block always
                    // clears it.
                    Mouse.OverrideCursor = Cursors.Wait;

                    var textOfContent = ResolveEmbeddedContent(text, eventArgs.TextContent);

                    this.mainRTB.Insert(textOfContent);
                }
                else
                {
                    // Unlike OnMainTextBoxPaste, which falls back to a default paste, this command
                    // path treats a missing TextContent as an error.
                    throw ControlPelneRexException.NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor();
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Pushes Text into the rich editor through htmlDataProvider. In HTML mode the provider is
        /// cleared to null instead. Conversion errors become a UserException that includes the
        /// underlying message.
        /// </summary>
        public void UpdateRichTextControl()
        {
            try
            {
                // Set before assigning the provider and cleared in finally. This way the
                // document-changed event raised during the assignment does not write the converted
                // HTML back into Text.
                this._suppressTextChangedEvents = true;
                if (this.IsRawHTML == false)
                {
                    this.htmlDataProvider.SetCurrentValue(HtmlDataProvider.HtmlProperty, this.Text);
                }
                else
                {
                    this.htmlDataProvider.SetCurrentValue(HtmlDataProvider.HtmlProperty, (string)null);
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.HtmlCouldNotBeConvertedToRichText(ex, ex.Message);
            }
            finally
            {
                // Cleared even on failure. A stuck flag would stop every later rich-text edit from
                // reaching Text.
                this._suppressTextChangedEvents = false;
            }
        }

        /// <summary>
        /// Inserts text at the caret of whichever editor is active and focuses it. In HTML mode the
        /// insertion is made on the Text string, so it flows to the raw editor through
        /// OnTextChanged.
        /// </summary>
        public void InsertText(string text)
        {
            try
            {
                if (IsRawHTML)
                {
                    // Example: with Text "abcdefgh", caret 5 and text "XY", Text becomes
                    // "abcdeXYfgh" and the caret moves to 7, just after the insertion.
                    var caretOffset = mainTextBox.CaretOffset;
                    if (caretOffset >= 0)
                    {
                        String designerText;
                        if (Text != null)
                        {
                            designerText = Text.Insert(caretOffset, text);
                        }
                        else
                        {
                            designerText = text;
                        }

                        SetCurrentValue(TextProperty, designerText);
                    }
                    else
                    {
                        // A negative caret offset appends at the end. The caret line below still
                        // adds text.Length to that offset.
                        SetCurrentValue(TextProperty, Text + text);
                    }
                    // The caret is set after Text changes because replacing the raw document
                    // through OnTextChanged moves it. Setting it here places it after the inserted
                    // text.
                    mainTextBox.CaretOffset = caretOffset + text.Length;

                    this.mainTextBox.Focus();
                }
                else
                {
                    // Rich mode inserts at the current caret of the rich document, so the editor
                    // is focused first.
                    mainRTB.Focus();
                    mainRTB.Insert(text);
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToInsertTheTextProvidedIntoTheTextbox(ex);
            }
        }

        /// <summary>
        /// In HTML mode an empty string is assigned, never null. In rich mode the document is
        /// replaced with a new empty RadDocument, and Text is left to follow from the rich editor's
        /// own change handling.
        /// </summary>
        public void ClearText()
        {
            try
            {
                if (IsRawHTML)
                {
                    SetCurrentValue(TextProperty, String.Empty);
                }
                else
                {
                    mainRTB.Document = new RadDocument();
                }
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to clear the text", ex);
            }
        }

        /// <summary>
        /// Validates the URL twice: once as a well-formed relative or absolute URI string, and once
        /// by constructing a Uri. Either failure becomes a user-facing invalid-address error.
        /// </summary>
        public void InsertHyperlink(string text, string url)
        {
            try
            {
                // IsWellFormedUriString returns false for null and for strings that need escaping.
                // An empty string counts as a well-formed relative URI, so it passes this check.
                if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
                {
                    throw ControlUserException.AddressProvidedIsNotValid();
                }
                try
                {
                    var uri = new Uri(url, UriKind.RelativeOrAbsolute);
                }
                catch (Exception ex)
                {
                    throw ControlUserException.AddressProvidedIsNotValidWithMessage(ex, url);
                }

                if (IsRawHTML)
                {
                    // In HTML mode the anchor markup is built from url and text exactly as given
                    // and inserted through InsertText at the caret.
                    var hyperlinkText = $"<a href=\"{url}\">{text}</a>";

                    InsertText(hyperlinkText);
                }
                else
                {
                    // Rich-mode links are given a blank target. Clicking them in the editor is
                    // intercepted by mainRTB_HyperlinkClicked.
                    mainRTB.InsertHyperlink(new HyperlinkInfo { NavigateUri = url, Target = HyperlinkTargets.Blank }, text);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToInsertTheHyperlinkProvidedIntoTheTextbox(ex);
            }
        }

        /// <summary>
        /// Moves the caret to the start of the active editor and then searches. A forward search
        /// therefore finds the first occurrence, while a backward search from position 0 finds
        /// nothing beyond a match right at the start.
        /// </summary>
        public void FindFromStart(String findText, bool isForward)
        {
            if (this.IsRawHTML)
            {
                this.mainTextBox.Focus();
                this.mainTextBox.Select(0, 0);
            }
            else
            {
                this.mainRTB.Focus();
                this.mainRTB.Document.CaretPosition.MoveToFirstPositionInDocument();
            }
            this.Find(findText, isForward);
        }

        /// <summary>
        /// Searches the raw editor case-insensitively under the current culture. On success it
        /// selects the match, scrolls to it and returns its offset; otherwise it sets a status
        /// message and returns -1. A null editor, blank search text or blank content returns -1 at
        /// once.
        /// </summary>
        public static int FindInTextBox(TextEditor textEditor, string findText, bool isForward)
        {
            if (textEditor != null && !String.IsNullOrWhiteSpace(findText)
                && !String.IsNullOrWhiteSpace(textEditor.Text))
            {
                // The search starts at the caret unless there is a selection. Example: selection
                // start 10, length 3: forward search starts at 13, just after the current match,
                // and backward search starts at 9, just before it.
                int startIndex = 0;
                if (textEditor.SelectionLength > 0)
                {
                    if (isForward)
                    {
                        startIndex = textEditor.SelectionStart + textEditor.SelectionLength;
                    }
                    else
                    {
                        // A selection starting at 0 gives -1 here, which the backward branch below
                        // turns straight into "not found".
                        startIndex = textEditor.SelectionStart - 1;
                    }
                }
                else if (textEditor.CaretOffset >= 0)
                {
                    startIndex = textEditor.CaretOffset;
                }

                int foundIndex = 0;
                if (isForward)
                {
                    // IndexOf accepts a start equal to the text length and then returns -1. A
                    // forward search from the very end therefore reports no occurrences.
                    foundIndex = textEditor.Text.IndexOf(findText, startIndex, StringComparison.CurrentCultureIgnoreCase);
                }
                else if (startIndex >= 0)
                {
                    // LastIndexOf scans backward from startIndex. Because startIndex sits one
                    // before the current selection in the case above, the same match is not found
                    // again.
                    foundIndex = textEditor.Text.LastIndexOf(findText, startIndex, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    foundIndex = -1;
                }

                if (foundIndex >= 0)
                {
                    // The selection made here is what the next call reads as SelectionStart and
                    // SelectionLength, so repeated calls step from match to match.
                    textEditor.Select(foundIndex, findText.Length);
                    var location = textEditor.Document.GetLocation(foundIndex);
                    textEditor.ScrollTo(location.Line, location.Column);

                    return foundIndex;
                }
                else
                {
                    if (isForward)
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundAfterCurrentCursorPosition);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundPriorToCurrentCursorPosition);
                    }

                    return -1;
                }
            }
            else
            {
                UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFound);
                return -1;
            }
        }

        /// <summary>
        /// Finds the next match in the given direction and replaces it with replaceText. When
        /// nothing is found, nothing changes.
        /// </summary>
        public void FindAndReplace(String findText, String replaceText, bool isForward)
        {
            try
            {
                if (this.IsRawHTML)
                {
                    var nextIndex = FindInTextBox(this.mainTextBox, findText, isForward);
                    if (nextIndex >= 0)
                    {
                        // FindInTextBox has already selected the match at nextIndex, so exactly
                        // findText.Length characters are replaced from that offset.
                        this.mainTextBox.Document.Replace(nextIndex, findText.Length, replaceText);
                    }
                }
                else
                {
                    // In rich mode Find selects the match and returns its range, or returns null
                    // after setting a status message.
                    var textRange = this.Find(findText, isForward);
                    if (textRange != null)
                    {
                        // A RadDocumentEditor on the current document positions the selection at
                        // the match start and inserts replaceText there.
                        RadDocumentEditor editor = new RadDocumentEditor(this.mainRTB.Document);
                        editor.MoveSelection(textRange.StartPosition, true);
                        editor.Insert(replaceText);

                        // A backward search for the replacement text then moves the selection onto
                        // an occurrence of what was just inserted.
                        this.Find(replaceText, false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to find and replace the text provided", ex);
            }
        }

        /// <summary>
        /// Searches the active editor and selects the match. A TextRange is returned only in rich
        /// mode; HTML mode always returns null, even when FindInTextBox found and selected a match.
        /// </summary>
        public TextRange Find(String findText, bool isForward)
        {
            try
            {
                if (this.IsRawHTML)
                {
                    FindInTextBox(mainTextBox, findText, isForward);
                    return null;
                }
                else
                {
                    DocumentPosition startPosition;

                    // Without a selection the search starts at the caret. With a selection,
                    // forward search starts one position after the start of the last range and
                    // backward search one position before the start of the first range, so the
                    // current match is skipped.
                    if (this.mainRTB.Document.Selection.IsEmpty)
                    {
                        startPosition = this.mainRTB.Document.CaretPosition;
                    }
                    else if (isForward)
                    {
                        startPosition = new DocumentPosition(this.mainRTB.Document.Selection.Ranges.Last.StartPosition);
                        startPosition.MoveToNext();
                    }
                    else
                    {
                        startPosition = new DocumentPosition(this.mainRTB.Document.Selection.Ranges.First.StartPosition);
                        startPosition.MoveToPrevious();
                    }

                    DocumentTextSearch search = new DocumentTextSearch(this.mainRTB.Document);
                    // DocumentTextSearch takes a regular expression, so the search text is escaped
                    // and characters such as '.' or '(' match literally.
                    findText = System.Text.RegularExpressions.Regex.Escape(findText);
                    TextRange range;
                    if (isForward)
                    {
                        // Forward search finds the first match from startPosition onward. The
                        // caret is moved to its start before the range is selected.
                        range = search.Find(findText, startPosition);
                        if (range != null)
                        {

                            this.mainRTB.Document.CaretPosition.MoveToPosition(range.StartPosition);
                            range.SetSelection(this.mainRTB.Document);

                            return range;
                        }
                        else
                        {
                            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundAfterCurrentCursorPosition);
                            return null;
                        }
                    }
                    else
                    {
                        // Backward search has no direct call here. Every match from the document
                        // start up to startPosition is collected, and the last suitable one is
                        // chosen.
                        DocumentPosition startDocumentPosition = new DocumentPosition(this.mainRTB.Document);
                        var possibleMatches = search.FindAll(findText, startDocumentPosition, startPosition);

                        if (possibleMatches != null && possibleMatches.Any())
                        {
                            var textRange = possibleMatches.Last();
                            var currentMatchIndex = possibleMatches.Count() - 1;
                            // Walks back from the last match past any whose start lies after
                            // startPosition. Example: with matches at A < B < C and only C
                            // starting after startPosition, B is chosen. The loop never goes below
                            // index 0, so the first match is taken as a last resort.
                            while (currentMatchIndex > 0 && textRange.StartPosition > startPosition)
                            {
                                textRange = possibleMatches.ElementAt(--currentMatchIndex);
                            }

                            this.mainRTB.Document.CaretPosition.MoveToPosition(textRange.StartPosition);
                            textRange.SetSelection(this.mainRTB.Document);

                            return textRange;
                        }
                        else
                        {
                            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundPriorToCurrentCursorPosition);
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToSelectTheTextProvided(ex);
            }
        }

        /// <summary>
        /// Drag feedback while dragging over the editor. In rich mode the caret is hidden and the
        /// drop marker is drawn at the document position under the mouse. In HTML mode the caret
        /// itself moves to the character under the mouse.
        /// </summary>
        public void ShowRichTextDropMarker(DragEventArgs e)
        {
            if (!this.IsRawHTML && this.mainRTB != null && this.mainRTB.ActiveEditorPresenter != null)
            {
                var dropPosition = this.mainRTB.ActiveEditorPresenter.GetDocumentPositionFromViewPoint(e.GetPosition(mainRTB));
                this.mainRTB.ActiveEditorPresenter.HideCaret();
                this.mainRTB.ActiveEditorPresenter.ShowDropMarker(dropPosition);
            }
            else if (this.IsRawHTML)
            {
                // GetPositionFromPoint returns null when the point is not over text, and the caret
                // is then left where it was.
                var position = this.mainTextBox.GetPositionFromPoint(e.GetPosition(this.mainTextBox));
                if (position != null)
                {
                    var offset = this.mainTextBox.Document.GetOffset(position.Value.Location);
                    this.mainTextBox.CaretOffset = offset;
                }
            }
        }

        /// <summary>
        /// Moves the caret of the active editor to the point under the drag without showing the
        /// drop marker. In rich mode nothing happens until the editor presenter exists.
        /// </summary>
        public void MoveRichTextCaret(DragEventArgs e)
        {
            if (!this.IsRawHTML && this.mainRTB != null && this.mainRTB.ActiveEditorPresenter != null)
            {
                var dropPosition = this.mainRTB.ActiveEditorPresenter.GetDocumentPositionFromViewPoint(e.GetPosition(mainRTB));
                this.mainRTB.Document.CaretPosition.MoveToPosition(dropPosition);
            }
            else if (this.IsRawHTML)
            {
                var position = this.mainTextBox.GetPositionFromPoint(e.GetPosition(this.mainTextBox));
                if (position != null)
                {
                    var offset = this.mainTextBox.Document.GetOffset(position.Value.Location);
                    this.mainTextBox.CaretOffset = offset;
                }
            }
        }

        /// <summary>
        /// Returns the drag point relative to the active editor. It gives (0, 0) when rich mode is
        /// active but the rich editor or its presenter is not available yet.
        /// </summary>
        public Point GetMousePosition(DragEventArgs e)
        {
            if (!this.IsRawHTML && this.mainRTB != null && this.mainRTB.ActiveEditorPresenter != null)
            {
                return e.GetPosition(mainRTB);
            }
            else if (this.IsRawHTML)
            {
                return e.GetPosition(this.mainTextBox);
            }
            else
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Same as the DragEventArgs overload, except the point is taken as already relative to the
        /// active editor, as returned by GetMousePosition.
        /// </summary>
        public void MoveRichTextCaret(Point mousePosition)
        {
            if (!this.IsRawHTML && this.mainRTB != null && this.mainRTB.ActiveEditorPresenter != null)
            {
                var dropPosition = this.mainRTB.ActiveEditorPresenter.GetDocumentPositionFromViewPoint(mousePosition);
                this.mainRTB.Document.CaretPosition.MoveToPosition(dropPosition);
            }
            else if (this.IsRawHTML)
            {
                var position = this.mainTextBox.GetPositionFromPoint(mousePosition);
                if (position != null)
                {
                    var offset = this.mainTextBox.Document.GetOffset(position.Value.Location);
                    this.mainTextBox.CaretOffset = offset;
                }
            }
        }

        /// <summary>
        /// Undoes ShowRichTextDropMarker by removing the marker and showing the caret again. It is
        /// called when a drag leaves the rich editor and when it drops.
        /// </summary>
        public void HideRichTextDropMarker()
        {
            if (!this.IsRawHTML && this.mainRTB != null && this.mainRTB.ActiveEditorPresenter != null)
            {
                this.mainRTB.ActiveEditorPresenter.HideDropMarker();
                this.mainRTB.ActiveEditorPresenter.ShowCaret();
            }
        }
        #endregion

        #region Special Copy and paste Events
        /// <summary>
        /// Runs when a copy starts in the raw editor. The selected unicode text is offered to
        /// BeforeCopyTextContent listeners, and the outgoing data is replaced with a
        /// TextContentCopyItem.
        /// </summary>
        private void OnMainTextBoxCopy(object sender, DataObjectCopyingEventArgs e)
        {
            try
            {
                // Only copies that carry unicode text are touched; any other copy passes through
                // as it is.
                if (e.DataObject.GetDataPresent(DataFormats.UnicodeText))
                {
                    var selection = (string)e.DataObject.GetData(DataFormats.UnicodeText);

                    var eventArgs = new ResonanceEvents.TextContentEventArgs(BeforeCopyTextContentEvent, selection);
                    this.RaiseEvent(eventArgs);

                    // When no listener supplies ParentEmbeddedObjects, the default copy data is
                    // left as it was, unlike the menu copy command, which throws in that case.
                    if (eventArgs.ParentEmbeddedObjects != null)
                    {
                        var itemToCopy = new TextContentCopyItem(selection, eventArgs.ParentEmbeddedObjects);

                        e.DataObject.SetData(DataFormats.Text, itemToCopy.Text);
                        e.DataObject.SetData(DataFormats.StringFormat, itemToCopy.Text);
                        e.DataObject.SetData(DataFormats.UnicodeText, itemToCopy.Text);
                        e.DataObject.SetData(DataFormats.Html, itemToCopy.Text);
                        // Storing the copy item under its own type alongside the text formats lets
                        // other parts of the application read the structured content back.
                        e.DataObject.SetData(typeof(TextContentCopyItem), itemToCopy);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs when a paste starts in the raw editor. The incoming unicode text is offered to
        /// BeforePasteTextContent listeners, and the data being pasted is swapped for the resolved
        /// text.
        /// </summary>
        private void OnMainTextBoxPaste(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                if (e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText))
                {
                    var text = (string)e.SourceDataObject.GetData(DataFormats.UnicodeText);

                    var eventArgs = new ResonanceEvents.TextContentEventArgs(BeforePasteTextContentEvent, text);
                    this.RaiseEvent(eventArgs);

                    // A null TextContent leaves e.DataObject alone, so the editor's normal paste
                    // inserts the original text.
                    if (eventArgs.TextContent != null)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        var textOfContent = ResolveEmbeddedContent(text, eventArgs.TextContent);

                        var dataObj = new DataObject();
                        dataObj.SetData(DataFormats.Text, textOfContent);
                        dataObj.SetData(DataFormats.StringFormat, textOfContent);
                        dataObj.SetData(DataFormats.UnicodeText, textOfContent);
                        dataObj.SetData(DataFormats.Html, textOfContent);

                        // Replacing DataObject changes what the editor inserts while the paste
                        // itself still goes ahead. The finally block below always clears the wait
                        // cursor.
                        e.DataObject = dataObj;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion

        #region Client
        private void insertWebLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                urlTextBox.Text = "http://";
                titleTextBox.Text = PelneRex.Client.Globalization.Shared.NewWebLink;
                webLinkPopup.Placement = PlacementMode.Mouse;
                webLinkPopup.HorizontalOffset = -40;
                webLinkPopup.VerticalOffset = -20;
                webLinkPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void urlTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    urlTextBox.Focus();
                    urlTextBox.CaretIndex = 7;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void cancelWebLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                webLinkPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }

        }

        /// <summary>
        /// Enter goes through InsertWebLink's CanExecute and Execute rather than calling
        /// InsertHyperlink directly, so the rule that both fields must be filled still applies.
        /// Escape closes the popup without inserting.
        /// </summary>
        private void webLinkTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    if (InsertWebLink.CanExecute(null, this))
                    {
                        InsertWebLink.Execute(null, this);
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    webLinkPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Only absolute URIs are opened. UseShellExecute makes the operating system open the
        /// address with its default handler. Relative or missing URIs just produce a status
        /// message.
        /// </summary>
        private void mainRTB_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                if (e.Uri != null && e.Uri.IsAbsoluteUri)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                }
                else
                {
                    PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.OnlyAbsoluteUrlsCanBeNavigatedTo);
                }

                // Marking the event handled stops the default navigation from also running.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Toolbar entry for file upload. Unlike the command path, UserExceptions such as "switch
        /// to HTML first" are shown here through the UI exception handler.
        /// </summary>
        private void uploadHTMLFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_UploadHTMLFile();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Both drag-leave and drop remove the rich-text drop marker shown by
        /// ShowRichTextDropMarker and bring the caret back.
        /// </summary>
        private void mainRTB_PreviewDragLeave(object sender, DragEventArgs e)
        {
            try
            {
                HideRichTextDropMarker();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void mainRTB_PreviewDrop(object sender, DragEventArgs e)
        {
            try
            {
                HideRichTextDropMarker();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Copies the rich editor's HTML into Text after each document change, except during
        /// UpdateRichTextControl's own push.
        /// </summary>
        private void mainRTB_DocumentContentChanged(object sender, EventArgs e)
        {
            try
            {
                if (_suppressTextChangedEvents == true)
                {
                    return;
                }

                // Deferred through the dispatcher, so htmlDataProvider.Html is read when the
                // callback runs rather than when the event fired. SetCurrentValue keeps any
                // binding on Text in place.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, () =>
                {
                    this.SetCurrentValue(TextProperty, htmlDataProvider.Html);
                });
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Intercepts rich-text paste. It works on a copy of the clipboard document, removing
        /// images, floating images, annotation markers and tables and restyling text spans.
        /// </summary>
        private void mainRTB_CommandExecuting(object sender, CommandExecutingEventArgs e)
        {
            try
            {
                bool cutOutUnsupportedContent = false;
                if (e.Command is PasteCommand)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    var content = Telerik.Windows.Documents.Base.ClipboardEx.GetDocument();
                    if (content != null)
                    {
                        var doc = content.ToDocument();
                        // ToList takes a snapshot, so blocks and inlines can be removed while
                        // enumerating without changing the collection being looped over.
                        foreach (var block in doc.EnumerateChildrenOfType<Block>().ToList())
                        {
                            if (block is Paragraph paragraph)
                            {
                                foreach (var obj in paragraph.Inlines.ToList())
                                {
                                    // Inline images, floating images and annotation markers are
                                    // dropped from each paragraph, and the removal is flagged.
                                    if (obj is ImageInline || obj is FloatingImageBlock || obj is AnnotationMarkerBase)
                                    {
                                        paragraph.Inlines.Remove(obj);
                                        cutOutUnsupportedContent = true;
                                    }
                                    else if (obj is Span span)
                                    {
                                        // Pasted spans are set to black text and to this control's
                                        // font family and size.
                                        span.ForeColor = Colors.Black;
                                        span.FontFamily = this.FontFamily;
                                        span.FontSize = this.FontSize;
                                    }
                                }
                            }
                            else if (block is Table table)
                            {
                                // Tables are removed from whatever container holds them, and that
                                // removal is flagged as well.
                                table.Parent.Children.Remove(table);
                                cutOutUnsupportedContent = true;
                            }
                        }

                        // The cleaned document is inserted, and the built-in paste cancelled, only
                        // when something was removed. Otherwise the built-in paste runs on the
                        // clipboard content as it is, and the span restyling done on the copy is
                        // not used.
                        if (cutOutUnsupportedContent)
                        {
                            DocumentSelection selection = new DocumentSelection(doc);
                            selection.SelectAll();
                            mainRTB.InsertFragment(new DocumentFragment(selection));

                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Builds the raw editor's context menu around a merge field under the mouse. The edit and
        /// file-info items and their separator are shown only when a listener resolves an embedded
        /// object that the corresponding command accepts.
        /// </summary>
        private void mainTextBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                // Each opening starts with the custom items hidden, so items shown for an earlier
                // field do not carry over to this one.
                this.editMenuItem.Visibility = Visibility.Collapsed;
                this.viewFileInfoMenuItem.Visibility = Visibility.Collapsed;
                this.customSeparator.Visibility = Visibility.Collapsed;

                if (!string.IsNullOrEmpty(this.Text))
                {
                    // A right-click over text moves the caret there first. When the mouse is off
                    // the text, the current caret offset is used instead.
                    var position = mainTextBox.GetPositionFromPoint(Mouse.GetPosition(mainTextBox));

                    int offset;

                    if (position != null)
                    {
                        offset = mainTextBox.Document.GetOffset(position.Value.Line, position.Value.Column);
                        mainTextBox.CaretOffset = offset;
                    }
                    else
                    {
                        offset = this.mainTextBox.CaretOffset;
                    }

                    // UIHelper.GetMergeField is given the full text and the offset. An empty or
                    // null result leaves the custom items hidden.
                    string mergePath = UIHelper.GetMergeField(this.Text, offset);
                    if (!string.IsNullOrEmpty(mergePath))
                    {
                        var eventObject = new TextClickedRoutedEventArgs(RichTextEditor.MergeFieldRightClickedEvent, this, mergePath);
                        // Listeners set EmbeddedObject on the same args instance during this
                        // synchronous raise, and the checks below read it back.
                        this.RaiseEvent(eventObject);

                        // Edit is offered only when the embedded object has a linked object and
                        // the EditItem command can execute with the embedded object as its
                        // parameter.
                        if (eventObject.EmbeddedObject?.LinkedObject != null
                            && ResonanceCommands.EditItem.CanExecute(eventObject.EmbeddedObject, this))
                        {
                            editMenuItem.DataContext = eventObject.EmbeddedObject;
                            editMenuItem.Visibility = Visibility.Visible;
                            customSeparator.Visibility = Visibility.Visible;
                        }

                        // For an InboundMessageAsset the file-info item opens the storage item of
                        // its message list. This branch excludes the generic
                        // LinkedObject.StorageItem check below, even when the message list has no
                        // storage item.
                        if (eventObject.EmbeddedObject?.LinkedObject is InboundMessageAsset messageAsset)
                        {
                            if (messageAsset.MessageList != null && messageAsset.MessageList.StorageItem != null
                                && ResonanceCommands.ViewFileInfoWindow.CanExecute(messageAsset.MessageList.StorageItem, this))
                            {
                                viewFileInfoMenuItem.DataContext = eventObject.EmbeddedObject;
                                viewFileInfoMenuItem.CommandParameter = messageAsset.MessageList.StorageItem;
                                viewFileInfoMenuItem.Visibility = Visibility.Visible;
                                this.customSeparator.Visibility = Visibility.Visible;
                            }
                        }
                        else if (eventObject.EmbeddedObject?.LinkedObject?.StorageItem != null
                            && ResonanceCommands.ViewFileInfoWindow.CanExecute(eventObject.EmbeddedObject.LinkedObject.StorageItem, this))
                        {
                            // The storage item becomes the command parameter, while the embedded
                            // object is kept as the item's data context.
                            viewFileInfoMenuItem.DataContext = eventObject.EmbeddedObject;
                            viewFileInfoMenuItem.CommandParameter = eventObject.EmbeddedObject.LinkedObject.StorageItem;
                            viewFileInfoMenuItem.Visibility = Visibility.Visible;
                            this.customSeparator.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// On every load, a new custom context menu builder is installed for the rich editor, using
        /// the current UseNativeHyperlink value. The raw editor's copy and paste hooks are attached
        /// unless they already are.
        /// </summary>
        private void thisRichTextEditorControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast assumes the rich editor's context menu, when set, is the Telerik
                // RichTextBoxUI ContextMenu; a null menu skips the builder.
                var contextMenu = (Telerik.Windows.Controls.RichTextBoxUI.ContextMenu)this.mainRTB?.ContextMenu;
                if (contextMenu != null)
                {
                    contextMenu.ContentBuilder = new RichTextBoxCustomMenuBuilder(this.mainRTB, this.UseNativeHyperlink);
                }
                if (!this._eventsRegistered)
                {
                    DataObject.AddCopyingHandler(this.mainTextBox, this.OnMainTextBoxCopy);
                    DataObject.AddPastingHandler(this.mainTextBox, this.OnMainTextBoxPaste);
                    this._eventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Reverses thisRichTextEditorControl_Loaded: the menu builder is cleared and the copy and
        /// paste hooks are detached, so a later Loaded can attach them again.
        /// </summary>
        private void thisRichTextEditorControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var contextMenu = (Telerik.Windows.Controls.RichTextBoxUI.ContextMenu)this.mainRTB?.ContextMenu;
                if (contextMenu != null)
                {
                    contextMenu.ContentBuilder = null;
                }
                if (this._eventsRegistered)
                {
                    DataObject.RemoveCopyingHandler(this.mainTextBox, this.OnMainTextBoxCopy);
                    DataObject.RemovePastingHandler(this.mainTextBox, this.OnMainTextBoxPaste);
                    this._eventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Pushes every raw-editor edit into Text. OnTextChanged then finds the editor already
        /// matching and only raises the routed TextChanged.
        /// </summary>
        private void mainTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetCurrentValue(TextProperty, mainTextBox.Text);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Saves the current word-wrap state under the same user-setting key that the constructor
        /// reads at startup.
        /// </summary>
        private void wordWrapToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_WordWrap", this.mainTextBox.WordWrap);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Saves the current line-number state under the same user-setting key that the constructor
        /// reads at startup.
        /// </summary>
        private void lineNumbersToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_ShowLineNumbers", this.mainTextBox.ShowLineNumbers);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Clicking a link in the rich editor never navigates. The click is marked handled and a
        /// status message tells the user that links cannot be followed from the editor.
        /// </summary>
        private void mainRTB_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            try
            {
                e.Handled = true;
                UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.LinksCannotBeNavigatedToDirectlyFromEditor);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        #endregion
        #endregion
    }
}

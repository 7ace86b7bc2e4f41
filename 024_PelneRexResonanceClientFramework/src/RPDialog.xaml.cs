/*
 * A modal WPF window used in place of MessageBox. Every Show overload funnels into the
 * owner-taking Show, which builds the window through CreateDialog, blocks in ShowDialog and
 * returns Result. The constructor splits the text into inlines of txtContent, sets the suppression
 * caption and assigns Buttons, whose setter maps a MessageBoxButton onto three fixed button slots.
 * Each click handler turns its slot into a MessageBoxResult according to Buttons, copies the
 * checkbox into IsDialogSuppressedByUser and closes the window by setting DialogResult. Result
 * starts as Cancel, so a dialog closed without any button handler running reports Cancel.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Extensions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework
{
    public partial class RPDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The unsplit text, kept so the copy button can put the whole message on the clipboard;
        /// txtContent holds it only as separate runs and line breaks.
        /// </summary>
        private readonly string _initialText;

        /// <summary>
        /// Defaults to false, but the constructor always overwrites it with its own argument.
        /// </summary>
        public static readonly DependencyProperty AllowUserToSuppressProperty
            = DependencyProperty.Register(nameof(AllowUserToSuppress), typeof(bool), typeof(RPDialog), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to null, but the constructor always replaces it, either with the caller's
        /// override or with the localized DontShowThisAgain string.
        /// </summary>
        public static readonly DependencyProperty SuppressionTextProperty
            = DependencyProperty.Register(nameof(SuppressionText), typeof(string), typeof(RPDialog), new PropertyMetadata(null));

        public RPDialog(string title, string text, MessageBoxButton button, bool allowUserToSuppress = false, string overrideCopyClipboardToolTip = null, MessageBoxImage dialogImage = MessageBoxImage.Information, string overrideSuppressionText = null)
        {
            // Must come first, because it creates the named elements (txtContent, the buttons, the
            // checkbox) that the rest of the constructor touches.
            this.InitializeComponent();
            this.FixLayout();

            this.Title = title;

            _initialText = text;

            this.DialogImage = dialogImage;
            this.AllowUserToSuppress = allowUserToSuppress;

            if (!string.IsNullOrEmpty(overrideSuppressionText))
            {
                // SetCurrentValue changes the value without discarding any binding or style source
                // on the property, which SetValue would override.
                this.SetCurrentValue(SuppressionTextProperty, overrideSuppressionText);
            }
            else
            {
                this.SetCurrentValue(SuppressionTextProperty, PelneRex.Client.Globalization.Shared.DontShowThisAgain);
            }

            // The "\r\n" separator is listed first so a Windows line ending becomes one break, not
            // two. A lone "\r" is not a separator. For example, "A\r\nB\n" yields ["A", "B", ""].
            var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Removes any inlines the XAML declared, so only the caller's text is shown.
            this.txtContent.Inlines.Clear();
            for (int i = 0; i < lines.Length; i++)
            {
                // A trailing empty piece adds no run. For ["A", "B", ""] the output is A, break,
                // B, break: the break after "B" was added in the previous pass.
                if (i == lines.Length - 1 && string.IsNullOrEmpty(lines[i]))
                {
                    break;
                }
                this.txtContent.Inlines.Add(lines[i]);
                // No break follows the final piece, so text without a trailing newline ends on its
                // last run.
                if (i < lines.Length - 1)
                {
                    this.txtContent.Inlines.Add(new LineBreak());
                }
            }

            // With no override, the tooltip keeps whatever the XAML gives it.
            if (!string.IsNullOrEmpty(overrideCopyClipboardToolTip))
            {
                this.copyToClipboardButton.ToolTip = overrideCopyClipboardToolTip;
            }

            // Buttons is set after the rest of the content because its setter rewrites button
            // captions and visibility. Result starts as Cancel for the close-without-clicking
            // case.
            this.suppressDialogCheckBox.IsChecked = false;
            this.Buttons = button;
            this.Result = MessageBoxResult.Cancel;
        }

        /// <summary>
        /// Passes a null owner, which CreateDialog replaces with the application's main window.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, bool allowUserToSuppress = false, string overrideCopyClipboardToolTip = null, MessageBoxImage dialogImage = MessageBoxImage.Information, string overrideSuppressionText = null)
        {
            return Show(null, title, text, button, allowUserToSuppress, overrideCopyClipboardToolTip, dialogImage, overrideSuppressionText);
        }

        /// <summary>
        /// The OK dialog with its image named icon.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxImage icon = MessageBoxImage.Information)
        {
            return Show(title, text, MessageBoxButton.OK, dialogImage: icon);
        }

        /// <summary>
        /// The dialog with its buttons and its image named icon.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(title, text, button, dialogImage: icon);
        }

        /// <summary>
        /// The dialog with its buttons and image, owned by parentOverride (when allowParentOverride and one is given)
        /// instead of the main window; customisedStatusBarText, when given, is shown on the application's status bar
        /// before the dialog opens.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, MessageBoxImage icon, bool allowParentOverride, Window parentOverride, string customisedStatusBarText)
        {
            // The status bar is only touched when text is given, and this happens before the
            // dialog blocks.
            if (!string.IsNullOrEmpty(customisedStatusBarText))
            {
                UIHelper.SetStatusBarText(customisedStatusBarText);
            }
            // With allowParentOverride false, or with a null parentOverride, the owner falls back
            // to the main window.
            return Show(allowParentOverride ? parentOverride : null, title, text, button, dialogImage: icon);
        }

        /// <summary>
        /// Shows the dialog with an error code after its title, when one is given.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, string headerErrorCode, MessageBoxImage image = MessageBoxImage.Information)
        {
            // For example, title "Upload failed" with code "E42" becomes "Upload failed (E42)". A
            // null or empty code leaves the title unchanged.
            return Show(string.IsNullOrEmpty(headerErrorCode) ? title : title + " (" + headerErrorCode + ")", text, button, dialogImage: image);
        }

        /// <summary>
        /// The form the FTP locations page calls, with the dialog's image named dialogImage.
        /// </summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, bool allowUserToSuppress, MessageBoxImage dialogImage)
        {
            // Only the suppression flag and image are passed on; the tooltip and suppression text
            // use their defaults.
            return Show(null, title, text, button, allowUserToSuppress, dialogImage: dialogImage);
        }

        /// <summary>
        /// The indented-lines OK dialog, its suffix optional and its image named icon.
        /// </summary>
        public static MessageBoxResult Show(string title, string textPrefix, List<string> indentedLines, string textSuffix = null, MessageBoxImage icon = MessageBoxImage.Information)
        {
            // The named dialogImage argument steers the call to the full indented-lines overload,
            // which joins the parts into a single text.
            return Show(title, textPrefix, indentedLines, textSuffix, MessageBoxButton.OK, dialogImage: icon);
        }

        /// <summary>
        /// The indented-lines dialog with its buttons and its image named icon.
        /// </summary>
        public static MessageBoxResult Show(string title, string textPrefix, List<string> indentedLines, string textSuffix, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(title, textPrefix, indentedLines, textSuffix, button, dialogImage: icon);
        }

        /// <summary>
        /// When you want to show the dialog yourself.
        /// </summary>
        public static RPDialog CreateDialog(string title, string text, MessageBoxButton button, bool allowUserToSuppress = false, string overrideCopyClipboardToolTip = null, MessageBoxImage dialogImage = MessageBoxImage.Information, string overrideSuppressionText = null)
        {
            // A null owner makes the two-argument CreateDialog fall back to the main window.
            return CreateDialog(null, title, text, button, allowUserToSuppress, overrideCopyClipboardToolTip, dialogImage, overrideSuppressionText);
        }

        /// <summary>
        /// When you want to show the dialog yourself.
        /// </summary>
        public static RPDialog CreateDialog(Window owner, string title, string text, MessageBoxButton button, bool allowUserToSuppress = false, string overrideCopyClipboardToolTip = null, MessageBoxImage dialogImage = MessageBoxImage.Information, string overrideSuppressionText = null)
        {
            // The window is built but not shown. Callers that show it themselves can read
            // IsDialogSuppressedByUser afterwards, which the Show overloads do not return.
            var dialog = new RPDialog(title, text, button, allowUserToSuppress, overrideCopyClipboardToolTip, dialogImage, overrideSuppressionText)
            {
                Owner = owner ?? Application.Current.MainWindow
            };
            return dialog;
        }

        /// <summary>
        /// The owned OK dialog with its image named icon.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string title, string text, MessageBoxImage icon = MessageBoxImage.Information)
        {
            return Show(owner, title, text, MessageBoxButton.OK, dialogImage: icon);
        }

        /// <summary>
        /// The owned dialog with its buttons and its image named icon.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string title, string text, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(owner, title, text, button, dialogImage: icon);
        }

        /// <summary>
        /// Every other Show overload ends here. The returned value comes from Result, not from
        /// ShowDialog's bool. A failure is reported through HandleUIException and then rethrown
        /// with its original stack.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string title, string text, MessageBoxButton button, bool allowUserToSuppress = false, string overrideCopyClipboardToolTip = null, MessageBoxImage dialogImage = MessageBoxImage.Information, string overrideSuppressionText = null)
        {
            try
            {
                var dialog = CreateDialog(owner, title, text, button, allowUserToSuppress, overrideCopyClipboardToolTip, dialogImage, overrideSuppressionText);
                dialog.ShowDialog();
                return dialog.Result;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                throw;
            }
        }

        /// <summary>
        /// Joins a prefix, the indented lines and a suffix into one text. Any exception is
        /// swallowed and returns None, including a null indentedLines or one rethrown by the inner
        /// Show.
        /// </summary>
        public static MessageBoxResult Show(
            string title,
            string textPrefix,
            List<string> indentedLines,
            string textSuffix,
            MessageBoxButton button,
            bool allowUserToSuppress = false,
            string overrideCopyClipboardToolTip = null,
            MessageBoxImage dialogImage = MessageBoxImage.Information,
            string overrideSuppressionText = null)
        {
            try
            {
                // Each entry is indented by two spaces and ended with Environment.NewLine by
                // AppendLine.
                var list = new System.Text.StringBuilder(128);
                foreach (var line in indentedLines)
                {
                    list.AppendLine("  " + line);
                }

                var entire = new System.Text.StringBuilder(128);
                if (!string.IsNullOrEmpty(textPrefix))
                {
                    entire.AppendLine(textPrefix);
                }
                // The list already ends with a newline, so AppendLine leaves a blank line after it
                // as well as before it. For prefix "Files:", lines ["a", "b"] and suffix "Done",
                // the text is "Files:", blank line, "  a", "  b", blank line, "Done".
                if (indentedLines.Count > 0)
                {
                    entire.AppendLine();
                    entire.AppendLine(list.ToString());
                }
                if (!string.IsNullOrEmpty(textSuffix))
                {
                    entire.AppendLine(textSuffix);
                }

                // Trimming the trailing newlines keeps the constructor from ending the dialog text
                // with empty line breaks.
                return Show(title, entire.ToString().TrimEnd('\r', '\n'), button, allowUserToSuppress, overrideCopyClipboardToolTip, dialogImage, overrideSuppressionText);
            }
            catch
            {
                return MessageBoxResult.None;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
        }
        
        public bool AllowUserToSuppress
        {
            get { return (bool)GetValue(AllowUserToSuppressProperty); }
            set { SetValue(AllowUserToSuppressProperty, value); }
        }

        public string SuppressionText
        {
            get { return (string)GetValue(SuppressionTextProperty); }
            set { SetValue(SuppressionTextProperty, value); }
        }

        /// <summary>
        /// Slot 1 carries OK or Yes, slot 2 carries No, and slot 3 carries Cancel. Values without a
        /// case, such as those outside the enum, leave the buttons as the XAML declares them.
        /// </summary>
        private MessageBoxButton Buttons
        {
            get
            {
                return this._buttons;
            }
            set
            {
                this._buttons = value;
                switch (this._buttons)
                {
                    default:
                        break;
                    case MessageBoxButton.OK:
                        this.button1.Content = "_OK";
                        this.button1.Visibility = Visibility.Visible;
                        this.button2.Visibility = Visibility.Collapsed;
                        this.button3.Visibility = Visibility.Collapsed;
                        break;
                    case MessageBoxButton.OKCancel:
                        this.button1.Content = "_OK";
                        this.button1.Visibility = Visibility.Visible;
                        this.button2.Visibility = Visibility.Collapsed;
                        this.button3.Content = "_Cancel";
                        this.button3.Visibility = Visibility.Visible;
                        // IsCancel makes WPF treat Escape as a click on this button. In the YesNo
                        // layout that role goes to No, and button3 is cleared.
                        this.button3.IsCancel = true;
                        break;
                    case MessageBoxButton.YesNo:
                        this.button1.Content = "_Yes";
                        this.button1.Visibility = Visibility.Visible;
                        this.button2.Content = "_No";
                        this.button2.Visibility = Visibility.Visible;
                        this.button2.IsCancel = true;
                        this.button3.Visibility = Visibility.Collapsed;
                        this.button3.IsCancel = false;
                        break;
                    case MessageBoxButton.YesNoCancel:
                        this.button1.Content = "_Yes";
                        this.button1.Visibility = Visibility.Visible;
                        this.button2.Content = "_No";
                        this.button2.Visibility = Visibility.Visible;
                        this.button3.Content = "_Cancel";
                        this.button3.Visibility = Visibility.Visible;
                        this.button3.IsCancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public MessageBoxImage DialogImage
        {
            get
            {
                return _DialogImage;
            }
            set
            {
                if (_DialogImage == value)
                {
                    return;
                }

                _DialogImage = value;
                RaisePropertyChanged("DialogImage");
            }
        }

        /// <summary>
        /// Set only by the three click handlers, which copy the checkbox state at the moment the
        /// dialog closes.
        /// </summary>
        public bool IsDialogSuppressedByUser { get; private set; }

        /// <summary>
        /// Read by Show after ShowDialog returns. It holds Cancel until a click handler replaces
        /// it.
        /// </summary>
        public MessageBoxResult Result { get; private set; }

        private void copyToClipboardButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Line endings are first collapsed to "\n" and then expanded to "\r\n", so mixed
                // input like "a\nb\r\nc" becomes "a\r\nb\r\nc" without doubling any "\r".
                var content = _initialText.Replace("\r\n", "\n").Replace("\n", "\r\n");
                Clipboard.SetText(content);

                // Runs only if the clipboard write succeeded. A failure is passed to
                // HandleUIException and not rethrown, so the dialog stays open.
                UIHelper.SetStatusBarText("Copied to clipboard");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Slot 1 means OK in the OK layouts and Yes in the Yes/No layouts. Any other
                // layout gives None.
                switch (Buttons)
                {
                    case MessageBoxButton.OK:
                    case MessageBoxButton.OKCancel:
                        Result = MessageBoxResult.OK;
                        break;
                    case MessageBoxButton.YesNo:
                    case MessageBoxButton.YesNoCancel:
                        Result = MessageBoxResult.Yes;
                        break;
                    default:
                        Result = MessageBoxResult.None;
                        break;
                }

                // An indeterminate (null) checkbox counts as not suppressed.
                IsDialogSuppressedByUser = suppressDialogCheckBox.IsChecked.GetValueOrDefault(false);
                // Setting DialogResult on a window shown with ShowDialog closes it and lets
                // ShowDialog return.
                DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the Yes/No layouts give slot 2 a meaning. Every other layout gives None.
                switch (Buttons)
                {
                    case MessageBoxButton.YesNo:
                    case MessageBoxButton.YesNoCancel:
                        Result = MessageBoxResult.No;
                        break;
                    default:
                        Result = MessageBoxResult.None;
                        break;
                }

                IsDialogSuppressedByUser = suppressDialogCheckBox.IsChecked.GetValueOrDefault(false);
                DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Slot 3 means Cancel only in the layouts that show it. For example, with the OK
                // layout it gives None.
                switch (Buttons)
                {
                    case MessageBoxButton.OKCancel:
                    case MessageBoxButton.YesNoCancel:
                        Result = MessageBoxResult.Cancel;
                        break;
                    default:
                        Result = MessageBoxResult.None;
                        break;
                }

                IsDialogSuppressedByUser = suppressDialogCheckBox.IsChecked.GetValueOrDefault(false);
                DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Keys go straight to the slot handlers whatever buttons are visible. In the OK layout,
        /// Escape closes the dialog with None, and in YesNo, Enter answers Yes. The null event
        /// arguments are harmless because the handlers never read them.
        /// </summary>
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    button3_Click(sender, null);
                }
                else if (e.Key == Key.Enter)
                {
                    button1_Click(sender, null);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The backing field for Buttons, written only through its setter during construction.
        /// </summary>
        private MessageBoxButton _buttons;
        private MessageBoxImage _DialogImage;
    }
}

/*
 * Shows SQL text in a window with two AvalonEdit editors, either modally through the static
 * ShowSQLDialog or non-modally through ShowSQL. The window restores its size when constructed and
 * saves it on close under the same key. On load it gives both editors the same SQL syntax
 * highlighting, read from an XSHD resource. It forwards command routing events to its owner. Every
 * event handler catches exceptions and passes them to AppMessageExceptionHandler with the "UI
 * Policy" label.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using PelneRex.Shared;
using System;
using System.Xml;
using System.Windows;
using System.Windows.Input;


namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for SQLPreviewWindow.xaml
    /// </summary>
    public partial class SQLPreviewWindow : Window
    {
        /// <summary>
        /// Backing store for SQLText, defaulting to null; being a dependency property, the value
        /// can take part in WPF binding and change notification.
        /// </summary>
        public static readonly DependencyProperty SQLTextProperty = DependencyProperty.Register(
                "SQLText",
                typeof(string),
                typeof(SQLPreviewWindow),
                new PropertyMetadata(null));

        public SQLPreviewWindow()
        {
            InitializeComponent();
            // Restores the size saved under this key; Window_Closed saves under the same string,
            // so both must change together.
            UIHelper.ApplySavedWindowSize("SQLPreviewWindow", this, false);
        }

        /// <summary>
        /// Modal variant: Owner is set before ShowDialog so the window is owned, and Window_Closed
        /// can hand focus back to that owner.
        /// </summary>
        public static void ShowSQLDialog(Window owner, string title, string sql)
        {
            var preview = new SQLPreviewWindow
            {
                Owner = owner,
                Title = title,
                SQLText = sql,
            };
            // Blocks until the window closes.
            preview.ShowDialog();
        }

        /// <summary>
        /// Shows the SQL dialog in a non-modal way.
        /// </summary>
        public void ShowSQL(string title, string sql)
        {
            this.Title = title;
            this.SQLText = sql;
            // Show returns at once, unlike ShowDialog in ShowSQLDialog.
            this.Show();
        }

        public string SQLText
        {
            get
            {
                return (string)GetValue(SQLTextProperty);
            }
            set
            {
                SetValue(SQLTextProperty, value);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closing raises Closed, so Window_Closed then saves the size and refocuses the
                // owner.
                Close();
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Skips loading when highlighting is already set, so a repeated Loaded event does
                // not parse the definition again.
                if (sqlTraceTextEditor.SyntaxHighlighting == null)
                {
                    // When no stream comes back, both editors keep their current highlighting.
                    var stream = Application.GetResourceStream(new Uri("pack://application:,,,/PelneRex.Client;component/Resources/AvalonSQLSyntax.xshd", UriKind.RelativeOrAbsolute));
                    if (stream != null)
                    {
                        IHighlightingDefinition customHighlighting;
                        // The reader is disposed once the definition is built, and the single
                        // definition object is shared by both editors.
                        using (var reader = new XmlTextReader(stream.Stream))
                        {
                            customHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                        }
                        sqlTraceTextEditor.SyntaxHighlighting = customHighlighting;
                        sqlRawTraceTextEditor.SyntaxHighlighting = customHighlighting;
                    }
                }
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                UIHelper.SaveWindowSize("SQLPreviewWindow", this);
                Owner?.Focus();
                // Clearing Owner after refocusing it detaches this window from its owner.
                Owner = null;
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Passes the same routing args to the owner, so a command the owner can handle is
                // enabled while this window has focus.
                Owner?.RaiseEvent(e);
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Runs the command on the owner with these args, so commands keep working from
                // inside this window.
                Owner?.RaiseEvent(e);
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

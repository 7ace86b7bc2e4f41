/*
 * Shows a license dialog whose text is an RTF document embedded in the assembly. The constructor
 * reads the resource, substitutes the current UTC year for a token, and loads the result into the
 * rich text box. Hyperlinks in the text open through the shell. Every failure in the constructor
 * and handlers goes to HandleUIException with the UI Policy name instead of escaping.
 */
using PelneRex.Shared;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Interaction logic for LicenseWindow.xaml
    /// </summary>
    public partial class LicenseWindow
    {
        /// <summary>
        /// Placeholder in the RTF resource that is replaced with the current year before display.
        /// </summary>
        private const string CopyrightYearToken = "[[COPYRIGHTYEAR]]";

        #region Instance Constructor/Destructor
        public LicenseWindow()
        {
            this.InitializeComponent();

            // A missing resource yields a null stream and StreamReader throws; the exception is
            // handled and the window shows without text.
            try
            {
                // http://stackoverflow.com/a/12729681
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                using (var stream = assembly.GetManifestResourceStream("PelneRex.Resonance.ClientFramework.Resources.License.rtf"))
                {
                    // The text is read and written back as ASCII, so the replacement bytes match
                    // the encoding used to load the RTF.
                    using (var sr = new StreamReader(stream, Encoding.ASCII))
                    {
                        var text = sr.ReadToEnd();
                        // The invariant culture keeps the year as plain Western digits whatever
                        // the user's locale.
                        var text2 = text.Replace(CopyrightYearToken, DateTime.UtcNow.Year.ToString(System.Globalization.CultureInfo.InvariantCulture));

                        using (var stream2 = new MemoryStream(Encoding.ASCII.GetBytes(text2)))
                        {
                            // Loading into the selection of a freshly initialised box inserts the
                            // whole document.
                            this.eulaRichTextBox.Selection.Load(stream2, DataFormats.Rtf);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
        #endregion

        #region EVENT HANDLERS
        private void okButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult closes a window shown with ShowDialog; on a non-modal
                // window WPF throws, which the catch handles.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
		
		private void eulaRichTextBox_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Guards against a link with no target before starting a process.
                if (e != null && e.Uri != null)
                {
                    // UseShellExecute must be true for a URI string to open in the default handler
                    // rather than be run as an executable.
                    System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.ToString()) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
        #endregion //EVENT HANDLERS
    }
}

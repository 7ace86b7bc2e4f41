using System.Windows;
using System.Xml.Linq;
using Microsoft.Win32;

namespace PelneRex.Resonance.ClientFramework.Utility
{
    /// <summary>
    /// Writes an object's XML to a file on this machine that the user chooses (a template kept outside the
    /// server's storage).
    /// </summary>
    public static class XmlFileUtility
    {
        /// <summary>
        /// Asks for the file name and writes the XML there; false when the user cancels.
        /// </summary>
        public static bool SaveToFileUsingDialog(XElement xml, string title, string defaultFileName)
        {
            var dialog = new SaveFileDialog
            {
                Title = title,
                FileName = defaultFileName,
                DefaultExt = ".xml",
                Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*",
            };
            if (dialog.ShowDialog(Application.Current?.MainWindow) != true)
            {
                return false;
            }
            xml.Save(dialog.FileName);
            return true;
        }
    }
}

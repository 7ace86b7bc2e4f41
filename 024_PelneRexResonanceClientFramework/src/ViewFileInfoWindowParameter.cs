using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Parameter for opening the 'File Info' window.
    /// </summary>
    public class ViewFileInfoWindowParameter
    {
        /// <summary>
        /// The file to view information for. 
        /// </summary>
        public FileStorageItem File { get; set; }

        /// <summary>
        /// The name of the tab to open after the window is opened.
        /// Possible values: 'ReferencedBy', 'References', 'RequiresOtherAssets', 'HistoryLog'
        /// If blank, don't open a tab and just show the default tab.
        /// </summary>
        public string ViewTabName { get; set; }
    }
}

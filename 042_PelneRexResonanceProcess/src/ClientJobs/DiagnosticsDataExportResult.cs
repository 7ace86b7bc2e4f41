/*
 * Carries the name of an exported diagnostics file back as a client job result, serialized under
 * the short key eFN. Paging is not supported, so the result is always a single page.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.Serialization;
    
    
    public class DiagnosticsDataExportResult : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobResults
    {
        private string _exportFileName;
        
        public DiagnosticsDataExportResult()
        {
        }
        
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Paging is not supported, so every page request returns this same instance and ignores
        /// the connection and page number.
        /// </summary>
        public PelneRex.Resonance.ClientJobs.IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("eFN")]
        public string ExportFileName
        {
            get
            {
                return this._exportFileName;
            }
            set
            {
                // Setting an equal string does nothing, so a property-change notification fires
                // only when the name really changes.
                if ((this._exportFileName == value))
                {
                    return;
                }
                this._exportFileName = value;
                this.RaisePropertyChanged("ExportFileName");
            }
        }
    }
}

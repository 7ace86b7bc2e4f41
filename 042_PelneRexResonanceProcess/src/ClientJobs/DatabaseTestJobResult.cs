/*
 * Carries the outcome of a database connection test: a success flag and an error message,
 * serialized under the short keys cS and eM and raising change notifications. Paging is not
 * supported, so the whole result is always returned as one page.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DatabaseTestJobResult : SerializorBase, IClientJobResults
    {
        #region Variables

        private bool _connectionSuccess;
        private string _errorMessage;
               
        #endregion

        #region Properties

        /// <summary>
        /// Connection successful.
        /// </summary>
        [SerializorProperty("cS")]
        public bool ConnectionSuccess
        {
            get { return this._connectionSuccess; }
            set
            {
                // Setting the same value returns early, so no change event is raised; ErrorMessage
                // follows the same rule using string equality.
                if (this._connectionSuccess == value)
                {
                    return;
                }

                this._connectionSuccess = value;
                this.RaisePropertyChanged(nameof(ConnectionSuccess));
            }
        }

        /// <summary>
        /// Errormessage.
        /// </summary>
        [SerializorProperty("eM")]
        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set
            {
                if (this._errorMessage == value)
                {
                    return;
                }

                this._errorMessage = value;
                this.RaisePropertyChanged(nameof(ErrorMessage));
            }
        }
        
        #endregion

        #region Pagination

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // The page number and connection text are ignored and this same instance is returned.
            return this;
        }

        #endregion
    }
}

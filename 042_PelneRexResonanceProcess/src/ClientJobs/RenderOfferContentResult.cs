using System.Collections.Generic;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Result of the RenderOfferContentJob
    /// </summary>
    public class RenderOfferContentResult : SerializorBase, IClientJobResults
    {
        #region Fields
        /// <summary>
        /// Starts out as an empty list, so callers can add template results without a null check.
        /// </summary>
        private List<TemplateResult> _templateResults = new List<TemplateResult>();
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the list of TemplateResult
        /// </summary>
        [SerializorProperty("tmlRes")]
        public List<TemplateResult> TemplateResults
        {
            get
            {
                return _templateResults;
            }

            set
            {
                // The comparison is by reference, so assigning the same list instance raises no
                // change notification.
                if (_templateResults == value)
                {
                    return;
                }

                _templateResults = value;
                RaisePropertyChanged(nameof(TemplateResults));
            }
        }

        /// <summary>
        /// Gets wether or not this job can be paged
        /// </summary>
        public bool IsPagingSupported => false;
        #endregion

        /// <summary>
        /// Gets the results for a specific page
        /// </summary>
        /// <param name="opsConnection">Operation database connection string</param>
        /// <param name="pageNumber">the page number of the required results</param>
        /// <returns>The associated results</returns>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Paging is not supported, so every page number returns this same full result.
            return this;
        }
    }
}

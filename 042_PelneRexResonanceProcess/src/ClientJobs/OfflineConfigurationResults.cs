/*
 * Carries what an offline configuration job produced: either a result body from the configured
 * target, or an error message when the job caught an exception. Both strings are serialized under
 * short keys and notify listeners only on real changes. Paging is not supported, so every page
 * request returns this one object.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineConfigurationResults : SerializorBase, IClientJobResults
    {
        private string _errorMessage;
        private string _resultBody;

        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(
            string opsConnection,
            int pageNumber)
        {
            return this;
        }

        /// <summary>
        /// When no target supported the request, neither this nor ResultBody is assigned, so both
        /// remain null.
        /// </summary>
        [SerializorProperty("erR")]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                if (_errorMessage != value)
                {
                    _errorMessage = value;
                    RaisePropertyChanged("ErrorMessage");
                }
            }
        }

        [SerializorProperty("reS")]
        public string ResultBody
        {
            get
            {
                return _resultBody;
            }
            set
            {
                if (_resultBody != value)
                {
                    _resultBody = value;
                    RaisePropertyChanged("ResultBody");
                }
            }
        }
    }
}

/*
 * Holds the outcome of an offline channel configuration job as an error message and a result body,
 * each serialized under a short key. Paging is not supported.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineChannelConfigurationResults : SerializorBase, IClientJobResults
    {
        public bool IsPagingSupported => false;
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // The connection and page number are ignored, so every page request returns this same
            // instance with the whole result.
            return this;
        }
        /// <summary>
        /// Setters skip equal values, so change notification is raised only on real changes.
        /// </summary>
        string _errorMessage;
        [SerializorProperty("erR")]
        public string ErrorMessage { get => _errorMessage; set { if (_errorMessage == value) return; _errorMessage = value; RaisePropertyChanged(nameof(ErrorMessage)); } }
        string _resultBody;
        [SerializorProperty("reS")]
        public string ResultBody { get => _resultBody; set { if (_resultBody == value) return; _resultBody = value; RaisePropertyChanged(nameof(ResultBody)); } }
    }
}

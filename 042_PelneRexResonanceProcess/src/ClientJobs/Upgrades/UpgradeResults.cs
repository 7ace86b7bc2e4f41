/*
 * Carries the text log an upgrade client job produces back to the caller, stored under a short
 * serializor key. Paging is not supported, so any page request returns this same object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs.Upgrades
{
    /// <summary>
    /// Mechanism by which the client job results are gathered by the caller
    /// </summary>
    public class UpgradeResults : SerializorBase, IClientJobResults
    {
        private string _Log;

        [SerializorProperty("lg")]
        public string Log
        {
            get
            {
                return _Log;
            }
            set
            {
                // Equal assignments return early, so listeners are only notified when the log text
                // actually changes.
                if (_Log == value)
                {
                    return;
                }
                _Log = value;
                RaisePropertyChanged(nameof(Log));
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported => false;
    }
}

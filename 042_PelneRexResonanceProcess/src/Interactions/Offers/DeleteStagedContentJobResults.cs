/*
 * Serves as an empty, unpaged result for the staged-content delete job; requesting any page
 * returns this same instance.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers {
    public class DeleteStagedContentJobResults : SerializorBase, IClientJobResults {
        public bool IsPagingSupported {
            get {
                return false;
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber) {
            return this;
        }
    }
}

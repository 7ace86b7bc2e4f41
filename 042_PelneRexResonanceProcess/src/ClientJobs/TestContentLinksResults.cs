/*
 * Result of a link test job: the tested EmbeddedLink list with each link's status, saved under the
 * same "lks" key as the definition and returned whole without paging.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class TestContentLinksResults : SerializorBase, IClientJobResults
    {
        private List<EmbeddedLink> _Links;

        public TestContentLinksResults()
        {
            // Starts as an empty list, which the job replaces with its own tested list.
            this.Links = new List<EmbeddedLink>();
        }

        [SerializorProperty("lks")]
        public List<EmbeddedLink> Links
        {
            get { return this._Links; }
            set
            {
                if (this._Links == value)
                {
                    return;
                }

                this._Links = value;
                base.RaisePropertyChanged("Links");
            }
        }

        /// <summary>
        /// The page arguments are ignored; the whole list is returned.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

    }
}

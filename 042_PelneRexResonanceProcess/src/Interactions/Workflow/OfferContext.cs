/*
 * Carries the web adaptors passed to an offer, serialized under the "waC" key.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class OfferContext : SerializorBase
    {
        /// <summary>
        /// Starts as an empty list so a new context never returns null, though the setter accepts
        /// null. No change notification is raised.
        /// </summary>
        private List<PelneRex.Resonance.Process.Interactions.WebAnalytics.IWebAdaptor> _webAdapters = new List<PelneRex.Resonance.Process.Interactions.WebAnalytics.IWebAdaptor>();

        [SerializorProperty("waC")]
        public List<PelneRex.Resonance.Process.Interactions.WebAnalytics.IWebAdaptor> WebAdapters
        {
            get
            {
                return _webAdapters;
            }
            set
            {
                if (ReferenceEquals(_webAdapters, value))
                {
                    return;
                }
                _webAdapters = value;
            }
        }
    }
}

/*
 * Wraps a list of batches so callers can only enumerate it, never add or remove.
 */
using System.Collections;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public class Batches : IEnumerable<Batch>
    {
        private readonly IList<Batch> _batches;

        public Batches(IList<Batch> batches)
        {
            // A null list becomes an empty one, so enumeration never throws on null.
            _batches = batches ?? new List<Batch>();
        }

        public IEnumerator<Batch> GetEnumerator() => _batches.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

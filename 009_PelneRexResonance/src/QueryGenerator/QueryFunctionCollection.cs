/*
 * A serialization collection of query functions that opts out of client-side caching.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.QueryGenerator
{
    public class QueryFunctionCollection : BaseSerializationCollection<QueryFunction>
    {
        public override bool CanCacheClientSide => false;
    }
}

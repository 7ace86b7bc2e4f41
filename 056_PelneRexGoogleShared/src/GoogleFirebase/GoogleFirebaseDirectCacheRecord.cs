/*
 * Pairs a recipient address with a set of cached personalization fields, and passes the fields
 * unchanged to the base record constructor.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    public class GoogleFirebaseDirectCacheRecord : PersonalizeContentCachedRecord
    {
        public GoogleFirebaseDirectCacheRecord(string recipientAddress, IEnumerable<PersonalizeContentCacheField> cachedFields)
            : base(cachedFields)
        {
            this.RecipientAddress = recipientAddress;
        }

        /// <summary>
        /// Read-only, so it is set once in the constructor and cannot change afterwards.
        /// </summary>
        public string RecipientAddress { get; }
    }
}

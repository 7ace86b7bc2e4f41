/*
 * Cached personalized-content record for one push recipient. The base type keeps the cached
 * fields, and this type adds the recipient address, which is fixed at construction.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;

namespace PelneRex.Azure.Shared.AzurePushDirect;

public class AzurePushDirectCacheRecord : PersonalizeContentCachedRecord
{
    public AzurePushDirectCacheRecord(
         string recipientAddress,
        IEnumerable<PersonalizeContentCacheField> cachedFields) : base(cachedFields)
    {
        RecipientAddress  = recipientAddress;
    }

    public string RecipientAddress { get; }
}

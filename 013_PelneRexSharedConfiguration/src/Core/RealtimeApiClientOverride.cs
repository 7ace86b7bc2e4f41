/*
 * Record pairing a client Guid with an address, which defaults to an empty string rather than
 * null.
 */
using System;

namespace PelneRex.Shared.Configuration.Core;

public record RealtimeApiClientOverride
{
    public Guid ClientID { get; set; }
    public string Address { get; set; }

    public RealtimeApiClientOverride()
    {
        Address = string.Empty;
    }
}

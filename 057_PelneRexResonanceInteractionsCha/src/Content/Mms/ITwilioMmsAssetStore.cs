using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;

internal interface ITwilioMmsAssetStore
{
    /// <summary>Returns the URL for the named MMS image, or <c>null</c> if there is none.</summary>
    string? GetUrl(Guid imageId);
}

/*
 * Carries one request's action type, channel and offer template, plus a result that starts as a
 * new RequestActionResult, an error message and a verification URL.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class RequestAction
    {
        public RequestActionType ActionType { get; set; }
        public ISerializor? FacebookChannel { get; set; }
        public ISerializor? OfferTemplate { get; set; }
        public RequestActionResult Result { get; set; } = new RequestActionResult();
        public string? ErrorMessage { get; set; }
        public string? VerificationUrl { get; set; }
    }
}

/*
 * Sealed record holding two strings, M and F, compared by value.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.AppInsight
{
    public sealed record Gender
    {
        public string M { get; set;}
        public string F { get; set;}
    } 
}

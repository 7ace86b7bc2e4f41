/*
 * Record carrying one string in a lowercase-named property, compared by value.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.AppInsight
{
    public record Value
    {
        public string value { get; set;}
    }
}

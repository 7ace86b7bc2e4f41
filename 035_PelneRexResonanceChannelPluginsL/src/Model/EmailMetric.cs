/*
 * Plain pair of integer counters, InQueue and AnonymousSpam, both defaulting to zero.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    public class EmailMetric
    {
        public int InQueue { get; set; }
        public int AnonymousSpam { get; set; }

    }
}

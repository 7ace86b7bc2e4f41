/*
 * A publishable rule that reports whether it is a database rule and whether it is real-time
 * enabled, and returns its cache XML.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    public interface IRule : IPublishable
    {
        bool IsDatabaseRule { get; }
        XElement GetCacheXML();
        bool IsRealtimeEnabled { get; }

    }
}

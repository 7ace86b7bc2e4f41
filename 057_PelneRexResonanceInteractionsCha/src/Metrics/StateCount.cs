/*
 * Defines the value records a caller hands to the results store: a state's id, name and count,
 * plus an optional named breakdown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;

    public sealed record StateCount(System.Guid StateId, string StateName, long Count, StateBreakdown? Breakdown = null);
    public sealed record StateBreakdown(IReadOnlyList<StateBreakdownEntry> Entries)

    {
             public XElement ToXElement()
            {
                // Entries named A with 2 and B with 5 render as Details containing BreakDown n="A"
                // c="2" and BreakDown n="B" c="5"; empty Entries give an empty Details element.
                return new XElement("Details", Entries.Select(entry => new XElement("BreakDown",
                    new XAttribute("n", entry.Name),
                    new XAttribute("c", entry.Count))));
            }
    }

    public sealed record StateBreakdownEntry(string Name, long Count);

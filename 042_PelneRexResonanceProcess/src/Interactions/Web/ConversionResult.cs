/*
 * Holds one indexed breakdown's audience total, goal count, XML detail node and z-score for a goal
 * comparison.
 */
using System;

namespace PelneRex.Resonance.Process.Interactions.Web;

class ConversionResult
{
    internal int Index { get; set; }
    internal Int64 Total { get; set; }
    internal Int64 GoalCount { get; set; }
    internal System.Xml.Linq.XElement Details { get; set; }

    internal double ZScore { get; set; }

    internal double ConversionRate
    {
        get
        {
            // With no audience, the rate is 0; otherwise e.g. 30 goals over 200 gives 0.15.
            if (Total == 0)
            {
                return 0;
            }
            return GoalCount / (double)Total;
        }
    }
}

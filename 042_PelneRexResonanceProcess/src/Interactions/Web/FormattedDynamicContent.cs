/*
 * Holds a web dynamic content item together with a set of recommender format options.
 */
using PelneRex.Resonance.Process.Interactions.WebAnalytics;

namespace PelneRex.Resonance.Process.Interactions.Web;

public class FormattedDynamicContent
{
    public IWebDynamicContent SmartAsset { get; set; }
    public RecommenderFormatOptions FormatOptions { get; set; }
}

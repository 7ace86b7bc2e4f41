/*
 * Pairs a display name with a count status so a count result series' latest state can be shown;
 * the parameterless form uses the localized unnamed label and Unknown status.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.SelectionRules.Execution;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    public class CountResultStatusInfo
    {
        public CountResultStatusInfo()
        {
            Name = Client.Globalization.Shared.Unnamed;
            Status = CountStatus.Unknown;
        }

        public CountResultStatusInfo(CountResultSeries countSeries)
        {
            // A null series sets nothing, so Name stays null and Status keeps the enum's default
            // value.
            if (countSeries != null)
            {
                Name = countSeries.DisplayName;
                if (countSeries.LatestResults != null)
                {
                    Status = countSeries.LatestResults.Status;
                }
                else
                {
                    Status = CountStatus.Unknown;
                }
            }
        }

        public string Name { get; set; }

        public CountStatus Status { get; set; } 
    }
}

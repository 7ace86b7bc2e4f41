/*
 * Turns an email content checker result into a short issue label for display, counting the inbox
 * preview and spam check entries whose state is Failed or Warning. Any other input yields the
 * no-issues text, and converting back is refused.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    using Shared = PelneRex.Client.Globalization.Shared;

    public class CheckerResultStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string checkerResult = Shared.NoIssues;

            var checkerInstance = value as EmailContentCheckerResult;
            if (checkerInstance != null)
            {
                // Both lists must be present; if either is null the count is skipped and the
                // no-issues text stands.
                if (checkerInstance.InboxPreviewResults != null && checkerInstance.SpamCheckResults != null)
                {
                    var inboxStatusCount = checkerInstance.InboxPreviewResults.Where(ipr => ipr.State == EmailCheckResultState.Failed || ipr.State == EmailCheckResultState.Warning).Count();
                    var spamStatus = checkerInstance.SpamCheckResults.Where(sr => sr.State == EmailCheckResultState.Failed || sr.State == EmailCheckResultState.Warning).Count();
                    var total = inboxStatusCount + spamStatus;
                    // Example: one failed preview plus two spam warnings gives a total of 3, so
                    // the label is "3" followed by the plural issues text; a total of zero keeps
                    // the default.
                    if (total == 1)
                    {
                        checkerResult = Shared.Issue;
                    }
                    else if (total > 1)
                    {
                        checkerResult = string.Format(@"{0} {1}", total, Shared.Issues);
                    }
                }
            }

            return checkerResult;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}

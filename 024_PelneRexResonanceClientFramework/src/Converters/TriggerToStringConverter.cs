/*
 * Describes a process trigger in one sentence for display, with the wording chosen by the
 * trigger's runtime type. Scheduled and recurring triggers include formatted dates, and the
 * "ignoreseconds" parameter is passed through to that date formatting. Other trigger kinds map to
 * fixed localised messages. Unrecognised types, including null, get the not-supported message, and
 * any exception yields an empty string.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Triggers;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Trace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using Client = global::PelneRex.Client;
    [ValueConversion(typeof(ITrigger), typeof(string))]
    public class TriggerToStringConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                string result;
                bool ignoreSeconds = false;

                var parameterString = parameter as string;
                if (parameterString != null)
                {
                    // The match ignores case under the current culture, so "IgnoreSeconds" works
                    // too. Any other parameter leaves seconds shown.
                    if (parameterString.Equals("ignoreseconds", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ignoreSeconds = true;
                    }
                }

                // The type checks run in order, and the first match decides the text.
                if(value is TriggerManual)
                {
                    result = Client.Globalization.Shared.StartsImmediatelyUponPlaying;
                }
                else if (value is TriggerScheduleOnce trigger)
                {
                    // One-off schedules show the execution time followed by the trigger's client
                    // time zone in parentheses.
                    result = $"{Client.Globalization.Shared.ScheduledToStartAt} {trigger.ExecutionTime.GetDateTimeString(ignoreSeconds)} ({trigger.ClientTimeZone})";
                }
                else if (value is TriggerRecurrence recurrenceTrigger)
                {
                    StringBuilder stringBuilder = new StringBuilder(128);
                    // The recurrence sentence is built in fixed English, unlike the localised
                    // messages of the other branches.
                    stringBuilder.AppendFormat("Recurring trigger, starting at {0}", recurrenceTrigger.StartDate.GetDateTimeString(ignoreSeconds));
                    // StringHelper builds the frequency phrase from the recurrence type and
                    // pattern. When the phrase is empty, the ", running" clause is left out.
                    string frequencyText = StringHelper.GetFrequencyText(recurrenceTrigger.RecurrenceType, recurrenceTrigger.RecurrencePattern);
                    if (!String.IsNullOrEmpty(frequencyText))
                    {
                        stringBuilder.AppendFormat(", running {0}", frequencyText);
                    }
                    // The end clause depends on the end option. A count gives text like "Recurring
                    // trigger, starting at <start>, running <frequency> and ending after 5
                    // event(s)". An end date gives "and ending at <date>". A missing count or
                    // date, no end, or an unlisted option only closes the sentence with a period.
                    switch (recurrenceTrigger.EndOptions)
                    {
                        case eRecurrenceEndOption.EndAfterNEvents:
                            if (recurrenceTrigger.EndAfterNEvents.HasValue)
                            {
                                stringBuilder.AppendFormat(" and ending after {0} event(s)", recurrenceTrigger.EndAfterNEvents.Value);
                            }
                            else
                            {
                                stringBuilder.Append(".");
                            }
                            break;
                        case eRecurrenceEndOption.EndByDate:
                            if (recurrenceTrigger.EndDate.HasValue)
                            {
                                stringBuilder.AppendFormat(" and ending at {0}", recurrenceTrigger.EndDate.GetDateTimeString(ignoreSeconds));
                            }
                            else
                            {
                                stringBuilder.Append(".");
                            }
                            break;
                        case eRecurrenceEndOption.NoEndDate:
                        default:
                            stringBuilder.Append(".");
                            break;
                    }
                    result = stringBuilder.ToString();
                }
                else if (value is TriggerActivityState)
                {
                    result = Client.Globalization.Shared.ActivityStateTrigger;
                    // The generic activity-state text is replaced by the more specific one only
                    // when the trigger lists at least one activity. A null list keeps the generic
                    // text.
                    if(((TriggerActivityState)value).Activities?.Any() == true)
                    {
                        result = Client.Globalization.Shared.ActivityStateTriggerStartingInAccordanceWithItsSpecifiedActivityConfiguration;
                    }
                }
                else if (value is TriggerOperational)
                {
                    result = Client.Globalization.Shared.MonitorsListenerQueueForArrivalOfData;
                }
                else
                {
                    result = Client.Globalization.Shared.TriggerIsNotSupported;
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}

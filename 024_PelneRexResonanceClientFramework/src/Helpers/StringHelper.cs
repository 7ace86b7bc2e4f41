/*
 * Stateless static helpers that turn raw strings and schedule settings into display text and back,
 * with no state shared between calls. BuildSearchString and GetSearchOptions work on the same
 * brace-delimited {tagname:…} and {foldername:…} tokens embedded in free search text: one writes a
 * tag token and the other reads both kinds back out. GetBytesFromString and GetStringFromBytes are
 * a round-trip pair over raw UTF-16 memory. The recurrence and interval describers mix localized
 * words from Shared with hard-coded English fragments. Three helpers wrap any failure in a
 * HelperPelneRexException, while the rest let exceptions surface unchanged.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.SelectionRules.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace PelneRex.Resonance.ClientFramework.Helpers;
using Shared = global::PelneRex.Client.Globalization.Shared;

public partial class StringHelper
{
	/// <summary>
	/// The pattern needs at least two characters before the @, starting with a letter and ending
	/// with a letter or digit. After the @ comes a domain of at least two characters, a dot, and a
	/// letters-only ending of at least two characters that may itself contain dots. So a one-letter
	/// local part fails. The source generator builds the matcher at compile time, and "en-US" fixes
	/// the culture used for case-insensitive matching.
	/// </summary>
	[GeneratedRegex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$", RegexOptions.IgnoreCase, "en-US")]
	private static partial Regex EmailRegex();

	public static bool IsValidEmail(string email)
	{
		Regex regex = EmailRegex();
		// The ^ and $ anchors make IsMatch test the whole string, not a substring.
		return regex.IsMatch(email);
	}

    public static string ReverseStringLines(string value)
    {
        try
        {
            // Null and empty input both return an empty string instead of throwing.
            if (!string.IsNullOrEmpty(value))
            {
                // Only '\n' separates lines, so a '\r' from CRLF text stays at the end of its
                // line. A trailing newline yields an empty last element, so "a\nb\n" comes back as
                // "\nb\na".
                string[] lines = value.Split('\n');
                Array.Reverse(lines);
                StringBuilder stringBuilder = new StringBuilder(128);
                foreach (string line in lines)
                {
                    // Lines are joined with '\n', so "a\nb" becomes "b\na".
                    stringBuilder.Append(line).Append('\n');
                }

                // Split always returns at least one element, so the builder always ends with a
                // '\n' here; dropping it leaves separators only between lines.
                stringBuilder.Length--;

                return stringBuilder.ToString();
            }

            return string.Empty;
        }
        catch (Exception innerException)
        {
            // Any failure is rethrown as the helper exception, with the original as the inner
            // exception.
            throw HelperPelneRexException.FailedToReverseTheContentsOfTheString(innerException);
        }
    }

    public static string BuildSearchString(string searchText, string tagSearchText)
    {
        try
        {
            // Strips every existing tag and folder token from the free text, so the result carries
            // at most the one tag token added below. Folder tokens are removed and not re-added. A
            // token body may not contain parentheses or a closing brace.
            Regex regex = new Regex("\\{tagname:[^\\(\\)\\}]+\\}|\\{foldername:[^\\(\\)\\}]+\\}");
            string input = regex.Replace(searchText, string.Empty);
            // Trim removes the spaces left where tokens were cut: "shoes {tagname:red}" with tag
            // "blue" gives "shoes {tagname:blue}".
            StringBuilder stringBuilder = new StringBuilder(input.Trim());
            // A null tagSearchText throws here and surfaces as the wrapped exception. Blank or
            // whitespace means no tag token is added. With empty free text, the result starts with
            // a space.
            if (!string.IsNullOrEmpty(tagSearchText.Trim()))
            {
                // The braces go in as format arguments because literal braces in a format string
                // would otherwise have to be doubled.
                stringBuilder.AppendFormat(" {1}tagname:{0}{2}", tagSearchText.Trim(), '{', '}');
            }

            return stringBuilder.ToString();
        }
        catch (Exception innerException)
        {
            throw HelperPelneRexException.FailedToBuildTheSearchStringUsingTheParameters(innerException);
        }
    }

    public static void GetSearchOptions(string searchText, out string tagSearchText, out string folderSearchText)
    {
        try
        {
            tagSearchText = string.Empty;
            folderSearchText = string.Empty;
            // The lookbehind and lookahead keep the "{tagname:" or "{foldername:" prefix and the
            // closing brace out of each match, so a group's value is just the name inside.
            Regex regex = new Regex("(?<tag>(?<=\\{tagname:)[^\\(\\)\\}]+(?=\\}))|(?<folder>(?<=\\{foldername:)[^\\(\\)\\}]+(?=\\}))");
            MatchCollection matchCollection = regex.Matches(searchText);
            string tagText = string.Empty;
            string folderText = string.Empty;
            foreach (Match match in matchCollection)
            {
                // groupIndex follows the group number as Groups is enumerated. Group 0 is the
                // whole match, then the named groups come in number order, so GroupNameFromNumber
                // maps 1 to tag and 2 to folder.
                int groupIndex = 0;
                foreach (Group group in match.Groups)
                {
                    string value = group.Value;
                    if (group.Success)
                    {
                        string groupName = regex.GroupNameFromNumber(groupIndex);
                        if (groupName == "tag")
                        {
                            // When several tag tokens appear, each match overwrites the previous
                            // one, so the last token in the text wins; folders behave the same
                            // way.
                            tagText = value;
                        }
                        else if (groupName == "folder")
                        {
                            folderText = value;
                        }
                    }

                    groupIndex++;
                }
            }

            // An output stays an empty string when no token of that kind is present.
            tagSearchText = tagText;
            folderSearchText = folderText;
        }
        catch (Exception innerException)
        {
            throw HelperPelneRexException.FailedToUpdateTheSearchOptionsFromTheSearchText(innerException);
        }
    }

    public static string GetDateTimeString(object value, bool ignoreSeconds)
    {
        DateTime dateTime;
        if (value is DateTime)
        {
            dateTime = (DateTime)value;
            // The date part follows the current culture's short date pattern. HH is always 24-hour
            // with leading zeros, giving for example 14:05, or 14:05:09 when seconds are kept.
            return ignoreSeconds ? $"{dateTime.ToShortDateString()} {dateTime:HH:mm}" : $"{dateTime.ToShortDateString()} {dateTime:HH:mm:ss}";
        }

        if (value is DateTime?)
        {
            DateTime? nullableDateTime = (DateTime?)value;
            if (nullableDateTime.HasValue && nullableDateTime.HasValue)
            {
                return GetDateTimeString(nullableDateTime.Value, ignoreSeconds);
            }
        }

        // Any other value, including null or a string, gives an empty string.
        return string.Empty;
    }

    public static string CleanString(string input)
    {
        if (!string.IsNullOrEmpty(input))
        {
            // Trim runs before decoding, so whitespace produced by entities such as &nbsp; stays
            // in the result.
            return HttpUtility.HtmlDecode(input.Trim());
        }

        return string.Empty;
    }

    public static object ParseValueUsingColumnType(string value, ColumnDataType columnType)
    {
        // Result starts as null, so a value that fails to parse for a date or number column
        // returns null rather than the original string.
        object result = null;
        switch (columnType)
        {
            case ColumnDataType.Date:
            case ColumnDataType.DateTime:
                {
                    // TryParse uses the current culture, so date and decimal separators in the
                    // text must match it.
                    if (DateTime.TryParse(value, out var parsedDateTime))
                    {
                        result = parsedDateTime;
                    }

                    break;
                }
            case ColumnDataType.Decimal:
            case ColumnDataType.Money:
                {
                    if (decimal.TryParse(value, out var parsedDecimal))
                    {
                        result = parsedDecimal;
                    }

                    break;
                }
            case ColumnDataType.Integer:
                {
                    // Integer columns parse to int; text outside the int range fails and yields
                    // null, even if it would fit a long.
                    if (int.TryParse(value, out var parsedInt))
                    {
                        result = parsedInt;
                    }

                    break;
                }
            case ColumnDataType.BigInteger:
                {
                    if (long.TryParse(value, out var parsedLong))
                    {
                        result = parsedLong;
                    }

                    break;
                }
            default:
                // All other column types return the input string unchanged, including null.
                result = value;
                break;
        }

        return result;
    }

    public static string GetFrequencyText(eRecurrenceType recurrenceType, IRecurrencePattern recurrencePattern)
    {
        // Text stays empty when the recurrence type has no case below, when the pattern is not the
        // subtype that case expects, or when a required nullable field is null.
        string text = string.Empty;
        switch (recurrenceType)
        {
            case eRecurrenceType.Manual:
                text = "when fired manually";
                break;
            case eRecurrenceType.Daily:
                {
                    // The property pattern checks the subtype and the non-null fields in one test.
                    // The time printed is ExecutionHourLocal. For example, EveryNDays 3 at hour 8,
                    // minute 5 reads "every 3 <Days> at 08:05"; :00 pads to two digits, and a
                    // count of 1 prints only the singular Day word.
                    if (recurrencePattern is RecurrenceDaily { EveryNDays: not null, ExecutionHour: not null, ExecutionMinute: not null } recurrenceDaily)
                    {
                        text = $"every {((recurrenceDaily.EveryNDays > 1) ? $"{recurrenceDaily.EveryNDays} {Shared.Days}" : Shared.Day)} at {recurrenceDaily.ExecutionHourLocal:00}:{recurrenceDaily.ExecutionMinute:00}";
                    }

                    break;
                }
            case eRecurrenceType.DayOfTheMonth:
                {
                    if (recurrencePattern is RecurrenceDayOfTheMonth { DayOfTheMonth: not null, EveryNMonths: not null, ExecutionHour: not null, ExecutionMinute: not null } recurrenceDayOfTheMonth)
                    {
                        // Example: DayOfTheMonth 15 and EveryNMonths 2 at 9:30 give "on day 15 of
                        // every 2 months at 09:30"; a count of 1 prints the singular Month word.
                        text = $"on day {recurrenceDayOfTheMonth.DayOfTheMonth} of every {((recurrenceDayOfTheMonth.EveryNMonths > 1) ? $"{recurrenceDayOfTheMonth.EveryNMonths} months" : Shared.Month)} at {recurrenceDayOfTheMonth.ExecutionHourLocal:00}:{recurrenceDayOfTheMonth.ExecutionMinute:00}";
                    }

                    break;
                }
            case eRecurrenceType.DaysOfTheWeek:
                {
                    if (recurrencePattern is RecurrenceDaysOfTheWeek { EveryNWeeks: not null, ExecutionHour: not null, ExecutionMinute: not null } recurrenceDaysOfTheWeek)
                    {
                        List<string> dayNames = new List<string>();
                        if (recurrenceDaysOfTheWeek.FireOnMonday)
                        {
                            dayNames.Add(Shared.Monday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnTuesday)
                        {
                            dayNames.Add(Shared.Tuesday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnWednesday)
                        {
                            dayNames.Add(Shared.Wednesday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnThursday)
                        {
                            dayNames.Add(Shared.Thursday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnFriday)
                        {
                            dayNames.Add(Shared.Friday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnSaturday)
                        {
                            dayNames.Add(Shared.Saturday);
                        }

                        if (recurrenceDaysOfTheWeek.FireOnSunday)
                        {
                            dayNames.Add(Shared.Sunday);
                        }

                        // With no weekday flag set, the description stays empty.
                        if (dayNames.Any())
                        {
                            StringBuilder stringBuilder = new StringBuilder(128);
                            foreach (string dayName in dayNames)
                            {
                                if (stringBuilder.Length > 0)
                                {
                                    // Day names are distinct, so comparing with Last() singles out
                                    // only the final day, which is preceded by the And word.
                                    // Monday, Wednesday and Friday join as "Monday, Wednesday and
                                    // Friday", always listed in Monday-to-Sunday order.
                                    if (dayNames.Last() == dayName)
                                    {
                                        stringBuilder.Append($" {Shared.And} ");
                                    }
                                    else
                                    {
                                        stringBuilder.Append(", ");
                                    }
                                }

                                stringBuilder.Append(dayName);
                            }

                            text = $"every {((recurrenceDaysOfTheWeek.EveryNWeeks > 1) ? $"{recurrenceDaysOfTheWeek.EveryNWeeks} {Shared.Weeks}" : Shared.Week)} on {stringBuilder} at {recurrenceDaysOfTheWeek.ExecutionHourLocal:00}:{recurrenceDaysOfTheWeek.ExecutionMinute:00}";
                        }
                    }

                    break;
                }
            case eRecurrenceType.MultipleDaily:
                {
                    if (recurrencePattern is RecurrenceMultipleDaily { EveryNPeriods: not null, StartHour: not null, StartMinute: not null, EndHour: not null, EndMinute: not null } recurrenceMultipleDaily)
                    {
                        string periodUnit = null;
                        // The plural is formed by appending "s" to this unit below, e.g. "15
                        // minutes", while 1 prints just "minute".
                        switch (recurrenceMultipleDaily.RecurrenceFrequency)
                        {
                            case eRecurrenceMultipleDailyFrequency.Seconds:
                                periodUnit = "second";
                                break;
                            case eRecurrenceMultipleDailyFrequency.Minutes:
                                periodUnit = "minute";
                                break;
                            case eRecurrenceMultipleDailyFrequency.Hours:
                                periodUnit = "hour";
                                break;
                        }

                        StringBuilder daysClause = new StringBuilder(128);
                        // A days clause is built only when SelectDaysOfWeek is set. All seven days
                        // read "everyday", Monday to Friday alone read "on Weekdays", and Saturday
                        // plus Sunday alone read "on Weekends". Any other mix is listed like the
                        // weekly case.
                        if (recurrenceMultipleDaily.SelectDaysOfWeek)
                        {
                            List<string> dayNames = new List<string>();
                            if (recurrenceMultipleDaily.FireOnMonday && recurrenceMultipleDaily.FireOnTuesday && recurrenceMultipleDaily.FireOnWednesday && recurrenceMultipleDaily.FireOnThursday && recurrenceMultipleDaily.FireOnFriday && recurrenceMultipleDaily.FireOnSaturday && recurrenceMultipleDaily.FireOnSunday)
                            {
                                daysClause.Append("everyday");
                            }
                            else if (recurrenceMultipleDaily.FireOnMonday && recurrenceMultipleDaily.FireOnTuesday && recurrenceMultipleDaily.FireOnWednesday && recurrenceMultipleDaily.FireOnThursday && recurrenceMultipleDaily.FireOnFriday && !recurrenceMultipleDaily.FireOnSaturday && !recurrenceMultipleDaily.FireOnSunday)
                            {
                                daysClause.Append("on Weekdays");
                            }
                            else if (!recurrenceMultipleDaily.FireOnMonday && !recurrenceMultipleDaily.FireOnTuesday && !recurrenceMultipleDaily.FireOnWednesday && !recurrenceMultipleDaily.FireOnThursday && !recurrenceMultipleDaily.FireOnFriday && recurrenceMultipleDaily.FireOnSaturday && recurrenceMultipleDaily.FireOnSunday)
                            {
                                daysClause.Append("on Weekends");
                            }
                            else
                            {
                                if (recurrenceMultipleDaily.FireOnMonday)
                                {
                                    dayNames.Add(Shared.Monday);
                                }

                                if (recurrenceMultipleDaily.FireOnTuesday)
                                {
                                    dayNames.Add(Shared.Tuesday);
                                }

                                if (recurrenceMultipleDaily.FireOnWednesday)
                                {
                                    dayNames.Add(Shared.Wednesday);
                                }

                                if (recurrenceMultipleDaily.FireOnThursday)
                                {
                                    dayNames.Add(Shared.Thursday);
                                }

                                if (recurrenceMultipleDaily.FireOnFriday)
                                {
                                    dayNames.Add(Shared.Friday);
                                }

                                if (recurrenceMultipleDaily.FireOnSaturday)
                                {
                                    dayNames.Add(Shared.Saturday);
                                }

                                if (recurrenceMultipleDaily.FireOnSunday)
                                {
                                    dayNames.Add(Shared.Sunday);
                                }

                                // With no flags set, the clause stays empty and the text ends
                                // after the time range.
                                if (dayNames.Any())
                                {
                                    foreach (string dayName in dayNames)
                                    {
                                        if (daysClause.Length > 0)
                                        {
                                            if (dayNames.Last() == dayName)
                                            {
                                                daysClause.Append($" {Shared.And} ");
                                            }
                                            else
                                            {
                                                daysClause.Append(", ");
                                            }
                                        }

                                        daysClause.Append(dayName);
                                    }

                                    // "on " is inserted only after joining, so the length check
                                    // inside the loop sees only day names.
                                    daysClause.Insert(0, "on ");
                                }
                            }
                        }

                        // A frequency value that is not handled leaves periodUnit null, so the whole
                        // description stays empty.
                        if (periodUnit != null)
                        {
                            // Example: EveryNPeriods 15, Minutes, 09:00 to 17:30 on weekdays gives
                            // "every 15 minutes from 09:00 to 17:30 on Weekdays". Start and end
                            // hours print as stored.
                            text = $"every {((recurrenceMultipleDaily.EveryNPeriods > 1) ? $"{recurrenceMultipleDaily.EveryNPeriods} {periodUnit}s" : periodUnit)} from {recurrenceMultipleDaily.StartHour:00}:{recurrenceMultipleDaily.StartMinute:00} to {recurrenceMultipleDaily.EndHour:00}:{recurrenceMultipleDaily.EndMinute:00}";
                            if (daysClause.Length > 0)
                            {
                                text = $"{text} {daysClause}";
                            }
                        }
                    }

                    break;
                }
            case eRecurrenceType.TheNthDayOfEveryMonth:
                {
                    if (recurrencePattern is RecurrenceNthWeekdayOfTheMonth { EveryNMonths: not null, ExecutionHour: not null, ExecutionMinute: not null } recurrenceNthWeekdayOfTheMonth)
                    {
                        // Ordinals without a Shared word fall back to the lowercase enum name.
                        string ordinalName = recurrenceNthWeekdayOfTheMonth.NthDayInMonth switch
                        {
                            eNthDayInMonth.First => Shared.First, 
                            eNthDayInMonth.Second => Shared.Second, 
                            eNthDayInMonth.Third => Shared.Third, 
                            eNthDayInMonth.Fourth => Shared.Fourth, 
                            eNthDayInMonth.Last => Shared.Last, 
                            _ => recurrenceNthWeekdayOfTheMonth.NthDayInMonth.ToString().ToLower(), 
                        };
                        // Workday and WeekendDay map to category words instead of one day; any
                        // other value prints its enum name as-is.
                        string weekdayName = recurrenceNthWeekdayOfTheMonth.DayOfTheWeek switch
                        {
                            eDayOfTheWeek.Monday => Shared.Monday, 
                            eDayOfTheWeek.Tuesday => Shared.Tuesday, 
                            eDayOfTheWeek.Wednesday => Shared.Wednesday, 
                            eDayOfTheWeek.Thursday => Shared.Thursday, 
                            eDayOfTheWeek.Friday => Shared.Friday, 
                            eDayOfTheWeek.Saturday => Shared.Saturday, 
                            eDayOfTheWeek.Sunday => Shared.Sunday, 
                            eDayOfTheWeek.Workday => Shared.Weekday, 
                            eDayOfTheWeek.WeekendDay => Shared.WeekendDay, 
                            _ => recurrenceNthWeekdayOfTheMonth.DayOfTheWeek.ToString(), 
                        };
                        string offsetText = string.Empty;
                        // A null or zero offset adds nothing to the text.
                        if (recurrenceNthWeekdayOfTheMonth.DaysOffSet != null && recurrenceNthWeekdayOfTheMonth.DaysOffSet != 0)
                        {
                            switch (recurrenceNthWeekdayOfTheMonth.DaysOffsetMode)
                            {
                                case eOffsetMode.NDaysBefore:
                                    // Example: offset 3 before reads " offset by -3 days", and
                                    // offset 1 reads " offset by -1 day". The after case mirrors
                                    // this without the minus sign, and other modes add nothing.
                                    offsetText = ((recurrenceNthWeekdayOfTheMonth.DaysOffSet > 1) ? $" offset by -{recurrenceNthWeekdayOfTheMonth.DaysOffSet} days" : $" offset by {-1} day");
                                    break;
                                case eOffsetMode.NDaysAfter:
                                    offsetText = ((recurrenceNthWeekdayOfTheMonth.DaysOffSet > 1) ? $" offset by {recurrenceNthWeekdayOfTheMonth.DaysOffSet} days" : $" offset by {1} day");
                                    break;
                                default:
                                    offsetText = string.Empty;
                                    break;
                            }
                        }

                        // Unlike the other cases, this text has no time of day. Second, Tuesday,
                        // every month, 2 days after reads "on the second Tuesday of every month
                        // offset by 2 days", using the Shared words.
                        text = $"on the {ordinalName} {weekdayName} of every {((recurrenceNthWeekdayOfTheMonth.EveryNMonths > 1) ? $"{recurrenceNthWeekdayOfTheMonth.EveryNMonths} {Shared.Months}" : Shared.Month)}{offsetText}";
                    }

                    break;
                }
        }

        return text;
    }

    public static string GetIntervalText(DatePart intervalType, int intervalAmount)
    {
        StringBuilder stringBuilder = new StringBuilder(128);
        // The number always comes first; the singular word is used only when the amount is exactly
        // 1, so 0 and negative amounts take the plural.
        stringBuilder.Append(intervalAmount);
        // A DatePart with no case here returns just the number.
        switch (intervalType)
        {
            case DatePart.Seconds:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Second : Shared.Seconds);
                break;
            case DatePart.Minutes:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Minute : Shared.Minutes);
                break;
            case DatePart.Hours:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Hour : Shared.Hours);
                break;
            case DatePart.Days:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Day : Shared.Days);
                break;
            case DatePart.DaysIgnoreTime:
                // DaysIgnoreTime adds the date-only marker in parentheses, e.g. "2 <Days>
                // (<DateOnlyLowerCase>)".
                stringBuilder.AppendFormat(" {0} ({1})", (intervalAmount == 1) ? Shared.Day : Shared.Days, Shared.DateOnlyLowerCase);
                break;
            case DatePart.Months:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Month : Shared.Months);
                break;
            case DatePart.Year:
                stringBuilder.AppendFormat(" {0}", (intervalAmount == 1) ? Shared.Year : Shared.Years);
                break;
        }

        return stringBuilder.ToString();
    }

    public static bool IsValidURL(string url)
    {
        // Relative, malformed and null input all fail TryCreate and return false.
        if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            // Uri.Scheme is lowercase, so an uppercase scheme still matches. Any absolute URI with
            // another scheme, such as ftp, returns false.
            if (!(uri.Scheme == Uri.UriSchemeHttp))
            {
                return uri.Scheme == Uri.UriSchemeHttps;
            }

            return true;
        }

        return false;
    }

    public static string CleanLinkURL(string linkURL)
    {
        string text = linkURL;
        if (!string.IsNullOrEmpty(text))
        {
            if (text.StartsWith("http://www.", StringComparison.InvariantCultureIgnoreCase))
            {
                text = text.Substring(11);
            }
            else if (text.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
            {
                text = text.Substring(7);
            }
            else if (text.StartsWith("https://www.", StringComparison.InvariantCultureIgnoreCase))
            {
                text = text.Substring(12);
            }
            else if (text.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                text = text.Substring(8);
            }
        }

        return text;
    }

    public static EmbeddedObject GetEmbeddedObject(EmbeddedObjects availableObjects, string mergeFieldText)
    {
        if (!string.IsNullOrEmpty(mergeFieldText))
        {
            // Traced on "({a;3:b})": the brackets go, leaving "a;3:b". Splitting on ';' gives
            // "3:b", splitting that on ':' gives "3", and object number 3 is looked up.
            string text = mergeFieldText.Replace("({", string.Empty).Replace("})", string.Empty);
            string[] parts = text.Split(';');
            if (parts.Length == 2)
            {
                parts = parts[1].Split(':');
                if (parts.Length == 2 && int.TryParse(parts[0], out var objectNumber))
                {
                    return availableObjects.GetEmbeddedObject(objectNumber);
                }
            }
        }

        // Null is returned for empty text, for piece counts other than two at either split, or for
        // a non-integer number.
        return null;
    }

    public static byte[] GetBytesFromString(string str)
    {
        // Each char is copied as its raw two-byte UTF-16 code unit in machine byte order, with no
        // encoding step or byte order mark, so "ab" becomes 4 bytes.
        byte[] bytes = new byte[str.Length * 2];

        Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
        return bytes;
    }

    public static string GetStringFromBytes(byte[] bytes)
    {
        // Inverse of GetBytesFromString: the result has bytes.Length / 2 characters rebuilt from
        // the same memory layout.
        char[] chars = new char[bytes.Length / 2];

        Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
        return new string(chars);
    }

    public static string GetTruncatedString(string originalString, int maxCharacters)
    {
        if (maxCharacters > 0 && !string.IsNullOrEmpty(originalString) && originalString.Length > maxCharacters)
        {
            // "..." is added after the cut, so the result has maxCharacters + 3 characters;
            // "abcdef" with limit 3 gives "abc...".
            return originalString.Substring(0, maxCharacters) + "...";
        }

        // A zero or negative limit, null, empty or short enough input comes back exactly as given.
        return originalString;
    }
}

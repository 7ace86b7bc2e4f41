/*
 * Wraps one row of an email event report as a header-to-value map and exposes typed views of it.
 * The constructor pairs each header with the data value at the same position, and every property
 * then reads columns through GetData, which yields null for an absent header. Each getter converts
 * the raw object on its own, falling back to an empty string, an empty list, false or the current
 * time when a column is missing or unparsable. RpContactId builds on TrackingId, which in turn
 * depends on the header1 and header1_value columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[Localizable(false)]
public class EmailReportData
{
    /// <summary>
    /// Row values, matched by position against _headers; values past the header count are never
    /// stored.
    /// </summary>
    private readonly object[] _reportData;
    private readonly string[] _headers;
    /// <summary>
    /// Built once by InitializeData and only read afterwards; no getter writes to it.
    /// </summary>
    private Dictionary<string, object> _data;

    public EmailReportData(string emailEvent, string[] headers, object[] data)
    {
        Event = emailEvent;

        _reportData = data;
        _headers = headers;
        InitializeData();
    }

    /// <summary>
    /// Pairs headers and values by index, so a data array shorter than the headers throws
    /// IndexOutOfRangeException and a repeated header throws ArgumentException from Add; either is
    /// logged and rethrown, so the constructor fails.
    /// </summary>
    private void InitializeData()
    {
        try
        {
            _data = new Dictionary<string, object>();
            int index = 0;
            foreach (string header in _headers)
            {
                _data.Add(header, _reportData[index]);
                index++;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public string Event { get; }

    /// <summary>
    /// Returns null both for a missing header and for a header stored with a null value, so callers
    /// cannot tell the two apart.
    /// </summary>
    private object GetData(string header)
    {
        if (!_data.TryGetValue(header, out object result))
        {
            return null;
        }

        return result;
    }

    /// <summary>
    /// Each known event type reads its own date column, and any other event falls back to
    /// date_sent.
    /// </summary>
    public DateTime ReportDate
    {
        get
        {
            object reportDate;
            switch (Event)
            {
                case "opens":
                    reportDate = GetData("open_date");
                    break;

                case "clicks":
                    reportDate = GetData("click_date");
                    break;

                case "sent":
                    reportDate = GetData("date_sent");
                    break;

                case "fbl":
                    reportDate = GetData("complaint_date");
                    break;

                case "delivery":
                    {
                        // For delivery, a missing or unparsable delivery_status_updated falls back
                        // to date_sent before the final parse.
                        object deliveryDate = GetData("delivery_status_updated");
                        if (deliveryDate != null && DateTime.TryParse(deliveryDate.ToString(), out _))
                        {
                            reportDate = deliveryDate;
                        }
                        else
                        {
                            reportDate = GetData("date_sent");
                        }

                        break;
                    }

                default:
                    reportDate = GetData("date_sent");
                    break;
            }

            // The value is parsed from its text form, so both DateTime objects and date strings
            // work; when nothing parses, the current local time is returned.
            if (reportDate != null && DateTime.TryParse(reportDate.ToString(), out DateTime result))
            {
                return result;
            }

            return DateTime.Now;
        }
    }

    public string EmailAddress
    {
        get
        {
            object emailAddress = GetData("to");
            if (emailAddress != null)
            {
                return emailAddress.ToString();
            }

            return string.Empty;
        }
    }

    public List<string> EmailAddresses
    {
        get
        {
            List<string> toAddresses = new List<string>();
            // Only a string value is split, so a non-string to column gives an empty list. Parts
            // are not trimmed, so "a, b" yields "a" and " b", and an empty string yields one empty
            // entry.
            if (GetData("to") is string address)
            {
                toAddresses = address.Split(',').ToList();
            }

            return toAddresses;
        }
    }

    public bool Spam
    {
        get
        {
            object spam = GetData("spam");
            // Only a boxed int or long of 1 counts; a string "1" reads as false.
            if (spam is int || spam is long)
            {
                return Convert.ToInt64(spam) == 1;
            }

            return false;
        }
    }

    public string Status
    {
        get
        {
            object status = GetData("status");
            if (status != null)
            {
                return status.ToString();
            }

            return string.Empty;
        }
    }

    public string Url
    {
        get
        {
            object url = GetData("url");
            if (url != null)
            {
                return url.ToString();
            }

            return string.Empty;
        }
    }

    public string Details
    {
        get
        {
            object details = GetData("details");
            if (details != null)
            {
                return details.ToString();
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// For example, a code of 3 that is not in MachineOpensDictionary with service "X" gives
    /// "Automated Open 3 - X", and with service "-" or blank gives "Automated Open 3"; a dictionary
    /// hit returns the mapped text instead.
    /// </summary>
    public string MachineOpens
    {
        get
        {
            object automatedScanCode = GetData("automated_open_code");
            object automatedScanService = GetData("automated_open_service");
            // -200 marks "no parsed code". An unparsable code keeps -200 and is returned as its
            // raw value.
            int autoScanCode = -200;

            if (automatedScanCode != null && int.TryParse(automatedScanCode.ToString(), out int parsedScanCode))
            {
                autoScanCode = parsedScanCode;
                if (LuxSciHelper.MachineOpensDictionary.ContainsKey(autoScanCode))
                {
                    return LuxSciHelper.MachineOpensDictionary[autoScanCode];
                }
            }

            // A parsed code of -200 or below fails this test and falls through to the raw text, so
            // "-250" is returned as "-250".
            if (autoScanCode > -200)
            {
                object automatedScanServiceText = automatedScanService;
                // A service value that is not a string is ignored.
                if (automatedScanServiceText is string scanService && !scanService.Equals("-") && !string.IsNullOrWhiteSpace(scanService))
                {
                    return $"Automated Open {autoScanCode} - {automatedScanService}";
                }

                return $"Automated Open {autoScanCode}";
            }

            return automatedScanCode?.ToString() ?? string.Empty;
        }
    }

    public string TrackingId
    {
        get
        {
            object header1Value = GetData("header1");
            // The match on "chid" is exact and case-sensitive.
            if (header1Value is string str && str == "chid")
            {
                header1Value = GetData("header1_value");
                if (header1Value == null)
                {
                    return string.Empty;
                }

                return header1Value.ToString();
            }

            return string.Empty;
        }
    }

    public string RpContactId
    {
        get
        {
            string result = string.Empty;
            if (string.IsNullOrEmpty(TrackingId))
            {
                return result;
            }

            // TrackingId is read twice, each time doing its own lookups. For "a_b_c_d+e" the split
            // gives four parts and the result is "d_e"; any other part count gives an empty
            // string.
            string[] components = TrackingId.Split('_');
            if (components.Length == 4)
            {
                result = components[3].Replace('+', '_');
            }

            return result;
        }
    }
}

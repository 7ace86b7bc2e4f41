/*
 * Holds the results of an event import: counts, the latest event time, completion and paging
 * flags, email metrics keyed by int, and users to suppress. SpamUsers starts as an empty list,
 * while EmailMetrics stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

public class ImportEventResult
{
    public int EventCount
    {
        get;
        set;
    }

    public int ReturnedRows
    {
        get;
        set;
    }

    public DateTime LastEventDateTime
    {
        get;
        set;
    }

    public Dictionary<int, EmailMetric> EmailMetrics
    {
        get;
        set;
    }

    public bool IsCompleted
    {
        get;
        set;
    }

    public bool HasMoreRows
    {
        get;
        set;
    }

    public List<UserSuppression> SpamUsers
    {
        get;
        set;
    } = new List<UserSuppression>();
}

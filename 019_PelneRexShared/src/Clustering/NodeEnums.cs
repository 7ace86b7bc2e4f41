/*
 * Enumerates cluster install and run states and schedule modes; ScheduleMode is written to JSON by
 * member name, so renaming a member breaks reading JSON saved under the old name.
 */
using System;
using System.Text.Json.Serialization;


namespace PelneRex.Shared.Clustering
{
    public enum ClusterStatus
    {
        Unknown,
        NotInstalled,
        InError,
        Online,
        Offline,
        Installing,
        Upgrading,
        InstalledAndConfigured,
        Failed,
        Uninstalling
    }

    [JsonConverter(typeof(JsonStringEnumConverter<ScheduleMode>))]
    public enum ScheduleMode
    {
        Single,
        EveryDay,
        DayOfWeek,
        DayOfMonth
    }
}

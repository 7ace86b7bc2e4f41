/*
 * Describes one execution service host: its server, address and version, its check-in time and
 * status, and whether sleep is requested. It also holds counts of work, tasks, jobs and
 * interaction activities, the work limit, its last work start and finish, scheduler rules, and the
 * schedules that refer to it by ExecutionServiceId.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaExecutionServices
    {
        public Guid ExecutionServiceId { get; set; }
        public string ServerName { get; set; }
        public DateTime LastCheckIn { get; set; }
        public bool IsCheckedIn { get; set; }
        public bool IsSleepRequested { get; set; }
        public int TotalWorkCount { get; set; }
        public int TotalTaskCount { get; set; }
        public int TotalJobCount { get; set; }
        public int MaxWorkCount { get; set; }
        public int TotalInteractionActivityCount { get; set; }
        /// <summary>
        /// Nullable, so a service that has not started or finished work has no time here.
        /// </summary>
        public DateTime? LastWorkStart { get; set; }
        public DateTime? LastWorkComplete { get; set; }
        public string SchedulerRules { get; set; }
        public string InternalAddress { get; set; }
        public string Version { get; set; }

        public List<NortaliaExecutionSchedule> NortaliaExecutionSchedules { get; set; }
    }
}

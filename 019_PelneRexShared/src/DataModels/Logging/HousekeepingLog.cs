/*
 * Data record for one housekeeping run, holding its start time, an optional completion time, a
 * running flag, the log text, the housekeeper name and an optional client.
 */
using System;

namespace PelneRex.Shared.DataModels.Logging
{
    public class HousekeepingLog
    {
        public int Id { get; set; }

        public DateTime DateStarted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public bool IsRunning { get; set; }

        public string Log { get; set; }

        public string Housekeeper { get; set; }

        public Guid? ClientId { get; set; }

    }
}

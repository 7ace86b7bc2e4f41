/*
 * Result row identified by a plan static id and a switch name, carrying nullable decimal figures:
 * profit, sends, opens, two constants, a value and a total.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class MetricTrackerResult
    {

        public Guid PlanStaticID { get; set; }

        public string SwitchName { get; set; }

        public decimal? Profit { get; set; }

        public decimal? DMSend { get; set; }

        public decimal? Constant1 { get; set; }

        public decimal? Constant2 { get; set; }

        public decimal? EmailOpen { get; set; }

        public decimal? Value { get; set; }

        public decimal? Total { get; set; }
    }
}

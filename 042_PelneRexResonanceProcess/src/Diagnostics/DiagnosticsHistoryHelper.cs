/*
 * Static operations that run the lifecycle of a diagnostics session over the DiagnosticsHistory
 * table. Start creates an active row marked as latest, Stop ends it, and the getters map rows to
 * DiagnosticsHistoryRecord. Every lookup uses SingleOrDefault, so the code relies on at most one
 * row matching each filter, and a second match would throw. Start demotes the previous latest row
 * so the new one is the only latest.
 */
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Data.Common;
using System.Linq;

namespace PelneRex.Resonance.Process.Diagnostics
{
    public static class DiagnosticsHistoryHelper
    {
        /// <summary>
        /// When no row is active, MapFromData returns an empty record with ID Guid.Empty rather
        /// than null.
        /// </summary>
        public static DiagnosticsHistoryRecord GetActive(PulseContext pulseContext)
        {
            var rphh = DiagnosticsHistoryRecord.MapFromData(pulseContext.DiagnosticsHistory.SingleOrDefault(diag => diag.IsActive));
            return rphh;
        }

        /// <summary>
        /// Rows marked deleted are excluded, so a deleted latest session reads as an empty record.
        /// </summary>
        public static DiagnosticsHistoryRecord GetLatest (PulseContext pulseContext)
        {
            var rphh = DiagnosticsHistoryRecord.MapFromData(pulseContext.DiagnosticsHistory.SingleOrDefault(diag => diag.IsLatest && !diag.IsDeleted));
            return rphh;
        }

        /// <summary>
        /// While a session is both active and latest, that row is returned unchanged and the
        /// wrapper is never read. Otherwise the wrapper's DiagnosticItem must be non-null to build
        /// the new row.
        /// </summary>
        public static DiagnosticsHistoryRecord Start(PulseContext pulseContext, DiagnosticHistoryWrapper diagHistWrapper)
        {
            DiagnosticsHistory dhRecord = pulseContext.DiagnosticsHistory.SingleOrDefault(diag => diag.IsActive && diag.IsLatest);
            if (dhRecord == null)
            {
                DiagnosticsHistory existingCurrent = pulseContext.DiagnosticsHistory.SingleOrDefault(diag => diag.IsLatest);
                if (existingCurrent != null)
                {
                    // The demotion is saved in the same SaveChanges call that inserts the new row.
                    existingCurrent.IsLatest = false;
                }

                dhRecord = GetNewDiagnosticsHistory(diagHistWrapper);
                pulseContext.DiagnosticsHistory.Add(dhRecord);
                pulseContext.SaveChanges();
            }
            return DiagnosticsHistoryRecord.MapFromData(dhRecord);
        }

        /// <summary>
        /// Without a running session this returns an empty record. Otherwise it stamps End in UTC,
        /// clears IsActive and saves with concurrency handling, which lets the packaging task pick
        /// the row up.
        /// </summary>
        public static DiagnosticsHistoryRecord Stop(PulseContext pulseContext)
        {
            DiagnosticsHistory dh = pulseContext.DiagnosticsHistory.SingleOrDefault(diag => diag.IsActive && diag.IsLatest);
            if (dh == null)
            {
                return new DiagnosticsHistoryRecord();
            }

            dh.End = DateTime.UtcNow;
            dh.IsActive = false;
            pulseContext.SaveChangesWithConcurrencyHandling();
            return DiagnosticsHistoryRecord.MapFromData(dh);
        }

        public static IDiagnosticsItem CreateDiagnosticsItem(string userName, string computerName)
        {
            var diagnosticsItem = new DiagnosticsItem
            {
                UserName = userName,
                ComputerName = computerName
            };

            return diagnosticsItem;
        }

        /// <summary>
        /// Builds a new session row starting now in UTC as both active and latest. DataFile is left
        /// unset; the packaging task looks for that to find unpackaged sessions.
        /// </summary>
        private static DiagnosticsHistory GetNewDiagnosticsHistory(DiagnosticHistoryWrapper diagHistWrapper)
        {
            var dhRecord = new DiagnosticsHistory();


            dhRecord.ID = Guid.NewGuid();
            dhRecord.Start = DateTime.UtcNow;
            dhRecord.DurationInSeconds = diagHistWrapper.DiagnosticItem.DurationInSeconds;
            dhRecord.IsActive = true;
            dhRecord.IsLatest = true;
            dhRecord.UserName = diagHistWrapper.DiagnosticItem.UserName;
            dhRecord.ComputerName = diagHistWrapper.DiagnosticItem.ComputerName;

            return dhRecord;
        }
    }
}

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    /// <summary>
    /// Row cursor helpers for paging through the LuxSci event reports.
    /// </summary>
    public static class SyncCursorHelper
    {
        /// <summary>
        /// True when the start row lies past the total number of rows.
        /// </summary>
        public static bool NeedsCursorRecovery(long startRow, long totalRows)
        {
            // Equal values do not count, e.g. startRow 100 with 100 total rows returns false.
            return startRow > totalRows;
        }

        /// <summary>
        /// Returns the row offset of the last row of the returned batch
        /// (<c>startRow + reportCount - 1</c>).
        /// </summary>
        public static long GetLastEventProbeOffset(long startRow, int reportCount)
        {
            // For example, start 101 with 50 reports gives 150. With 0 reports it gives startRow -
            // 1.
            return startRow + reportCount - 1;
        }

        /// <summary>
        /// Compute the next LuxSci row cursor after a processed batch.
        /// Returns 0 when <c>dateStart</c> lies before <c>lastEventDate</c>;
        /// otherwise advances by the actual returned count.
        /// </summary>
        public static long ComputeNextRowCursor(
            long rowStart,
            int reportCount,
            DateTime lastEventDate,
            DateTime dateStart)
        {
            // Equal dates do not reset. The cursor advances instead, e.g. 101 + 50 = 151.
            if (dateStart < lastEventDate)
            {
                return 0;
            }

            return rowStart + reportCount;
        }

        /// <summary>
        /// After a LuxSci job attempt, compute the next row cursor. On job failure
        /// (<c>isFailed</c>) returns 0 when the cursor was reset and
        /// <c>currentCursor</c> otherwise. On a successful job falls through to the
        /// normal cursor-progress computation.
        /// </summary>
        public static long ResolveRowCursorAfterJob(
            long currentCursor,
            bool isFailed,
            bool cursorReset,
            long rowStart,
            int reportCount,
            DateTime lastEventDate,
            DateTime dateStart)
        {
            if (isFailed)
            {
                // A failed job never advances the cursor. In that case rowStart, reportCount and
                // both dates are ignored.
                return cursorReset ? 0 : currentCursor;
            }

            return ComputeNextRowCursor(rowStart, reportCount, lastEventDate, dateStart);
        }
    }
}

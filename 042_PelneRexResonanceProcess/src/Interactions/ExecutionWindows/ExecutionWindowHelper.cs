namespace PelneRex.Resonance.Process.Interactions.ExecutionWindows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Helper methods for working with execution windows.
    /// </summary>
    public static class ExecutionWindowHelper
    {
        /// <summary>
        /// Determines whether any of the specified execution windows are open, and when they will
        /// close next.
        /// </summary>
        /// <param name="executionWindows">The execution windows to test.</param>
        /// <param name="nextOpen">The time when the executions windows will close.</param>
        /// <returns>True if a execution window is open.</returns>
        public static bool IsExecutionWindowOpen(IEnumerable<ExecutionWindow> executionWindows, out DateTime nextOpen)
        {
            try
            {
                // Determine if any execution windows are configured to prevent execution.
                var testTime = DateTime.Now;
                var serverIsOpen = true;
                nextOpen = testTime;
                // Each failed test returns a later candidate time, which is retested until all
                // windows agree or a year has passed.
                while (!IsExecutionWindowOpen(executionWindows, nextOpen, out nextOpen))
                {
                    serverIsOpen = false;

                    // Caps the search at 365 days; DateTime.MaxValue then means no opening time
                    // was found.
                    if (nextOpen.Subtract(testTime).TotalDays >= 365)
                    {
                        // We prevent infinite loops here. That can otherwise happen if we find
                        // execution windows that are always valid for the timespan we're testing,
                        // and the Next Open time is set to a date value that has time advancing but
                        // the same date. Limiting the loop to a year worth of checks is both sufficient
                        // and reasonable.
                        nextOpen = DateTime.MaxValue;
                        break;
                    }
                }

                // False whenever the current moment itself was not open, even if a later opening
                // was found.
                return serverIsOpen;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether any of the specified execution windows are open, and when they will
        /// close next.
        /// </summary>
        /// <param name="executionWindows">The execution windows to test.</param>
        /// <param name="testTime">The exact time to test for.</param>
        /// <param name="nextOpen">The time when the executions windows will close.</param>
        /// <returns>True if a execution window is open.</returns>
        private static bool IsExecutionWindowOpen(IEnumerable<ExecutionWindow> executionWindows, DateTime testTime, out DateTime nextOpen)
        {
            try
            {
                nextOpen = testTime;

                // Check open windows.
                if (executionWindows.Any(x => !x.IsClosedWindow))
                {
                    var anyOpen = DateTime.MaxValue;
                    var found = false;
                    foreach (var executionWindow in executionWindows.Where(w => !w.IsClosedWindow))
                    {
                        DateTime localNextOpen;
                        if (executionWindow.IsInExecutionWindow(nextOpen, out localNextOpen))
                        {
                            // An open window is open right now. So the server is "open" because at least
                            // one execution window is run.
                            found = true;
                            break;
                        }
                        else
                        {
                            // If the execution window is not open at this time, when is it before? 
                            // We return the earliest next open time amongst all the window closes.
                            if (localNextOpen < anyOpen)
                            {
                                // Keeps the earliest reopening among all permitting windows.
                                anyOpen = localNextOpen;
                            }
                        }
                    }

                    if (!found)
                    {
                        // Return the earliest time that an open window is set to be open.
                        nextOpen = anyOpen;
                        return false;
                    }
                }

                // Check closed windows.
                var closedFound = false;
                // Blocking windows are checked only once a permitting window matches or none
                // exist; any one that blocks wins.
                foreach (var executionWindow in executionWindows.Where(w => w.IsClosedWindow))
                {
                    DateTime localNextOpen;
                    if (!executionWindow.IsInExecutionWindow(nextOpen, out localNextOpen))
                    {
                        closedFound = true;
                        // The next test moves only forward, so the outer loop always advances.
                        if (localNextOpen > nextOpen)
                        {
                            nextOpen = localNextOpen;
                        }
                        // Only the first blocking window found sets the next time; others are
                        // checked on the following pass.
                        break;
                    }
                }
                if (closedFound)
                {
                    // One of the closed windows is closed right now.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}

/*
 * Validates a serializable collection of execution windows, adding one check to the inherited
 * rules: if any windows are global, together they must yield a next opening time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.ExecutionWindows
{
    public class ExecutionWindows : BaseSerializationCollection<ExecutionWindow>
    {
        public List<ExecutionWindow> GlobalWindows
        {
            get
            {
                // Filters on every read and builds a new list, so adding to the result leaves the
                // collection unchanged.
                return this.Where(w => w.IsGlobal).ToList();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // verify global windows to ensure execution can take place in at least one of them
                var globalWindows = GlobalWindows;
                if (globalWindows.Any())
                {
                    // Only the out value matters here; whether a window is open right now is
                    // ignored.
                    ExecutionWindowHelper.IsExecutionWindowOpen(globalWindows, out var nextOpen);
                    // A next opening of DateTime.MaxValue is treated as meaning the global windows
                    // never open.
                    if (nextOpen == DateTime.MaxValue)
                    {
                        issues.Add("The configured global window(s) must provide a window in which execution can take place");
                    }
                }

                return issues;
            }
        }
    }
}

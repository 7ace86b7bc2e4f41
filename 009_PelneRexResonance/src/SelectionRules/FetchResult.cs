/*
 * Pairs an exception with an import table; both are settable and neither is required.
 */
namespace PelneRex.Resonance.SelectionRules
{
    using System;
    using System.Data;

    public class FetchResult
    {
        public Exception Exception { get; set; }

        public DataTable ImportTable { get; set; }
    }
}

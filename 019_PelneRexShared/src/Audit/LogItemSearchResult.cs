/*
 * Log items from a search, with the page count; the list starts empty, so it is not null unless a
 * caller assigns null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace PelneRex.Shared.Audit
{
    public class LogItemSearchResult
    {
        public List<LogItem> LogItems { get; set; } = new List<LogItem>();
        public int NumberOfPages { get; set; }
    }
}

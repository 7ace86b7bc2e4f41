/*
 * Audit items returned by a search, together with the number of result pages.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Audit
{
    public class AuditSearchResult
    {
        public List<IAuditItem> AuditItems { get; set; }
        public int NumberOfPages { get; set; }
    }
}

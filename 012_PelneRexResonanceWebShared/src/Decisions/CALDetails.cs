/*
 * Copies decision settings from the attributes of one XML element into lookup values and flags.
 * Each attribute is optional: if it is missing or cannot be parsed, its property keeps the
 * default, which is Guid.Empty, null or false. A null element throws on the first attribute read.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public class CALDetails
    {
        public CALDetails(System.Xml.Linq.XElement elemDecision)
        {
            if (elemDecision.Attribute("dbCacheID") != null)
            {
                var databaseId = elemDecision.Attribute("dbCacheID").Value;
                Guid lookupId = Guid.Empty;
                // If dbCacheID is missing or is not GUID text, DatabaseLookupID stays Guid.Empty.
                if (Guid.TryParse(databaseId, out lookupId))
                {
                    this.DatabaseLookupID = lookupId;
                }
            }
            if (elemDecision.Attribute("dbLkup") != null)
            {
                this.DatabaseLookupFieldName = elemDecision.Attribute("dbLkup").Value;
            }
            // Setting false first means a missing value or text such as "yes" leaves false.
            // bool.TryParse ignores case and surrounding whitespace, so " True " gives true.
            this.IsDatabaseCacheTable = false;
            if (elemDecision.Attribute("dbCacheTable") != null && bool.TryParse(elemDecision.Attribute("dbCacheTable").Value, out var isCacheTable))
            {
                this.IsDatabaseCacheTable = isCacheTable;
            }
            this.IsAlwaysRefreshFromDB = false;
            if (elemDecision.Attribute("dbAlwaysRefresh") != null && bool.TryParse(elemDecision.Attribute("dbAlwaysRefresh").Value, out var alwaysRefresh))
            {
                this.IsAlwaysRefreshFromDB = alwaysRefresh;
            }
            this.IsTransactionAware = false;
            if (elemDecision.Attribute("trAware") != null && bool.TryParse(elemDecision.Attribute("trAware").Value, out var transactionAware))
            {
                this.IsTransactionAware = transactionAware;
            }
            // Unlike the flags above, this is an exact, case-sensitive match, so "True" or " true"
            // gives false.
            this.IsSmartRule = elemDecision.Attribute("isSmartRule")?.Value == "true";
        }

        public string DatabaseLookupFieldName { get; set; }

        public Guid DatabaseLookupID { get; set; }

        public bool IsDatabaseCacheTable { get; set; }

        public bool IsAlwaysRefreshFromDB { get; set; }

        public bool IsTransactionAware { get; set; }

        public bool IsSmartRule { get; set; }
    }
}

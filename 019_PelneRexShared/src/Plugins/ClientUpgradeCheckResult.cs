/*
 * Holds the outcome of an upgrade check: whether an upgrade is needed, the versions before and
 * after, a zip file name and product updates.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Plugins
{
    public class ClientUpgradeCheckResult
    {
        public bool IsUpgradeRequired { get; set; }

        public string VersionBeforeUpgrade { get; set; }

        public string VersionAfterUpgrade { get; set; }

        public string ClientZipFileName { get; set; }

        public List<ProductUpdate.ProductUpdate> ProductUpdates { get; set; }
    }
}

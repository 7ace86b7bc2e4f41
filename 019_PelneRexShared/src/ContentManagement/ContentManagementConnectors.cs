/*
 * A collection of content management connectors. It finds the connector flagged as the default
 * export location, lists the connectors that can be written to, and adds checks that at most one
 * live connector holds each default role. It also supplies an embedded placeholder image for
 * content that cannot be loaded.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.ContentManagement;

public class ContentManagementConnectors : BaseSerializationCollection<IContentManagementConnector>
{
    public Stream GetMissingImageStream()
    {
        // GetManifestResourceStream returns null when no resource has this name, so callers must
        // handle a null stream.
        return GetType().Assembly.GetManifestResourceStream("PelneRex.Shared.images.FileNotAvailable.png");
    }

    public IContentManagementConnector DefaultExportLocation
    {
        get
        {
            // This returns the first flagged connector in collection order and does not look at
            // PersistanceState.
            return this.Where(cmc => cmc.IsDefaultExportLocation).FirstOrDefault();
        }
    }

    public override List<string> ValidationIssues
    {
        get
        {
            var result = base.ValidationIssues;

            // Deleted connectors are left out of the count, so two flagged connectors where one is
            // Deleted count as 1 and add no issue.
            if (this.Where(cmc => cmc.IsDefaultExportLocation && !(cmc.PersistanceState == ePersistanceState.Deleted)).Count() > 1)
            {
                result.Add((string)ValidationIssue.OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation());
            }

            // This uses the same rule as above, applied to the default Smart Asset image flag.
            if (this.Where(cmc => cmc.IsDefaultSmartAssetImageLocation && !(cmc.PersistanceState == ePersistanceState.Deleted)).Count() > 1)
            {
                result.Add("Only one content provider can be selected as the default Smart Asset location");
            }

            return result;
        }
    }

    public List<IContentManagementConnector> GetNonReadOnlyConnectors()
    {
        return this.Where(c => !c.IsReadOnlyContentProvider).ToList();
    }

}

using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// The collection of web sites content is published to.
    /// </summary>
    public class WebPublishSiteMaps : BaseSerializationCollection<WebPublishSiteMap>
    {
        /// <summary>
        /// The folder content goes to when none is chosen: the default content folder of the
        /// default site, else of the first site that has one. Null (with a null site) when no site
        /// names a default content folder.
        /// </summary>
        public WebPublishFolder GetDefaultContentFolder(out WebPublishSiteMap site)
        {
            var candidates = this.Where(s => s != null && s.DefaultContentFolderID.HasValue)
                .OrderByDescending(s => s.IsDefault);
            foreach (var candidate in candidates)
            {
                var folder = candidate.GetFolder(candidate.DefaultContentFolderID!.Value);
                if (folder != null)
                {
                    site = candidate;
                    return folder;
                }
            }
            site = null;
            return null;
        }
    }
}

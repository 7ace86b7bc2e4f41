/*
 * Fetches wiki file listings from the web API and wraps each result in an ObservableCollection. A
 * page ID takes precedence over an external URL, and a file-type search posts the whole list of
 * types.
 */
using System.Collections.ObjectModel;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class WikiService : ServiceBase
    {
        public static ObservableCollection<FileStorageItem> GetFilesOnWikiPageID(Guid? wikiPageID, string? externalURL = null)
        {
            // When both an ID and a URL are given, only the ID is used and the URL is ignored.
            if (wikiPageID != null)
            {
                return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/Wiki/{wikiPageID.ToString()}/Files", APIRequestVerb.Get));
            }
            else if (!string.IsNullOrWhiteSpace(externalURL))
            {
                // The URL goes to the request as the body argument rather than as part of the
                // route.
                return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/Wiki/ExternalURL/Files", APIRequestVerb.Post, externalURL));
            }
            // With no ID and a null, empty or whitespace URL, an empty collection is returned and
            // no request is made.
            return new ObservableCollection<FileStorageItem>();
        }

        public static ObservableCollection<FileStorageItem> SearchWikiPagesOnFileType(ObservableCollection<String> fileTypes)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/Wiki/SearchOnFileTypes", APIRequestVerb.Post, fileTypes));
        }
    }
}

using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework
{
    public class FolderSearchHistoryItem
    {
        public FolderStorageItem FolderStorageItem { get; set; }

        public bool IsSearchResults { get; set; }

        public bool IsSpecialUserFolder { get; set; }

        public bool IsRecycleBin { get; set; }

        public bool IsRecentItems { get; set; }

        public bool IsFavouriteItems { get; set; }

        /// <summary>
        /// Two items of the same special kind (recent, favourites, search results, recycle bin) are
        /// equal whatever their folders; otherwise equality needs both folders non-null with
        /// matching IDs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is FolderSearchHistoryItem)
            {
                var other = (FolderSearchHistoryItem)obj;
                if (other.IsRecentItems && this.IsRecentItems)
                {
                    return true;
                }
                if (other.IsFavouriteItems && this.IsFavouriteItems)
                {
                    return true;
                }
                if (other.IsSearchResults && this.IsSearchResults)
                {
                    return true;
                }
                if (other.IsRecycleBin && this.IsRecycleBin)
                {
                    return true;
                }
                // Two items with null folders and no shared special flag are never equal.
                if (other.FolderStorageItem != null
                    && this.FolderStorageItem != null
                    && other.FolderStorageItem.ID == this.FolderStorageItem.ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a single value for every item, because Equals can match items through a shared
        /// flag or a shared folder ID alone, so no flag or ID can be hashed consistently.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}

/*
 * Event data naming the assets whose content changed, created empty or with one ID and extended
 * through AddAssetID, which skips IDs already present.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    using System;
    using System.Collections.Generic;

    public class AssetContentChangeArgs : EventArgs
    {
        public AssetContentChangeArgs()
        {
            this.AssetIDs = new List<Guid>();
        }

        public AssetContentChangeArgs(Guid ID)
        {
            this.AssetIDs = new List<Guid>() { ID };
        }

        public List<Guid> AssetIDs { get; set; }

        public bool AddAssetID(Guid id)
        {
            // The public setter lets the list be set to null, so it is rebuilt holding just this
            // ID.
            if (this.AssetIDs == null)
            {
                this.AssetIDs = new List<Guid>() { id };
                return true;
            }
            if (!this.AssetIDs.Contains(id))
            {
                this.AssetIDs.Add(id);
                return true;
            }
            // False means the ID was already listed and nothing changed.
            return false;
        }
    }
}

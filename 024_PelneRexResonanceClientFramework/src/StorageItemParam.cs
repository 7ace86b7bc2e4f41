/*
 * Carries a storage item, a separate Guid ID and a name-keyed parameter dictionary; nothing here
 * keeps ID and item matched.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Shared.Storage;

    public class StorageItemParam
    {
        public Guid StorageItemID { get; set; }

        public IStorageItem StorageItem { get; set; }

        public Dictionary<string, object> Parameters { get; set; }
    }
}

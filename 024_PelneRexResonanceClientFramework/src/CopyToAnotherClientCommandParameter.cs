using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Parameter for the local operation @COPY_TO_ANOTHER_CLIENT
    /// </summary>
    public class CopyToAnotherClientCommandParameter
    {
        /// <summary>
        /// The items to copy. Each one is copied to every destination in DestinationClientDetails.
        /// </summary>
        public List<Guid> StorageItemIDs { get; set; }

        /// <summary>
        /// Dictionary that contains the client ID of the destination as key, and the full path of the folder in string as value.
        /// </summary>
        public Dictionary<Guid, string> DestinationClientDetails { get; set; } = new Dictionary<Guid, string>();

        /// <summary>
        /// These two settings decide what happens when the copy meets a file that already exists at
        /// the destination, depending on whether that file was modified or is a previous version.
        /// </summary>
        public ModifiedFileExistsBehavior ModifiedFileExistsBehavior { get; set; }

        public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior { get; set; }
    }
}

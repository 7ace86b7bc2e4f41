using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Identifies which process block to configure. DataflowTemplateFile and BlockName apply only
    /// to standard process blocks, so for other blocks the block is identified by BlockID alone.
    /// </summary>
    public class ConfigureProcessBlockCommandParameter
    {
        /// <summary>
        /// The dataflow file which contains the block, if this is for a standard process block.
        /// </summary>
        public FileStorageItem DataflowTemplateFile { get; set; }

        /// <summary>
        /// The ID of the block to edit.
        /// </summary>
        public Guid BlockID { get; set; }

        /// <summary>
        /// The name of the block to edit, if this is for a standard process block.
        /// </summary>
        /// <remarks>Used to locate the appropriate block implementation within the dataflow template to run.</remarks>
        public string BlockName { get; set; }
    }
}

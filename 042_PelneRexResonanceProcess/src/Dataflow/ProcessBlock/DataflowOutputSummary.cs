using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Shared.Lists;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// One row of a dataflow's output summary: an output of a block, whether it is a final output
    /// of the dataflow (no child block reads it), the output it was split from and the metadata it
    /// carries. Built by IAudienceBlock.BuildOutputSummary once the output tree is linked.
    /// </summary>
    public class DataflowOutputSummary
    {
        /// <summary>
        /// Takes its values from the output when it is made, so later edits to the dataflow do not
        /// change the summary.
        /// </summary>
        /// <param name="output">The block output summarised.</param>
        /// <param name="isDataflowOutput">Whether the output is a final output of the dataflow.</param>
        /// <param name="blockInput">The output the block reads (null for the first block).</param>
        public DataflowOutputSummary(IBlockOutput output, bool isDataflowOutput, IBlockOutput blockInput)
        {
            Output = output;
            IsDataflowOutput = isDataflowOutput;
            OutputID = output.OutputID;
            OutputName = output.SampleName;
            BlockID = output.ProcessBlock?.ID ?? Guid.Empty;
            BlockName = output.ProcessBlock?.Name;
            ParentOutputName = blockInput?.SampleName;
            ParentBlockName = blockInput?.ProcessBlock?.Name;
            MetaData = output.MetaData;
            FileObjects = MetaData.GetCustomLists().OfType<IManagedList>().ToList();
        }

        /// <summary>
        /// The output summarised.
        /// </summary>
        public IBlockOutput Output { get; }

        /// <summary>
        /// True when no child block reads the output, so it leaves the dataflow.
        /// </summary>
        public bool IsDataflowOutput { get; }

        public Guid OutputID { get; }

        public string OutputName { get; }

        /// <summary>
        /// ID of the block that produces the output.
        /// </summary>
        public Guid BlockID { get; }

        public string BlockName { get; }

        /// <summary>
        /// Sample name of the block's input, empty at the first block.
        /// </summary>
        public string ParentOutputName { get; }

        public string ParentBlockName { get; }

        /// <summary>
        /// The output's metadata: the audience's, with every override on the way down applied.
        /// </summary>
        public MetaItems MetaData { get; }

        /// <summary>
        /// Managed lists (file objects) the output's metadata names.
        /// </summary>
        public List<IManagedList> FileObjects { get; }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock;

/// <summary>
/// Block that produces a tree of block outputs from a single input output.
/// </summary>
public interface IAudienceBlock : IBlock
{
    /// <summary>
    /// Output from an upstream block used as this block's input.
    /// </summary>
    IBlockOutput BlockInput { get; set; }

    /// <summary>
    /// Whether all earlier outputs are excluded from this block.
    /// </summary>
    bool ExcludeAllPreviousOutputs { get; set; }

    /// <summary>
    /// Executes Behaviors to create and refresh Block Outputs, including apply overrides, rules and adding child block outputs.
    /// </summary>
    void BuildOutputHierarchy(IBlockOutput TopNode, IBlockOutput ParentNode);

    /// <summary>
    /// Adds all of the block outputs at the contact (end) nodes of the hierarchy and appends to the endOutputs collection.
    /// </summary>
    /// <param name="endOutputs">Output collection to add Contact (end) nodes to</param>
    /// <returns>True if a child node ID equals the current process id, thus indicating a reference to the current process.</returns>
    bool GetEndOutputs(ObservableCollection<IBlockOutput> endOutputs, Guid? CurrentProcessID = null);

    /// <summary>
    /// Resets all output IDs to a new Guid when copying a Process to give it a unique identity.
    /// </summary>
    /// <param name="ids">Dictionary with Old/New IDs for handling child block inputs</param>
    void ResetOutputIds(Dictionary<Guid, Guid> ids);

    /// <summary>
    /// Builds the OutputSummary structure, used for creating lists of outputs by process.
    /// </summary>
    /// <param name="outputSummaries">Collection to append the the outputsummaries to</param>
    void BuildOutputSummary(List<DataflowOutputSummary> outputSummaries);

    /// <summary>
    /// Returns or sets the collection of BlockOutput objects that represent the
    /// result of executing this block. These outputs are organised in a tree
    /// hierarchy depending on the filters applied at each child output to maintain
    /// sample overlap.
    /// </summary>
    /// <remarks>
    /// This collection should only contain the top level entries, with child outputs
    /// maintained under each top level output.
    /// </remarks>
    BlockOutputList BlockOutputs { get; set; }

    /// <summary>
    /// Get or set collection of BlockOutput objects that override the rule(s)
    /// determined by Sample Source.
    /// </summary>
    BlockOutputList ExclusionList { get; set; }

    /// <summary>
    /// Sets the block input based on the specified output ID
    /// </summary>
    void SetInput(string inputName);

    /// <summary>
    /// Identifies if the process block supports creating multiple outputs.
    /// </summary>
    bool SupportsMultipleOutputCreation();

    /// <summary>
    /// The names list is passed by ref so output names accumulate across blocks; duplicateName
    /// reports the first clash found.
    /// </summary>
    bool HasUniqueOutputNames(ref List<string> names, out string duplicateName);

    /// <summary>
    /// This method can be called to peform any necessary worfklow tasks. This should be called any time an input
    /// to this block is changed.
    /// </summary>
    void InputChangeEvent();

    /// <summary>
    /// Whether this block supports sampling.
    /// </summary>
    bool IsSamplingEnabled { get; }

    /// <summary>
    /// Whether this block supports a maximum volume cap.
    /// </summary>
    bool IsMaxVolumeCapSupported { get; }

    /// <summary>
    /// Called when the dataflow definition changes.
    /// </summary>
    void OnDataflowDefinitionChange();

    /// <summary>
    /// Whether the output filter is always applied.
    /// </summary>
    bool AlwaysApplyOutputFilter { get; }

}

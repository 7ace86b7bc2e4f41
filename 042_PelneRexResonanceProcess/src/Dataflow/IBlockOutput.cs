using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// Node in the output tree of an audience block, with its own and inherited metadata.
/// </summary>
public interface IBlockOutput : IPersistanceObject, INotifyPropertyChanged, IOrderedObject
{
    /// <summary>
    /// Sample name; check it with IsSampleNameUnique.
    /// </summary>
    string SampleName { get; set; }
    /// <summary>
    /// Overrides applied on top of the inherited metadata.
    /// </summary>
    MetaItems MetadataOverides { get; set; }
    /// <summary>
    /// Block that produced this output.
    /// </summary>
    IAudienceBlock ProcessBlock { get; set; }

    /// <summary>
    /// Metadata for this node; ParentMetaData gives the metadata from above it.
    /// </summary>
    MetaItems MetaData { get; }
    MetaItems ParentMetaData { get; }

    /// <summary>
    /// Null at a top-level output.
    /// </summary>
    IBlockOutput Parent { get; set; }

    /// <summary>
    /// Outputs below this node in the tree.
    /// </summary>
    BlockOutputList Children { get; set; }

    /// <summary>
    /// Reset to new Guids when a process is copied.
    /// </summary>
    Guid OutputID { get; set; }

    /// <summary>
    /// Raised when the validation state changes.
    /// </summary>
    event EventHandler OnValidationStateChange;

    /// <summary>
    /// Adds an override without raising change notifications.
    /// </summary>
    void SilentAddOverride(IMetaItem item);

    /// <summary>
    /// Adds this node's overrides to the shared collection passed by ref.
    /// </summary>
    void CumulateMetaOverrides(ref MetaItems overrides);

    /// <summary>
    /// Populates the process block OutputHierarchy with information about all BlockOutput parents
    /// going all the way up the Output Hierarchy. This overwrites all OutputHierarchies from each
    /// process block.
    /// </summary>
    void BuildTreeUpwards();

    /// <summary>
    /// Checks a proposed name against the other sample names.
    /// </summary>
    bool IsSampleNameUnique(string sampName);

    /// <summary>
    /// Identifies if a given block ID is an ancestor of this output
    /// </summary>
    /// <param name="blockID">Block ID of a block feeding this block</param>
    bool BlockExists(Guid blockID);

    /// <summary>
    /// Finds the sample node with a specified sample name if it's a child of this node.
    /// </summary>
    /// <param name="sampName">Sample name to search for</param>
    /// <returns>Sample name node</returns>
    IBlockOutput FindChildNode(string sampName);

    /// <summary>
    /// Seed groups attached to this output.
    /// </summary>
    ObservableCollection<SeedGroup> SeedGroups { get; set; }

    /// <summary>
    /// Returns all of the managed lists in the metadata of the block, sampler block parameters
    /// and top level of block output.
    /// </summary>
    /// <returns>List of all managed lists to refresh</returns>
    List<IManagedList> GetManagedListsForRefresh();
}

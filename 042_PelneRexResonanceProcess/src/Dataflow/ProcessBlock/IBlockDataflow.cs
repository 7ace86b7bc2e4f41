using System.Collections.Generic;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Parameter;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock;

/// <summary>
/// Audience block that runs dataflow rules, adding deduplication and resolution-key overrides.
/// </summary>
public interface IBlockDataflow : IAudienceBlock
{
    /// <summary>
    /// Identifies whether any of the outputs might exceed the default resolution level
    /// independently of each other
    /// </summary>
    bool AreOutputsUniqueOnResolutionKey();

    /// <summary>
    /// Identifies whether the dedupe should be performed before dataflow is applied
    /// </summary>
    bool DedupeBeforeProcess();

    /// <summary>
    /// Retrieve a list of attributes required by this block to run rules. Some blocks provide partitioning, this method allows
    /// the list of required input attributes to be further edited when partitioning is applied.
    /// </summary>
    /// <param name="joins">List of joins defined by block parameters</param>
    /// <param name="localOnly">Flag to indicate whether to exclude remote attributes</param>
    List<IAttribute> GetRequiredInputAttributes(TableJoinList joins, bool localOnly);

    /// <summary>
    /// Retrieve all required attributes and add them to an AttributeGroup. Some blocks provide additional partitioning
    /// logic that needs to be evaluated after all of he required attributes are collected.
    /// </summary>
    /// <param name="AG">Reference to an AttributeGroup that attributes can be added to</param>
    /// <param name="QG">Reference to a QueryGenerator for convenience of getting information on database tables and columns</param>
    void GetCumulativeInputAttributes(ref AttributeGroup AG, QueryGenerator.IQueryGenerator QG);

    /// <summary>
    /// Used to determine whether an attribute is only from local table. Even if block may only run on local attributes the attribute
    /// table prefix is not guaranteed to match the current table prefix.
    /// </summary>
    /// <param name="attribute">Attribute to test</param>
    bool IsLocalAttribute(IAttribute attribute);
   
    /// <summary>
    /// Extra fields written to contact history output.
    /// </summary>
    List<string> GetAdditionalContactHistoryOutputFields();

    /// <summary>
    /// Gets or sets the Deduplication rule override for the filter.
    /// </summary>
    eDeduplicationRule DeduplicationRuleOverride { get; set; }

    /// <summary>
    /// Gets or sets the Deduplication Priority rule override for the filter.
    /// </summary>
    IAttribute DeduplicationPriorityFieldOverride { get; set; }

    /// <summary>
    /// Whether the block has it's own deduplication level set
    /// </summary>
    bool OverrideDefaultDedupeSettings { get; set; }

    /// <summary>
    /// Effective rule, taking OverrideDefaultDedupeSettings and the override properties into
    /// account.
    /// </summary>
    eDeduplicationRule GetBlockDeduplicationRule();

    /// <summary>
    /// Effective priority attribute used for deduplication.
    /// </summary>
    IAttribute GetBlockDeduplicationPriorityAttribute();
    /// <summary>
    /// Gets or sets the resolution key override for the audience step.
    /// </summary>
    DatabaseKey ResolutionKeyOverride { get; set; }

    /// <summary>
    /// Used to define whether to use the external resolution key - set to true only when it's been overwritten explicitly
    /// (e.g. for a Connector data flow that should only apply to email)
    /// </summary>
    bool IsExternalResolutionKeyOverride { get; set; }
    /// <summary>
    /// Name of the key used for deduplication.
    /// </summary>
    string GetDeduplicationKeyName();
    /// <summary>
    /// Resolution level in effect for this block.
    /// </summary>
    ResolutionLevel GetBlockResolutionLevel();
    /// <summary>
    /// Template that contains this block.
    /// </summary>
    DataflowTemplate CampaignProcess { get; }

    /// <summary>
    /// Retrieves a list of all IDs of Embedded Dataflows (system and user defined) used by this dataflow process
    /// </summary>
    /// <param name="embeddedDataflowIDs"></param>
    void GetEmbeddedDataflowIDs(List<string> embeddedDataflowIDs);

    /// <summary>
    /// Gets the unique resolution key name between the upstream and downstream for the parent process.
    /// Has a restriction of working between 2 block tables only.
    /// </summary>
    /// <returns>Resolution key name or null if no more unique key was found</returns>
    string InputResolutionKey { get; }

    /// <summary>
    /// Returns the resolution key that the block has applied to it's output.
    /// </summary>
    string OutputResolutionKey { get; }

    /// <summary>
    /// Raised when a property which affects the block resolution key is changed.
    /// </summary>
    /// <param name="resetResolutionKey"></param>
    void RaiseResolutionKeyChangeEvent(bool resetResolutionKey);

    /// <summary>
    /// Audience database used by this block.
    /// </summary>
    Guid AudienceDatabaseID { get; }
    /// <summary>
    /// Database collection used by this block.
    /// </summary>
    Guid BlockDatabaseCollectionID { get; }
    /// <summary>
    /// Whether this is an auxiliary block.
    /// </summary>
    bool IsAuxBlock { get; }
}

/*
 * Keeps a typed collection of snapshots and derives data from it: distinct lists of the audience
 * IDs and version control IDs they reference, file items attached to matching snapshots, an added
 * type dependency, and a check for table names used more than once. SnapshotUpdateArguments is a
 * separate data contract that holds three GUID lists.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataflowSnapshots : BaseSerializationCollection<DataflowSnapshot>
    {
        /// <summary>
        /// A single fixed GUID that every instance returns through InteractionID.
        /// </summary>
        private static readonly Guid InteractionIDInternal = new Guid("d6ea93c2-216f-4bcf-b7b3-7e93c856dab7");
        public Guid InteractionID
        {
            get
            {
                return InteractionIDInternal;
            }
        }

        /// <summary>
        /// A list of all audience IDs referenced by snapshots in this collection.
        /// </summary>
        public List<Guid> AudienceIDs
        {
            get
            {
                // Snapshots with no audience ID are skipped and duplicates collapse, so IDs A, A
                // and null give [A]. Each read builds a new list.
                return this.Where(s => s.AudienceID.HasValue).Select(s => s.AudienceID.Value).Distinct().ToList();
            }
        }

        /// <summary>
        /// A list of all audience version control ID referenced by snapshots in this collection.
        /// </summary>
        public List<Guid> AudienceVersionControlIDs
        {
            get
            {
                return this.Where(s => s.AudienceVersionControlID.HasValue).Select(s => s.AudienceVersionControlID.Value).Distinct().ToList();
            }
        }

        /// <summary>
        /// Update the audience files on audience snapshots.
        /// </summary>
        public void UpdateAudienceFiles(ObservableCollection<FileStorageItem> audienceFiles)
        {
            foreach (var file in audienceFiles)
            {
                // Snapshots are matched by version control ID. If two files share a version
                // control ID, the later file in the list is the one that stays attached.
                foreach (var s in this.Where(s => s.AudienceVersionControlID.HasValue && s.AudienceVersionControlID.Value == file.VersionControlID).ToList())
                {
                    // Unlike the AudienceFile setter, this leaves the snapshot's AudienceID and
                    // AudienceVersionControlID unchanged.
                    s.SilentSetAudienceFile(file);
                }
            }
        }

        public override List<Type> Dependencies
        {
            get
            {
                // Adds to the list returned by the base class instead of building a new one.
                List<Type> dependencies = base.Dependencies;
                dependencies.Add(typeof(DataflowTemplateDefinitions));
                return dependencies;
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                List<String> issues = base.ValidationIssues;
                // Grouping uses the exact table-name string. For example, names T1, T1 and T2
                // raise one issue, for T1. Snapshots with no table name also form a group of their
                // own.
                foreach (String issue in this.Cast<DataflowSnapshot>().GroupBy(definition => definition.SnapshotTableName).Where(definitionG => definitionG.Count() > 1).Select(definitionG => definitionG.Key).ToList())
                {
                    issues.Add(ValidationIssue.TheTableNameIsUsedByMoreThanOneAudienceSnapshot(issue));
                }
                return issues;
            }
        }
    }

    [System.Runtime.Serialization.DataContract]
    public class SnapshotUpdateArguments
    {
        /// <summary>
        /// Each list starts empty, so callers can add to it without creating it first.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<Guid> AddedSnapshots { get; set; } = new List<Guid>();

        [System.Runtime.Serialization.DataMember]
        public List<Guid> DeletedSnapshots { get; set; } = new List<Guid>();

        [System.Runtime.Serialization.DataMember]
        public List<Guid> EditedSnapshots { get; set; } = new List<Guid>();
    }
}

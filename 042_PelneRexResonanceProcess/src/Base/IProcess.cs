using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Storage;
using System.ComponentModel;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Base
{
    /// <summary>
    /// Design-time definition of a process; GetInstance creates the runtime object that plays it.
    /// </summary>
    public interface IProcess : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IValidateDatabaseObjects
    {
        IProcessInstance GetInstance();

        /// <summary>
        /// Initial block in the execution path, this will be the first to run in an execution.
        /// NOTE: This has been replaced with InitialProcessBlocks to support graphs with multiple
        /// disconnected but concurrent execution paths. only required for processes loaded from older
        /// files.
        /// </summary>
        IBlock IntialProcessBlock { get; }
        /// <summary>
        /// Multiple start blocks allow disconnected paths to run concurrently; prefer this over
        /// IntialProcessBlock.
        /// </summary>
        OrderedCollection<IBlock> IntialProcessBlocks { get; }

        /// <summary>
        /// Ordered, so the action order is part of the definition.
        /// </summary>
        OrderedCollection<IAction> Actions { get; set; }

        /// <summary>
        /// The design time diagram 
        /// </summary>
        DesignerDiagram Diagram { get; set; }

        /// <summary>
        /// Checks that the visual diagramm is in synch with the process definition
        /// </summary>
        bool IsDiagramInSynch { get; }

        /// <summary>
        /// Set the Diagram back to the process definition
        /// </summary>
        void ReSynchWithDiagram();

        /// <summary>
        /// Use AddAction or InsertAction so the implementation can maintain ordering.
        /// </summary>
        void AddAction(IAction action);

        /// <summary>
        /// Insert action at the order provided
        /// </summary>
        void InsertAction(IAction action, int order);

        /// <summary>
        /// Looks up an action by ID.
        /// </summary>
        IAction GetAction(Guid iD);
        /// <summary>
        /// Finds a block reachable from the definition by ID.
        /// </summary>
        IBlock GetChildBlock(Guid id);

        /// <summary>
        /// Also searches blocks not attached to the execution graph.
        /// </summary>
        IBlock GetChildBlockIncludingOrphans(Guid id);

        /// <summary>
        /// Adds a start block to IntialProcessBlocks.
        /// </summary>
        void AddInitialProcesBlock(IBlock block);

        /// <summary>
        /// Removes a start block from IntialProcessBlocks.
        /// </summary>
        void RemoveInitialProcesBlock(IBlock block);

        /// <summary>
        /// This returns the list of parameters that can be created by users (database users & guest users) from the UI for this asset
        /// </summary>
        ParameterList<IParameter> UserParameters { get; }

        /// <summary>
        /// This returns the list of parameters created by the system for this asset.
        /// These cannot be modified or deleted by user.  These parameters are not serialized with the 
        /// blocks, but are serialized in a cachedSystemParameters element.
        /// </summary>
        MetaItems SystemParameters { get; }

        /// <summary>
        /// Looks up a parameter by name.
        /// </summary>
        IParameter GetParameter(string name);

        /// <summary>
        /// Check before GetParameter when a name may be absent.
        /// </summary>
        bool ParameterExists(string name);

        /// <summary>
        /// Takes an IMetaItem, so added parameters also carry metadata behaviour.
        /// </summary>
        void AddParameter(IMetaItem parameter);

        /// <summary>
        /// Counterpart of AddParameter.
        /// </summary>
        void RemoveParameter(IMetaItem parameter);

        /// <summary>
        /// Combined parameters from all processes & ProcessActions include in the Workflow except those included in blocks. This
        /// includes parameters from:
        ///     Plugin.Interactions.Workflow.DataflowUsage With input defined
        /// These parameters need to be expected by the ProcessAction so that they end up on the RuleOutput
        /// and can be written to the database.
        /// </summary>
        ParameterList<IParameter> EmbeddedRuleParameters { get; }

        /// <summary>
        /// Type name of the process.
        /// </summary>
        string ProcessType { get; }

        /// <summary>
        /// The overload without the flag leaves the nesting choice to the implementation.
        /// </summary>
        List<T> GetBlocks<T>() where T : IBlock;
        List<T> GetBlocks<T>(bool includeNestedBlocks) where T : IBlock;

        /// <summary>
        /// Notifies the process to observe and respond to changes to Data Management Outputs
        /// </summary>
        void ProcessOutputsChanged();

        /// <summary>
        /// Approvers attached to this process definition.
        /// </summary>
        FileTypeApprovers Approvers { get; set; }

    }
}

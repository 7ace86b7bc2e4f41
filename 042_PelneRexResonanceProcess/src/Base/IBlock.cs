using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Base
{
    /// <summary>
    /// Design-time template for a block; blocks form a tree through Parent and Children.
    /// </summary>
    public interface IBlock : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IOrderedObject, IValidateDatabaseObjects
    {
        /// <summary>
        /// Read/Write - Parent block
        /// </summary>
        IBlock Parent { get; set; }

        /// <summary>
        /// Kept ordered, so child order is part of the definition.
        /// </summary>
        OrderedCollection<IBlock> Children { get; }
        /// <summary>
        /// Use these rather than editing Children directly, so the implementation can keep Parent
        /// and Children consistent.
        /// </summary>
        void AddChild(IBlock child);
        void RemoveChild(IBlock child);

        /// <summary>
        /// Creates an instance based on this object template.
        /// </summary>
        /// <param name="processInstance">The process instance that will own this block instance.</param>
        IBlockInstance GetInstance(IProcessInstance processInstance);

        IProcess Process { get; set; }
        /// <summary>
        /// True if when contained within a diagramm (i.e. company has "edited" the model) the execution will pause before playing
        /// the block.
        /// </summary>
        bool PauseBeforePlay { get; set; }

        /// <summary>
        /// Looks up a block by ID within this block's children.
        /// </summary>
        IBlock GetChildBlock(Guid id);

        /// <summary>
        /// The names list is passed by ref so names accumulate across calls over the whole tree;
        /// duplicateName reports the first clash found.
        /// </summary>
        bool HasUniqueNames(ref List<string> names, out string duplicateName);
        /// <summary>
        /// Appends this block's issues to the shared list rather than returning a new one.
        /// </summary>
        void CumulativeValidationIssues(ref List<string> issues);

        /// <summary>
        /// This returns the list of parameters created for this asset
        /// </summary>
        ParameterList<IParameter> Parameters { get; }

        /// <summary>
        /// The overload without the flag leaves the nesting choice to the implementation.
        /// </summary>
        List<T> GetBlocks<T>() where T : IBlock;
        List<T> GetBlocks<T>(bool includeNestedBlocks) where T : IBlock;
        /// <summary>
        /// Clones the block for the given target process, which may differ from this block's own.
        /// </summary>
        IBlock Clone(IProcess targetProcess);

        /// <summary>
        /// Returns false with a reason in message when the block is not allowed in that process.
        /// </summary>
        bool CanAddToProcess(IProcess process, out string message);
    }
}

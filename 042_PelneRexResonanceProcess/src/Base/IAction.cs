using System.ComponentModel;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Base
{
    /// <summary>
    /// Design-time template for an action; running work happens in the instances it creates, not on
    /// this object.
    /// </summary>
    public interface IAction : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IOrderedObject, IValidateDatabaseObjects
    {
        /// <summary>
        /// Creates an instance based on this object template.
        /// </summary>
        /// <param name="processInstance">The process instance that will own this action instance, it will be added to the process instance action instances if it is persistanble.</param>
        IActionInstance GetInstance(IProcessInstance processInstance);

        /// <summary>
        /// This action as the given action type (a cast: throws when it is another type).
        /// </summary>
        T As<T>() where T : class, IAction => (T)this;

        /// <summary>
        /// Owning process definition; settable so a copied action can be attached to another
        /// process.
        /// </summary>
        IProcess Process { get; set; }
        /// <summary>
        /// Read only description of the item
        /// </summary>
        string Comments { get; }

        /// <summary>
        /// True if when contained within a diagramm (i.e. company has "edited" the model) the execution will pause before playing
        /// the block.
        /// </summary>
        bool PauseBeforePlay { get; set; }

        /// <summary>
        /// Produces a separate action definition.
        /// </summary>
        IAction Copy();

        /// <summary>
        /// Whether the action will be set as default in activity
        /// </summary>
        bool IsDefault { get; set; }
    }
}

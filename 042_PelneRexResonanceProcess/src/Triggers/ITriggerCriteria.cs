using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Represents the contract for a single criteria based that governs when a trigger can fire. If a trigger is multiple criteria based, then all criteria sets must pass for the trigger to fire.
    /// </summary>
    public interface ITriggerCriteria : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
    {
        /// <summary>
        /// Boot strap the instance by passing in database connection information.
        /// </summary>
        /// <param name="connectionDetails"></param>
        void Initialise(DatabaseConnectionDetails connectionDetails);

        /// <summary>
        /// Support for an additional criteria that is evaluated in addition to the criteria defined within the specific subtype for which this TriggerCriteria is derived.
        /// </summary>
        /// <returns>If true is returned the trigger does not execute.i.e.this method is a veto. Of note, it may be overriden by the underlying subtype.</returns>
        bool HasCriteriaBeenMet();

        /// <summary>
        /// Trigger that owns this criteria.
        /// </summary>
        ITrigger Parent { get; set; }
        /// <summary>
        /// Clears evaluation state so the criteria can be checked again.
        /// </summary>
        void Reset();
        /// <summary>
        /// Null until the criteria has been saved.
        /// </summary>
        Nullable<Guid> DatabaseID { get; }
    }
}

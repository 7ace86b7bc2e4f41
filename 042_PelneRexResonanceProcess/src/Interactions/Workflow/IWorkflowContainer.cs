/*
 * Contract for a serializable, validated object that owns workflow activities, tracks detached
 * ones as orphans and exposes its workflow associations by list or ID.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public interface IWorkflowContainer : ISerializor, IValidation, INotifyPropertyChanged, IPersistanceObject, IFileMetaAssociation
    {
        void AddOrphanedActivity(IInteractionActivity activity);
        void RemoveOrphanedActivity(IInteractionActivity activity);

        List<WorkflowAssociation> WorkflowAssociationsCollection { get; }
        WorkflowAssociation GetWorkflowAssociation(System.Guid workflowAssociationID);

        /// <summary>
        /// Reports whether the audience instance viewer can be used with this container.
        /// </summary>
        bool IsAudienceInstanceViewerSupported { get; }
    }
}

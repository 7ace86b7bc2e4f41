using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A property change made inside an interaction (on an activity, or on a part of one such as a
    /// trigger's recurrence), undone and redone like any property change; it also names the
    /// workflow association and activity it belongs to, so the designer can show where the change
    /// was made.
    /// </summary>
    public class InteractionUndoRedoProperty<T> : UndoRedoPropertyAction<T>, IUndoRedoActionInteraction
    {
        public InteractionUndoRedoProperty(string objectName, string name, Action<T> action, T oldValue, T newValue, Guid? workflowAssociationID, Guid? activityID = null)
            : base(objectName, name, action, oldValue, newValue)
        {
            this.WorkflowAssociationID = workflowAssociationID;
            this.ActivityID = activityID;
        }

        public Guid? WorkflowAssociationID { get; set; }

        public Guid? ActivityID { get; set; }
    }
}

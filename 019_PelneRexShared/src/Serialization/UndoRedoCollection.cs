/*
 * Makes an observable collection record its own changes as undoable actions once a parent object
 * is attached. The parent is set through the three-argument constructor or Initialize. After that,
 * each Add, Remove or Move notification and each Clear is handed to the parent's UndoRedoManager
 * before listeners are notified. When the parent carries workflow association and activity IDs,
 * they are copied onto the action. UndoRedoCollectionAction calls RaiseAfterUndoRedoChange after
 * replaying a change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Shared.Serialization
{
    public class UndoRedoCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Null until set, and while it is null no changes are recorded.
        /// </summary>
        private ISerializor _parentObject;

        public UndoRedoCollection() : base()
        { }

        public UndoRedoCollection(IEnumerable<T> collection) : base(collection)
        { }

        public UndoRedoCollection(IEnumerable<T> collection, ISerializor parentObject, string name) : base(collection)
        { 
            this._parentObject = parentObject;
            this.ActionName = name;
        }

        /// <summary>
        /// Attaches the parent and the display name used in action names; changes made before this
        /// call are not recorded.
        /// </summary>
        public void Initialize(ISerializor parentObject, string name)
        {
            this._parentObject = parentObject;
            this.ActionName = name;
        }

        public string ActionName { get; private set; }

		/// <summary>
		/// Replace and Reset are not recorded here; Clear raises Reset, but ClearItems records the
		/// clear itself, so a clear is recorded only once.
		/// </summary>
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if(this._parentObject != null)
            {
                switch(e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                    case NotifyCollectionChangedAction.Remove:
                    case NotifyCollectionChangedAction.Move:
                        Guid? InteractionActivityID = null;
                        Guid? InteractionWorkflowAssociationID = null;
                        if(this._parentObject is IInteractionWorkflowProperty ParentObjectAsInteraction)
                        {
                            InteractionActivityID = ParentObjectAsInteraction.InteractionActivityID;
                            InteractionWorkflowAssociationID = ParentObjectAsInteraction.InteractionWorkflowAssociationID;
                        }
                        // The action keeps the event args, so a later undo relies on their item
                        // lists and indexes.
                        this._parentObject.UndoRedoManager.AddAction(new UndoRedoCollectionAction<T>() { Collection = this, ActionArgs = e, WorkflowAssociationID = InteractionWorkflowAssociationID, ActivityID = InteractionActivityID });
                        break;
                }
            }

            base.OnCollectionChanged(e);
		}

        /// <summary>
        /// Exceptions thrown by handlers are swallowed, so a failing listener cannot interrupt the
        /// undo or redo that called it.
        /// </summary>
        internal void RaiseAfterUndoRedoChange()
        {
            try
            {
                this.AfterUndoRedoChange?.Invoke(this, EventArgs.Empty);
            }
            catch(Exception)
            {
            }
        }

        public event EventHandler<EventArgs> AfterUndoRedoChange;

		/// <summary>
		/// Takes a snapshot of the items before base.ClearItems empties the list, because the Reset
		/// notification carries no removed items.
		/// </summary>
		protected override void ClearItems()
        {
            if(this._parentObject != null)
            {
                Guid? InteractionActivityID = null;
                Guid? InteractionWorkflowAssociationID = null;
                if(this._parentObject is IInteractionWorkflowProperty ParentObjectAsInteraction)
                {
                    InteractionActivityID = ParentObjectAsInteraction.InteractionActivityID;
                    InteractionWorkflowAssociationID = ParentObjectAsInteraction.InteractionWorkflowAssociationID;
                }
                this._parentObject.UndoRedoManager.AddAction(new UndoRedoCollectionAction<T>() { Collection = this, IsClear = true, ClearedItems = this.ToList(), WorkflowAssociationID = InteractionWorkflowAssociationID, ActivityID = InteractionActivityID });
            }
            base.ClearItems();
        }
    }
}

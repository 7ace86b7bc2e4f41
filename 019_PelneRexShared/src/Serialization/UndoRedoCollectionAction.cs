/*
 * Replays a recorded collection change backwards or forwards. Undo and Redo run only when the
 * manager exists, is enabled and is not already replaying. They set IsUndoRedoInOperation for the
 * duration and clear it in finally, after raising the collection's AfterUndoRedoChange, even when
 * the replay throws. A clear is replayed from the ClearedItems snapshot, and other changes from
 * the item lists and indexes in ActionArgs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace PelneRex.Shared.Serialization
{
    public class UndoRedoCollectionAction<T> : UndoRedoActionBase, IUndoRedoActionInteraction
    {
        /// <summary>
        /// The name is built from the kind of change and the collection's ActionName; a clear is
        /// checked first because ClearItems does not set ActionArgs.
        /// </summary>
        public override string ActionName 
        { 
            get
            {
                if(this.IsClear) return "Cleared " + this.Collection.ActionName;

                switch(this.ActionArgs.Action)
                {
                    case NotifyCollectionChangedAction.Add: return "Add to " + this.Collection.ActionName;
                    case NotifyCollectionChangedAction.Remove: return "Remove from " + this.Collection.ActionName;
                    case NotifyCollectionChangedAction.Move: return "Move items in " + this.Collection.ActionName;
                    default: return "Changed " + this.Collection.ActionName;
                }                
            }
        }

        public NotifyCollectionChangedEventArgs ActionArgs { get; set; }

        public UndoRedoCollection<T> Collection { get; set; }

        public bool IsClear { get; set; }

        /// <summary>
        /// Items in their order before a clear; null for other actions.
        /// </summary>
        public List<T> ClearedItems { get; set; }
        public Guid? WorkflowAssociationID { get; set; }
        public Guid? ActivityID { get; set; }

        public override void Undo()
        {
            // The guard keeps a replay from starting while another one is running.
            if((this.UndoRedoManager?.IsUndoRedoEnabled ?? false) && !this.UndoRedoManager.IsUndoRedoInOperation)
            {
                try
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = true;

                    if(this.IsClear)
                    {
                        // Undoing a clear empties the collection and re-adds the snapshot in its
                        // old order; with no snapshot nothing changes, but the event still fires.
                        if (this.ClearedItems != null)
                        {
                            Collection.Clear();
                            foreach (T item in this.ClearedItems)
                            {
                                Collection.Add(item);
                            }
                        }
                    }
                    else
                    {
                        switch(this.ActionArgs.Action)
                        {
                            case NotifyCollectionChangedAction.Add:
                                foreach(T newItem in this.ActionArgs.NewItems)
                                {
                                    // Remove takes out the first equal item, which may be another
                                    // instance when the collection holds duplicates.
                                    this.Collection.Remove(newItem);
                                }
                                break;
                            case NotifyCollectionChangedAction.Remove:
                                foreach(T oldItem in this.ActionArgs.OldItems)
                                {
                                    // Reinserts at the old index, or appends when that index is at
                                    // or past the end. Example: removing c from [a,b,c,d] at index
                                    // 2 leaves three items, and 2 < 3, so c goes back at 2.
                                    // Removing d at index 3 leaves three items, 3 < 3 fails, and d
                                    // is appended, which is the same spot.
                                    if (this.ActionArgs.OldStartingIndex < this.Collection.Count)
                                    {
                                        this.Collection.Insert(this.ActionArgs.OldStartingIndex, oldItem);
                                    }
                                    else
                                    {
                                        this.Collection.Add(oldItem);
                                    }
                                }
                                break;
                            case NotifyCollectionChangedAction.Move:
                                // Moves back from the new index to the old one; for example, a
                                // move from 0 to 2 is undone by moving 2 to 0.
                                this.Collection.Move(this.ActionArgs.NewStartingIndex, this.ActionArgs.OldStartingIndex);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.Collection?.RaiseAfterUndoRedoChange();
                    this.UndoRedoManager.IsUndoRedoInOperation = false;
                }
            }
        }

        public override void Redo()
        {
            if ((this.UndoRedoManager?.IsUndoRedoEnabled ?? false) && !this.UndoRedoManager.IsUndoRedoInOperation)
            {
                try
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = true;

                    if (this.IsClear)
                    {
                        // Redoing a clear calls Clear again, which runs the collection's
                        // ClearItems.
                        this.Collection.Clear();
                    }
                    else
                    {
                        switch (this.ActionArgs.Action)
                        {
                            case NotifyCollectionChangedAction.Add:
                                int insertIndex = this.ActionArgs.NewStartingIndex;
                                foreach (T newItem in this.ActionArgs.NewItems)
                                {
                                    // Each added item goes back at its original index, or at the
                                    // end if that index is unknown or past the current end.
                                    if (insertIndex >= 0 && insertIndex <= this.Collection.Count)
                                    {
                                        // The post-increment puts the next item right after this
                                        // one, so a multi-item add keeps its original order.
                                        this.Collection.Insert(insertIndex++, newItem);
                                    }
                                    else
                                    {
                                        this.Collection.Add(newItem);
                                    }
                                }
                                break;
                            case NotifyCollectionChangedAction.Remove:
                                foreach (T oldItem in this.ActionArgs.OldItems)
                                {
                                    // Removes each item by equality, taking its first occurrence.
                                    this.Collection.Remove(oldItem);
                                }
                                break;
                            case NotifyCollectionChangedAction.Move:
                                // Repeats the move from the old index to the new one.
                                this.Collection.Move(this.ActionArgs.OldStartingIndex, this.ActionArgs.NewStartingIndex);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally 
                {
                    this.Collection?.RaiseAfterUndoRedoChange();
                    this.UndoRedoManager.IsUndoRedoInOperation = false;
                }
            }
        }

        public UndoRedoCollectionAction()
        {
        }
    }
}

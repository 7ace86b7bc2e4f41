/*
 * Records one property change as a setter delegate plus its old and new values; Undo passes the
 * old value to the delegate and Redo passes the new one. Both run only under the same manager
 * guard as collection actions. They set IsUndoRedoInOperation while the setter runs and clear it
 * in finally.
 */
using System;

namespace PelneRex.Shared.Serialization
{
    public class UndoRedoPropertyAction<T> : UndoRedoActionBase
    {
        public UndoRedoPropertyAction(string objectName, string name, Action<T> action, T oldValue, T newValue)
        {
            this.PropertyDescription = name;
            this.PropertyAction = action;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.ObjectName = objectName;
        }

        public string ObjectName { get; set; }

        public string PropertyDescription { get; set; }

        /// <summary>
        /// Example: PropertyDescription Width with ObjectName Box1 gives "Change Width of Box1",
        /// while a blank or whitespace ObjectName gives "Change Width".
        /// </summary>
        public override string ActionName { get => "Change " + this.PropertyDescription + (string.IsNullOrWhiteSpace(this.ObjectName) ? string.Empty : " of " + this.ObjectName); }

        public T OldValue { get; set; }

        public T NewValue { get; set; }

        /// <summary>
        /// Receives the value to apply, and IsUndoRedoInOperation is true while it runs.
        /// </summary>
        public Action<T> PropertyAction { get; set; }

        public override void Undo()
        {
            if ((UndoRedoManager?.IsUndoRedoEnabled ?? false) && !this.UndoRedoManager.IsUndoRedoInOperation)
            {
                try
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = true;
                    this.PropertyAction(this.OldValue);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = false;
                }
            }
        }

        public override void Redo()
        {
            if ((UndoRedoManager?.IsUndoRedoEnabled ?? false) && !this.UndoRedoManager.IsUndoRedoInOperation)
            {
                try
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = true;
                    this.PropertyAction(this.NewValue);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.UndoRedoManager.IsUndoRedoInOperation = false;
                }
            }
        }
    }
}

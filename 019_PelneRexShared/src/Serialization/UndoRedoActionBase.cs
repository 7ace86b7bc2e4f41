/*
 * Abstract base for undoable actions: holds an ID and the owning manager, while subclasses supply
 * a display name, Undo and Redo.
 */
namespace PelneRex.Shared.Serialization
{
    public abstract class UndoRedoActionBase : IUndoRedoAction
    {
        public int ActionID { get; set; }

        public UndoRedoManager UndoRedoManager { get; set; }

        public abstract string ActionName { get; }

        public abstract void Undo();
        public abstract void Redo();
    }
}

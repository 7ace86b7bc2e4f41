/*
 * Defines the shape of a reversible edit tied to an UndoRedoManager, and a separate interface
 * giving optional workflow and activity IDs.
 */
using PelneRex.Shared.Security;

namespace PelneRex.Shared.Serialization
{
    public interface IUndoRedoAction
    {
        int ActionID { get; set; }
        UndoRedoManager UndoRedoManager { get; set; }
        string ActionName { get; }
        void Undo();
        void Redo();
    }

    public interface IUndoRedoActionInteraction
    {
        Guid? WorkflowAssociationID { get; }
        Guid? ActivityID { get; }
    }
}

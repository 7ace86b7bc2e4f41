using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// The content of a designer element (a block, a note, a shape, an image): the object it shows, and its
    /// say on the connections that are drawn to and from it.
    /// </summary>
    public interface IDesignerContent
    {
        IDesignerElement? ParentElement { get; }

        ISerializor? AttachedObject { get; set; }

        object? ImageSource { get; set; }

        bool SupportsConnectors { get; }

        bool IsSelected { get; set; }

        bool IsCollapsed { get; set; }

        bool IsMouseOverContent { get; set; }

        double ExpandedHeight { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        double MinWidth { get; set; }

        double MinHeight { get; set; }

        double MaxWidth { get; set; }

        double MaxHeight { get; set; }

        bool IsConnectionValid(IDesignerElement sink);

        bool IsConnected(IDesignerElement sink);

        bool OnBeforeAddConnection(IDesignerElement sink);

        bool CanRemoveConnection(IDesignerElement sink);

        bool OnBeforeRemoveConnection(IDesignerElement sink);

        IUndoRedoAction? GetRemoveConnectionUndoRedoAction(IDesignerElement sink);

        void OnAfterConnectionAdded(DesignerConnection connection);

        bool CanRemove();

        void RunCreationAnimation();

        bool StartRemoval();

        void OnElementToolTipOpening();

        void OnMouseDoubleClickDragThumbArea();
    }
}

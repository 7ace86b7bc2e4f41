namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Where a dragged item is dropped relative to the item under it: above it, onto it, below it.
    /// None (the default) means no position was resolved.
    /// </summary>
    public enum DragDropPosition
    {
        None,
        Top,
        Middle,
        Bottom,
        Inside
    }
}

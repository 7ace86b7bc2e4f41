/*
 * Enumerates display modes for a file-type widget; None, value zero, is the default.
 */
namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public enum FileTypeWidgetDisplayMode
    {
        None,
        RecentlyAccessedItems,
        WikiPages,
        RecentlyModifiedItems
    }
}

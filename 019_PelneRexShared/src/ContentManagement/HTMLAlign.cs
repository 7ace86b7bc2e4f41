/*
 * Alignment choices; None comes first, so it is the default value.
 */
namespace PelneRex.Shared.ContentManagement
{
    public enum HTMLAlign
    {
        None,
        Left,
        Right,
        Inherit
    }
}

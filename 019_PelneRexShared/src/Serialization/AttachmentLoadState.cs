/*
 * Load states of an attachment: none, not yet loaded, loaded or cleared.
 */
namespace PelneRex.Shared.Serialization
{
    public enum AttachmentLoadState
    {
        NoAttachment,
        AttachmentNotLoaded,
        AttachmentLoaded,
        AttachmentCleared
    }
}

/*
 * Numeric post type codes that PostTypeDataTemplateSelector casts to int and matches against
 * FacebookPost.Type.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

internal enum PostType
{
    EventCreated = 12,

    TaggedInPhoto = 65,

    NoteCreated = 66,

    LinkPosted = 80,

    VideoPosted = 128,

    PhotosPosted = 247,

    Question = 900
}

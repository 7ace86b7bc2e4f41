/*
 * Animations an element can be given through VisibilityAnimation's attached property.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

internal enum AnimationType
{
    None,
    Rotate
}

/*
 * Eleven social sharing targets, numbered by declaration order, so appending keeps existing
 * numbers.
 */
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public enum eSocialChannel
    {
        Facebook,
        LinkedIn,
        Yahoo,
        Google,
        Microsoft,
        MySpace,
        Delicious,
        Diggit,
        StumbleUpon,
        ShareThis,
        Twitter
    }
}

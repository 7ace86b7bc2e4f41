using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// The hashing of values sent to Facebook, as an extension on the value: hands on to
    /// FacebookHelper.ToSha256.
    /// </summary>
    internal static class FacebookStringExtensions
    {
        public static String ToSha256(this String content, bool normalize)
        {
            return FacebookHelper.ToSha256(content, normalize);
        }
    }
}

using System;

namespace PelneRex.Resonance.Interactions
{
    public static class GuidExtensions
    {
        /// <summary>
        /// True for Guid.Empty, the value an unset ID holds.
        /// </summary>
        public static bool IsEmpty(this Guid value)
        {
            return value == Guid.Empty;
        }
    }
}

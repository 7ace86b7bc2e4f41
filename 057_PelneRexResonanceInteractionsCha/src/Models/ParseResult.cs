/*
 * Generic parse outcome expressed as nested record cases.
 */
using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models
{
    public abstract record ParseResult<T>
    {
        public sealed record Ok(T Value) : ParseResult<T>;

        public sealed record Malformed(string Reason, Exception Cause) : ParseResult<T>;

        /// <summary>
        /// Unlike Malformed, parsing succeeded here, but the value then failed a check.
        /// </summary>
        public sealed record Invalid(T Value, string Reason) : ParseResult<T>;
    }
}

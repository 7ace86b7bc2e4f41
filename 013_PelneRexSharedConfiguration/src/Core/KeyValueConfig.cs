/*
 * A generic setting entry; Values holds several values and starts as an empty list rather than
 * null.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public record KeyValueConfig
    {
        public string? Key { get; set; }
        public string? Value { get; set; }
        public List<string> Values { get; set; } = new();
    }
}

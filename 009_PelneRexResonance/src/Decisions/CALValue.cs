using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The values one attribute of a cached attribute list holds for a lookup value.
    /// </summary>
    public class CALValue
    {
        public IAttribute Attribute { get; set; } = null!;

        public string Name { get; set; } = string.Empty;

        public List<string?> Values { get; set; } = new List<string?>();

        /// <summary>
        /// The first value; null when the lookup found no row.
        /// </summary>
        public string? FirstValue => Values.FirstOrDefault();
    }
}

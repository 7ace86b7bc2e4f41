using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// The answer to a request for an attribute's value list (GET api/AttributeValues/{attributeID}).
    /// Either the values are available at once (<see cref="AreValuesAvailable"/>, with <see cref="Values"/>
    /// and <see cref="IsFullList"/>), or a client job was queued to read them and <see cref="JobID"/> names it:
    /// the caller then polls the job and takes the values from its AttributeValueJobResults.
    /// </summary>
    public class RequestValueListResults
    {
        /// <summary>True when <see cref="Values"/> holds the value list; false when a job was queued instead.</summary>
        public bool AreValuesAvailable { get; set; }

        /// <summary>The attribute's values (empty when none are available yet).</summary>
        public List<ValueAttribute> Values { get; set; } = new List<ValueAttribute>();

        /// <summary>True when <see cref="Values"/> is the whole value list, false when it was cut short.</summary>
        public bool IsFullList { get; set; }

        /// <summary>The client job queued to read the values, when they were not available at once.</summary>
        public int? JobID { get; set; }
    }
}

/*
 * Pairs an ISerializor object with a name-keyed dictionary of extra parameters, null until
 * assigned.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using System.Collections.Generic;
    using PelneRex.Shared.Serialization;

    public class SerializorObjectParam
    {
        public ISerializor SerializorObject { get; set; }

        public Dictionary<string, object> Parameters { get; set; }
    }
}

/*
 * Bundles a ClientSession with a list of ISerializor objects into one argument object.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    public class BackgroundFileLoadArguments
    {
        public ClientSession Session { get; set; }
        public List<ISerializor> SerializorObjects { get; set; }
    }
}

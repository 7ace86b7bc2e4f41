/*
 * Pairs an ISerializor with a Guid; Deserializor hands lists of these onward.
 */
using System;

namespace PelneRex.Shared.Serialization
{
    public class DependentObject
    {
        public ISerializor DynamicObject { get; set; }

        public Guid OriginalID { get; set; }
    }
}

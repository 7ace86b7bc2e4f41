/*
 * Treats two JsonDerivedType entries as equal when both the derived type and the type
 * discriminator match. The hash is built from the same pair, so it agrees with Equals in
 * hash-based collections.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization.Metadata;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    public class JsonDerivedTypeComparer : IEqualityComparer<JsonDerivedType>
    {
        public bool Equals(JsonDerivedType x, JsonDerivedType y)
        {
            return x.DerivedType == y.DerivedType &&
                   object.Equals(x.TypeDiscriminator, y.TypeDiscriminator);
        }

        public int GetHashCode(JsonDerivedType obj)
        {
            return HashCode.Combine(obj.DerivedType, obj.TypeDiscriminator);
        }
    }
}

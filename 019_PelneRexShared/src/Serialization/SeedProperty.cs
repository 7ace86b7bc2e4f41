using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Shared.Serialization
{
    /// <summary>
    /// Represents object's property which holds the last assigned identity value.
    /// </summary>
    public class SeedProperty
    {
        public string PropertyName { get; set; }

        public Guid ObjectID { get; set; }

        public int? Seed { get; set; }
    }
}

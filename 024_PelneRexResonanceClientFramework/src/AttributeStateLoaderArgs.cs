/*
 * Bundles a list of GUIDs with an optional attribute value load ID.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    public class AttributeStateLoaderArgs
    {
        public List<Guid> Ids { get; set; }

        public Guid? AttributeValueLoadId { get; set; }
    }
}

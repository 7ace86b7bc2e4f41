/*
 * Holds a list of version control IDs stored as GUIDs.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    public class AttributeIDList
    {
        public List<Guid> VersionControlIDs { get; set; }
    }
}

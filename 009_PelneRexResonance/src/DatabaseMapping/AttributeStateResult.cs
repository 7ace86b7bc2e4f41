/*
 * Pairs a version control ID with its value-list load state.
 */
using PelneRex.Resonance.Attribute;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    public class AttributeStateResult
    {
        public Guid VersionControlID { get; set; }
        public eValueListLoadState StateResult { get; set; }
    }
}

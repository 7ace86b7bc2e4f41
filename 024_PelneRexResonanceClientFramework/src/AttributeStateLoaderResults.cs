/*
 * Pairs a value-list result with attribute state results; StateResults starts as an empty list
 * rather than null.
 */
using PelneRex.Resonance.DatabaseMapping;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    public class AttributeStateLoaderResults
    {
        public Attribute.RequestValueListResults ValueResults { get; set; }

        public List<AttributeStateResult> StateResults { get; set; } = new List<AttributeStateResult>();
    }
}

/*
 * Keys attachable objects by ID for UpdateCanvasFromDiagram. Both Add overloads use the object's
 * ID, so a duplicate ID throws, as Dictionary.Add does.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class ObjectCollection : Dictionary<Guid, object>
    {
        public void Add(IBlock block)
        {
            base.Add(block.ID, block);
        }

        public void Add(ISerializor serializorObject)
        {
            base.Add(serializorObject.ID, serializorObject);
        }
    }
}

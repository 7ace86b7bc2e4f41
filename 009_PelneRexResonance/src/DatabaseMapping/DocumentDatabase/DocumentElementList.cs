using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The fields of one document (or embedded document) to write, in order. Built with
    /// collection initializers ({ "name", value }) or Add(name, value); a value may be another
    /// DocumentElementList for an embedded document.
    /// </summary>
    [Serializable]
    public class DocumentElementList : List<DocumentUpdateElement>
    {
        public void Add(string name, object? value)
        {
            Add(new DocumentUpdateElement(name, value));
        }
    }
}

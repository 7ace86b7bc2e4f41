/*
 * Looks up a document definition by its Guid.
 */
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public interface IDocumentDefinitionLoader
    {
        IDocumentDefinition GetDefinition(Guid id);
    }
}

/*
 * Adds an export attribute to the given data reader options for selection.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Shared
{
    public interface IExportAttributeProcessor
    {
        void AddSelectAttribute(DataReaderOptions dss, IAttribute expAttr);
    }
}

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Where an exported attribute is found in the rows a reader returns: the column index, the
    /// attribute selected for it (shared by attributes on the same database column), the
    /// attribute the export asked for and, for the first attribute of a column, that column.
    /// </summary>
    public class CachedAttributeLookup
    {
        /// <summary>
        /// Zero-based index of the attribute's column in the rows read.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The attribute that is selected for the column.
        /// </summary>
        public IAttribute SamplerAttribute { get; set; }

        /// <summary>
        /// The attribute the export asked for.
        /// </summary>
        public IAttribute OriginalAttribute { get; set; }

        /// <summary>
        /// The database column read; null for further attributes on a column already looked up.
        /// </summary>
        public DatabaseColumn MappingColumn { get; set; }
    }
}

using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Export columns added to a list of them as the list's own call (a channel's attribute list).
    /// </summary>
    public static class ExportAttributeCollectionExtensions
    {
        /// <summary>
        /// Appends an export column for the attribute to the list and returns it, as
        /// <see cref="ExportTemplate.AddNewExportAttribute(OrderedCollection{ExportAttribute}, IAttribute, bool)"/>.
        /// </summary>
        public static ExportAttribute AddNewExportAttribute(this OrderedCollection<ExportAttribute> attributes, IAttribute attribute, bool allowDuplicates)
        {
            return ExportTemplate.AddNewExportAttribute(attributes, attribute, allowDuplicates);
        }
    }
}

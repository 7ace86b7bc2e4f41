using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Content format for an attribute value, covering both the system form and the display form.
    /// </summary>
    public interface IAttributeContentFormat : IContentFormat
    {
        /// <summary>
        /// Get the original system representation of the attribute.
        /// </summary>
        string GetSystemFormat(string templateDateFormat);

        /// <summary>
        /// Get the formatted-for-display string representation of the attribute stored in this object.
        /// </summary>
        string GetDisplayValue(AttributeConstant constant, string datetimeFormat);

        /// <summary>
        /// Get the formatted-for-display string representation of the attribute stored in this object, use the default bool values if <paramref name="useDefault"/> is true
        /// </summary>
        string GetDisplayValue(AttributeConstant constant, string datetimeFormat, bool useDefault);

        /// <summary>
        /// The value to insert if there is no value in the database.
        /// </summary>
        string DefaultValue { get; set; }
    }
}

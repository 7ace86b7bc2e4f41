using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A form element that is ordered within its form and can be serialized.
    /// </summary>
    public interface IWebFormElement : IOrderedObject, ISerializor
    {
        WebFormContent ParentContent { get; set; }
        string FieldName { get; set; }
        string ClassName { get; set; }

        /// <summary>
        /// Cached collection of scripting that has been discovered on page insert related to this element.  The collection is keyed with the element template ID and
        /// the value is the language specific script that is embeded into the element when generation HTML code
        /// </summary>
        Dictionary<Guid, string> ElementScripting { get; }
        /// <summary>
        /// Tells whether the element must have a field name.
        /// </summary>
        bool IsFieldNameRequired { get; }
        string ElementID { get; }

        /// <summary>
        /// Returns a string of the HTML required to render the form element
        /// </summary>
        string GetHTML();

        /// <summary>
        /// Exposes the element as an attribute parameter.
        /// </summary>
        AttributeParameter GetAttributeParameter();
    }
}

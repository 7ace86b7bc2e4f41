using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Read-only view of an email template's HTML and text parts.
    /// </summary>
    public interface IEmailTemplate
    {
        /// <summary>
        /// Determines the mode of email this template is outputting (e.g. HTML, text, or both).
        /// </summary>
        MultiPartMode ContentMode { get; }

        /// <summary>
        /// The HTML content of this template, if any.
        /// </summary>
        HTMLContent HTMLContent { get; }

        /// <summary>
        /// The text content of this template, if any.
        /// </summary>
        TextContent TextContent { get; }

        /// <summary>
        /// Determines if this template supports test sends that include both text and HTML
        /// or not.
        /// </summary>
        bool SupportsMultiModeTestSends { get; }
    }
}

/*
 * Immutable label and value pair for one approval detail row. It can render itself for HTML,
 * either as a link element or as the plain value, depending on the row key passed in.
 */
using System.Xml.Linq;

namespace PelneRex.Resonance.FileApproval
{
    internal readonly struct ApprovalContentDetails
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null label.
        /// </summary>
        public ApprovalContentDetails(string value)
            : this(null, value)
        {
        }

        public ApprovalContentDetails(string label, string value)
        {
            this.Label = label;
            this.DetailValue = value;
        }

        public string Label { get; }

        public string DetailValue { get; }

        /// <summary>
        /// The result is an XElement anchor only for the exact, case-sensitive key "Online approval
        /// link", and the raw DetailValue string for any other key. Callers must handle both types.
        /// A null Label adds no content, so the value becomes &lt;a href="..." /&gt; with no text.
        /// </summary>
        public object ReformatHtmlValue(string key)
        {
            switch (key)
            {
                case "Online approval link":
                    var newValue = new XElement("a", this.Label);
                    newValue.SetAttributeValue("href", this.DetailValue);
                    return newValue;

                default:
                    return this.DetailValue;
            }
        }
    }
}

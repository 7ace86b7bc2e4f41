using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Validation;
using System;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents a date picker
    /// </summary>
    public class WebFormElementDatePicker : WebFormEditableElementBase
    {
        /// <summary>
        /// Gets the type name of the element
        /// </summary>
        public override string TypeName { get { return "Date"; } }

        /// <summary>
        /// Gets the HTML that represents the web form element
        /// </summary>
        public override string GetHTML()
        {
            string required = string.Empty;
            if (this.IsRequired)
            {
                required = " required";
            }

            var className = "form-control";
            if (!string.IsNullOrWhiteSpace(ClassName))
            {
                className = ClassName;
            }

            return $"        <input type=\"date\" id=\"{WebUtility.HtmlEncode(ElementID)}\" class=\"{WebUtility.HtmlEncode(className)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(TitleText)}\"{required} />";
        }
        /// <summary>
        /// Gets a value indicating whether database lookup mapping is permitted.
        /// </summary>
        public override bool IsDatabaseLookupMappingPermitted { get { return false; } }

        /// <summary>
        /// determines whether the provided submission is valid
        /// </summary>
        /// <param name="submittedValue">value that was passed</param>
        /// <param name="modifiedValue">if certain criteria are met this value may be modified</param>
        public override bool IsValidSubmission(string submittedValue, out string modifiedValue)
        {
            // Whether or not the submitted value should be considered valid
            if (!base.IsValidSubmission(submittedValue, out modifiedValue))
            {
                return false;
            }
            // Empty is valid here because a required empty value was already rejected by the base
            // check. Parsing uses the current culture.
            return (string.IsNullOrEmpty(submittedValue)) || (DateTime.TryParse(submittedValue, out DateTime result_DateTime));
        }

        /// <summary>
        /// Gets the attribute parameter that represents the web form element
        /// </summary>
        public override AttributeParameter GetAttributeParameter()
        {
            return new AttributeParameter
            {
                Name = this.FieldName,
                ConstantDataType = Resonance.DatabaseObjects.ColumnDataType.DateTime,
                Value = DateTime.Now,
                PreviewValue = this.FieldName
            };
        }
    }
}

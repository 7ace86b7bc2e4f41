using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System.Text;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents a checkbox
    /// </summary>
    public class WebFormElementCheckBox : WebFormEditableElementBase
    {
        private bool _isCheckedByDefault;

        private bool _IsLabelLeftAligned;

        public WebFormElementCheckBox()
        {
            IsCheckedByDefault = false;
            IsLabelLeftAligned = false;
            // Checkboxes default to the input beside the label, unlike the base default of below.
            IsInputAlwaysBelowLabel = false; 
        }

        /// <summary>
        /// The value that indicates whether a checkbox is checked by default or not
        /// </summary>
        [SerializorProperty("iCD")]
        public bool IsCheckedByDefault
        {
            get
            {
                return _isCheckedByDefault;
            }
            set
            {
                if (_isCheckedByDefault == value)
                {
                    return;
                }
                _isCheckedByDefault = value;
                RaisePropertyChanged("IsCheckedByDefault");
            }
        }

        /// <summary>
        /// The value that indicates whether label is left or right aligned
        /// </summary>
        [SerializorProperty("iLLA")]
        public bool IsLabelLeftAligned
        {
            get
            {
                return _IsLabelLeftAligned;
            }
            set
            {
                if (_IsLabelLeftAligned == value)
                {
                    return;
                }
                _IsLabelLeftAligned = value;
                RaisePropertyChanged("IsLabelLeftAligned");
            }
        }

        /// <summary>
        /// Gets the name of the type
        /// </summary>
        public override string TypeName { get { return "CheckBox"; } }

        /// <summary>
        /// Gets the value that is true if the element does not require a name and label 
        /// </summary>
        public override bool IsSelfLabeling { get { return !_IsLabelLeftAligned; } }

        /// <summary>
        /// The boolean value that is true if any extra webform control setting is overriding 
        /// label and input position settings.
        /// </summary>
        public override bool IsControlOverriddingInputBelowLabel { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether database lookup mapping is permitted.
        /// </summary>
        public override bool IsDatabaseLookupMappingPermitted { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether a single line list
        /// </summary>
        public override bool IsSingleLineList
        {
            get
            {
                // A left-aligned label puts the label and box on one line.
                return _IsLabelLeftAligned;
            }
        }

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
            string isChecked = string.Empty;
            if (this._isCheckedByDefault) 
            {
                isChecked = " checked";
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("        <div class=\"form-check\">");
            // Only "True" is posted when ticked; an unticked box posts nothing, so a required
            // checkbox fails the base empty check.
            sb.AppendLine($"            <input type=\"checkbox\" class=\"form-check-input\" id=\"{WebUtility.HtmlEncode(ElementID)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(TitleText)}\" value=\"True\" {required}{isChecked}/>");
            // A left-aligned label is rendered elsewhere, so only the right-side label is written
            // here.
            if (!_IsLabelLeftAligned)
            {
                sb.AppendLine($"            <label class=\"form-check-label\" for=\"{ElementID}\">{ (this.IsRequired ? Name + " *" : Name) }</label>");
            }
            sb.AppendLine("        </div>");

            return sb.ToString();
        }

        /// <summary>
        /// Builds an attribute parameter
        /// </summary>
        public override AttributeParameter GetAttributeParameter()
        {
            var retVal = new AttributeParameter
            {
                Name = this.FieldName,
                ConstantDataType = Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = 5,
                PreviewValue = this.FieldName
            };
            if (this._isCheckedByDefault)
            {
                retVal.Value = "True";
            }
            else
            {
                retVal.Value = "False";
            }

            return retVal;
        }
    }
}

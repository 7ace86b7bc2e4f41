using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents an email
    /// </summary>
    public class WebFormElementEmail : WebFormEditableElementBase
    {
        private string _placeHolder;

        private double? _numberOfColumns;

        public WebFormElementEmail()
        {
            Name = "Email Address";
        }

        /// <summary>
        /// Gets the type name of the element
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Email";
            }
        }

        /// <summary>
        /// Gets or sets the place holder value
        /// </summary>
        [SerializorProperty("pH")]
        public string PlaceHolder
        {
            get
            {
                return _placeHolder;
            }
            set
            {
                if (_placeHolder == value)
                {
                    return;
                }
                _placeHolder = value;
                RaisePropertyChanged("PlaceHolder");
            }
        }

        /// <summary>
        /// Whether a number of number of columns value has been provided.
        /// Null indicates that we should use the default number of columns.
        /// </summary>
        [SerializorProperty("noCOl")]
        public double? NumberOfColumns
        {
            get
            {
                return _numberOfColumns;
            }
            set
            {
                if (_numberOfColumns == value)
                {
                    return;
                }
                _numberOfColumns = value;
                RaisePropertyChanged("NumberOfColumns");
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

            string sizeElement = string.Empty;
            if (_numberOfColumns.HasValue) 
            {
                // The double is formatted with the current culture, so 20.0 renders as "20".
                sizeElement = string.Format(" size=\"{0}\"", _numberOfColumns.Value);
            }

            string placeHolder = string.Empty;
            if (!string.IsNullOrEmpty(_placeHolder)) 
            {
                placeHolder = string.Format(" placeholder=\"{0}\"", WebUtility.HtmlEncode(_placeHolder));
            }

            var className = "form-control";
            if (!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = ClassName;
            }

            // The id uses the field name without the form prefix, unlike the other elements.
            return $"        <input type=\"email\" id=\"{WebUtility.HtmlEncode(this.FieldName)}\" class=\"{WebUtility.HtmlEncode(className)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(TitleText)}\"{sizeElement}{required}{placeHolder}/>";
        }

        /// <summary>
        /// determines whether the provided submission is valid
        /// </summary>
        /// <param name="submittedValue">value that was passed</param>
        /// <param name="modifiedValue">if certain criteria are met this value may be modified</param>
        public override bool IsValidSubmission(string submittedValue, out string modifiedValue)
        {
            if (!base.IsValidSubmission(submittedValue, out modifiedValue))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(submittedValue))
            {
                // The search starts at index 1, so a leading "@" is not accepted: "a@b" passes,
                // while "@b" and "a@" fail.
                int posAt = submittedValue.IndexOf('@', 1);
                if (posAt < 0 || posAt == submittedValue.Length - 1)
                {                    
                    return false;
                }
                // This is only an "@" position check; dots and domain form are not tested.
                return true;
            }
            return true;
        }
      
        /// <summary>
        /// Gets the attribute parameter that represents the web form element
        /// </summary>
        public override AttributeParameter GetAttributeParameter()
        {
            var retVal = new AttributeParameter{
                Name = this.FieldName,
                ConstantDataType = Resonance.DatabaseObjects.ColumnDataType.String,          
                FieldLength = 100,
                Value = string.Empty,
                PreviewValue = this.FieldName
            };

            return retVal;
        }
    }
}

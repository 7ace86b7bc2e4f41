using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents a Hidden element
    /// </summary>
    public class WebFormElementHidden : WebFormElementBase
    {
        private string _value;

        /// <summary>
        /// Gets the type name of the element
        /// </summary>
        public override string TypeName { get { return "Hidden"; } }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        [SerializorProperty("val")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged("Value");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets the HTML that represents the web form element
        /// </summary>
        public override string GetHTML()
        {
            string className = string.Empty;
            if (!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = string.Format(" class=\"{0}\"", WebUtility.HtmlEncode(ClassName));
            }
            // The title is the name and the attribute texts are HTML-encoded; a null value
            // renders as an empty attribute.
            return  $"<input type=\"hidden\" id=\"{WebUtility.HtmlEncode(ElementID)}\"{className} name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(Name)}\" value=\"{WebUtility.HtmlEncode(_value)}\" />";
        }

        /// <summary>
        /// Gets the attribute parameter that represents the web form element
        /// </summary>
        public override AttributeParameter GetAttributeParameter()
        {
            var retVal = new AttributeParameter
            {
                Name = this.FieldName,
                ConstantDataType = Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = 100,
                Value = _value,
                PreviewValue = this.FieldName
            };

            return retVal;
        }
    }
}

/*
 * Supplies the shared part of attribute content formats. Each subclass turns an AttributeConstant
 * into display text and reports its format string. This base adds an optional serialized
 * DefaultValue that can replace the subclass output.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System.ComponentModel;


namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public abstract class AttributeFormatBase : SerializorBase, IAttributeContentFormat
    {
        private string _defaultValue;

        public abstract string GetSystemFormat(string templateDateFormat);

        public abstract string GetDisplayValue(AttributeConstant constant, string datetimeFormat);

        /// <summary>
        /// Returns DefaultValue only when useDefault is true and DefaultValue is non-empty.
        /// Otherwise it calls the subclass overload, so a null or empty default never hides the
        /// real value.
        /// </summary>
        public string GetDisplayValue(AttributeConstant constant, string datetimeFormat, bool useDefault)
        {
            if (useDefault && !string.IsNullOrEmpty(DefaultValue))
            {
                return DefaultValue;
            }

            return GetDisplayValue(constant, datetimeFormat);
        }

        [SerializorProperty("dfVl")]
        public string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                if (this._defaultValue == value)
                    return;

                this._defaultValue = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
    }
}

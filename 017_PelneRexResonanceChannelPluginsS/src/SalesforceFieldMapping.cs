/*
 * Holds one Salesforce field's mapping: its name, category, type, length and flags, plus the
 * attribute it is bound to. Each tagged property is persisted under a short SerializorProperty
 * key, and its setter returns early on an equal value, so PropertyChanged fires only on a real
 * change. The full constructor fills the descriptive properties through those setters and then
 * derives DataType from the field type string. The Attribute setter also keeps HasAttribute in
 * step, and clearing the attribute also clears the lookup-key flag.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceFieldMapping : PersistanceObjectBase
    {
        private string _categoryName;
        private IAttribute _attribute;
        private string _displayName;
        private string _fieldName;
        private string _defaultValue;
        private bool _isMandatory;
        private string _fieldDescription;
        private ColumnDataType _dataType;
        private bool _isCustom;
        private string _fieldType;
        private int _fieldLength;
        private bool _isLookupKey;

        /// <summary>
        /// Leaves every property at its default until it is assigned, DataType included.
        /// </summary>
        public SalesforceFieldMapping()
        {
        }

        /// <summary>
        /// DefaultValue, Attribute and IsLookupKey are not set here and keep their defaults.
        /// fieldType must not be null, because DataType is derived from it by calling ToLower on
        /// it.
        /// </summary>
        public SalesforceFieldMapping(string categoryName, string displayName, string fieldName, bool isMandatory, string fieldDescription, string fieldType, int fieldLength, bool isCustom)
        {
            CategoryName = categoryName;
            DisplayName = displayName;
            FieldName = fieldName;
            IsMandatory = isMandatory;
            FieldDescription = fieldDescription;
            FieldType = fieldType;
            IsCustom = isCustom;
            FieldLength = fieldLength;
            // Runs after FieldType is assigned and reads the same parameter, so FieldType and
            // DataType start out in step; a later change to FieldType does not update DataType.
            DataType = ConvertToNORTALIADataType(fieldType);
        }

        #region private methods
        /// <summary>
        /// Lowercases the Salesforce type name and maps it to a ColumnDataType, and any name not
        /// listed falls through to String. For example, "Currency" becomes "currency" and maps to
        /// Money, while "Picklist" matches no case and becomes String.
        /// </summary>
        private ColumnDataType ConvertToNORTALIADataType(string fieldType)
        {
            switch (fieldType.ToLower())
            {
                case "boolean": return ColumnDataType.Bool;
                case "int": return ColumnDataType.Integer;
                case "percent": return ColumnDataType.Decimal;
                case "date": return ColumnDataType.Date;
                case "datetime": return ColumnDataType.DateTime;
                case "time": return ColumnDataType.Time;
                case "ID":
                case "double": return ColumnDataType.Double;
                case "currency": return ColumnDataType.Money;
                default:
                    return ColumnDataType.String;
            }
        }
        #endregion


        [SerializorProperty("cN", IsDynamic = true)]
        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                if (_categoryName == value)
                    return;
                _categoryName = value;
                RaisePropertyChanged("CategoryName");
            }
        }

        [SerializorProperty("attr", IsDynamic = true)]
        public IAttribute Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                // IAttribute is an interface, so == compares references here, and assigning a
                // different but equivalent instance still counts as a change.
                if (_attribute == value)
                    return;
                _attribute = value;

                // Removing the attribute also clears IsLookupKey, so the lookup-key flag does not
                // outlive the attribute. HasAttribute is updated in both branches before its
                // change notification is raised.
                if (value == null)
                {
                    HasAttribute = false;
                    IsLookupKey = false;
                    this.RaisePropertyChanged(nameof(IsLookupKey));
                }
                else
                {
                    HasAttribute = true;
                }
                this.RaisePropertyChanged(nameof(HasAttribute));
                this.RaisePropertyChanged(nameof(Attribute));
            }
        }

        /// <summary>
        /// Unlike the mapped properties, this one has no SerializorProperty tag, and setting it
        /// raises no notification itself; the Attribute setter assigns it and raises the change for
        /// it.
        /// </summary>
        public bool HasAttribute { get; set; } = false;

        [SerializorProperty("dN")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (_displayName == value)
                    return;
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        [SerializorProperty("fNA")]
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                if (_fieldName == value)
                    return;
                _fieldName = value;
                RaisePropertyChanged("FieldName");
            }
        }

        [SerializorProperty("dVE")]
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                if (_defaultValue == value)
                    return;
                _defaultValue = value;
                RaisePropertyChanged("DefaultValue");
            }
        }

        [SerializorProperty("fN")]
        public bool IsMandatory
        {
            get
            {
                return _isMandatory;
            }
            set
            {
                if (_isMandatory == value)
                    return;
                _isMandatory = value;
                RaisePropertyChanged("IsMandatory");
            }
        }

        [SerializorProperty("fD")]
        public string FieldDescription
        {
            get
            {
                return _fieldDescription;
            }
            set
            {
                if (_fieldDescription == value)
                    return;
                _fieldDescription = value;
                RaisePropertyChanged("FieldDescription");
            }
        }

        /// <summary>
        /// The full constructor fills this from the field type; an explicit set afterwards replaces
        /// that derived value.
        /// </summary>
        [SerializorProperty("fDT")]
        public ColumnDataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                if (_dataType == value)
                    return;
                _dataType = value;
                RaisePropertyChanged("DataType");
            }
        }

        [SerializorProperty("iC")]
        public bool IsCustom
        {
            get
            {
                return _isCustom;
            }
            set
            {
                if (_isCustom == value)
                    return;
                _isCustom = value;
                RaisePropertyChanged("IsCustom");
            }
        }

        [SerializorProperty("fT", IsDynamic = true)]
        public string FieldType
        {
            get
            {
                return _fieldType;
            }
            set
            {
                if (_fieldType == value)
                    return;
                _fieldType = value;
                RaisePropertyChanged("FieldType");
            }
        }

        [SerializorProperty("fL", IsDynamic = true)]
        public int FieldLength
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                if (_fieldLength == value)
                    return;
                _fieldLength = value;
                RaisePropertyChanged("FieldLength");
            }
        }

        /// <summary>
        /// Setting this does not check Attribute; only the Attribute setter resets it, and only
        /// when the attribute is cleared.
        /// </summary>
        [SerializorProperty("iLk")]
        public bool IsLookupKey
        {
            get { return _isLookupKey; }
            set
            {
                if (_isLookupKey == value)
                    return;
                _isLookupKey = value;
                RaisePropertyChanged("IsLookupKey");
            }
        }
    }
}

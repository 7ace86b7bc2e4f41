/*
 * Pairs one remote contact field with a local attribute. It keeps the field's id, name, type,
 * import syntax, internal name and nullability next to the attribute's reformatted name and column
 * data type. The attribute path of Create chains into the field-copying constructor and then
 * assigns CurrentAttribute, which recomputes the attribute details. IsIdentifierField decides
 * whether the field identifies a contact, and CreateNewFieldMerge builds a FieldMerge pointing at
 * the contact field. Tagged properties notify only on an actual change.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping
{
    public class FieldMap : SerializorBase
    {
        /// <summary>
        /// Null only after the parameterless constructor, in which case IsIdentifierField falls
        /// back to checking the current DataFieldType.
        /// </summary>
        private readonly bool? _isIdentifierField;
        private string _dataFieldId;
        private string _dataFieldName;
        private string _dataFieldType;
        private string _dataFieldImportSyntax;

        private IAttribute _currentAttribute;

        private bool _isRequired;
        private string _dataFieldInternalName;

        public FieldMap()
        {
        }

        /// <summary>
        /// Needs a non-null attribute, because attribute.DataType is read in the chain. The later
        /// CurrentAttribute assignment stores the attribute and recomputes the same name and type.
        /// </summary>
        private FieldMap(ContactField contactField, IAttribute attribute, bool isIdentifierField)
            : this(contactField, EloquaHelper.ReformatAttributeName(attribute), attribute.DataType, isIdentifierField)
        {
            CurrentAttribute = attribute;
        }

        private FieldMap(ContactField contactField, string attributeName, ColumnDataType? dataType, bool? isIdentifierField = null)
        {
            DataFieldId = contactField.Id;
            DataFieldName = contactField.Name;
            DataFieldType = contactField.DataType;
            DataFieldImportSyntax = contactField.Syntax;
            DataFieldInternalName = contactField.FieldName;
            IsRequired = contactField.NotNullable;

            // Set Attribute details
            AttributeName = attributeName;
            AttributeColumnDataType = dataType;
            // ?? binds looser than &&, so with no flag the field is an identifier only when its
            // type is "emailAddress" and it is not nullable. A nullable email field gives false,
            // as does any other type.
            _isIdentifierField = isIdentifierField ?? contactField.DataType == "emailAddress" && contactField.NotNullable;
        }

        public static FieldMap Create(ContactField contactField)
        {
            // Both nulls select the name-and-type constructor, since null is not a bool. The email
            // rule then decides identifier status, and AttributeName stays null.
            return new FieldMap(contactField, null, null);
        }

        public static FieldMap Create(ContactField contactField, IAttribute attribute, bool isIdentifierField = false)
        {
            return new FieldMap(contactField, attribute, isIdentifierField);
        }

        public bool IsIdentifierField()
        {
            // Unlike the constructor rule, nullability is not checked here. For example, a map
            // from the parameterless constructor whose DataFieldType is later set to
            // "emailAddress" reports true even when IsRequired is false.
            return _isIdentifierField ?? DataFieldType == "emailAddress";
        }

        public FieldMerge CreateNewFieldMerge()
        {
            // Links only the attribute name and the contact field id; unlike the custom object
            // merge, it sets no object id, sort or merge type.
            return new FieldMerge
            {
                Name = AttributeName,
                ContactFieldId = DataFieldId,
                Description = "Pelnerex-generated field merge"
            };
        }

        /// <summary>
        /// Null is ignored, so clearing CurrentAttribute keeps the earlier attribute name and type.
        /// </summary>
        private void SetAttributeDetails(IAttribute attribute)
        {
            if (attribute == null)
            {
                return;
            }

            AttributeName = EloquaHelper.ReformatAttributeName(attribute);
            AttributeColumnDataType = attribute.DataType;
        }

        #region Property

        [SerializorProperty("eFi")]
        public string DataFieldId
        {
            get
            {
                return _dataFieldId;
            }
            set
            {
                if (_dataFieldId == value)
                {
                    return;
                }

                _dataFieldId = value;
                RaisePropertyChanged("DataFieldId");
            }
        }

        [SerializorProperty("eFn")]
        public string DataFieldName
        {
            get
            {
                return _dataFieldName;
            }
            set
            {
                if (_dataFieldName == value)
                {
                    return;
                }

                _dataFieldName = value;
                RaisePropertyChanged("DataFieldName");
            }
        }

        [SerializorProperty("eFt")]
        public string DataFieldType
        {
            get
            {
                return _dataFieldType;
            }
            set
            {
                if (_dataFieldType == value)
                {
                    return;
                }

                _dataFieldType = value;
                RaisePropertyChanged("DataFieldType");
            }
        }

        [SerializorProperty("eIs")]
        public string DataFieldImportSyntax
        {
            get
            {
                return _dataFieldImportSyntax;
            }
            set
            {
                if (_dataFieldImportSyntax == value)
                {
                    return;
                }

                _dataFieldImportSyntax = value;
                RaisePropertyChanged("DataFieldImportSyntax");
            }
        }

        [SerializorProperty("eCa")]
        public IAttribute CurrentAttribute
        {
            get
            {
                return _currentAttribute;
            }
            set
            {
                // This is a reference comparison on the interface, so a different instance for the
                // same attribute still recomputes and notifies.
                if (_currentAttribute == value)
                {
                    return;
                }

                _currentAttribute = value;

                // Update attribute properties
                SetAttributeDetails(_currentAttribute);
                RaisePropertyChanged("CurrentAttribute");
            }
        }

        [SerializorProperty("eRq")]
        public bool IsRequired
        {
            get
            {
                return _isRequired;
            }
            set
            {
                if (_isRequired == value)
                {
                    return;
                }

                _isRequired = value;
                RaisePropertyChanged("IsRequired");
            }
        }

        [SerializorProperty("eIn")]
        public string DataFieldInternalName
        {
            get
            {
                return _dataFieldInternalName;
            }
            set
            {
                if (_dataFieldInternalName == value)
                {
                    return;
                }

                _dataFieldInternalName = value;
                RaisePropertyChanged("DataFieldInternalName");
            }
        }

        #endregion Property

        #region Attribute data

        /// <summary>
        /// Carries no serialization tag and is set only by the constructors or through
        /// CurrentAttribute.
        /// </summary>
        public string AttributeName { get; private set; }
        public ColumnDataType? AttributeColumnDataType { get; private set; }

        #endregion Attribute data

        #region Sync Info

        public FieldMerge CurrentFieldMerge { get; internal set; }

        /// <summary>
        /// Settable only inside this assembly; nothing in this class assigns it.
        /// </summary>
        public FieldMappingManager CurrentFieldMappingManager { get; internal set; }

        #endregion Sync Info
    }
}

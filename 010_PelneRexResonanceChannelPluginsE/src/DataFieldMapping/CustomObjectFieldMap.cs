/*
 * Pairs one field of a remote custom object with a local attribute. It keeps the field's id, name,
 * type, import syntax, internal name and nullability next to the attribute's reformatted name and
 * column data type. The static Create methods build instances through two private constructors:
 * the attribute one chains into the field-copying one and then assigns CurrentAttribute, which
 * recomputes the attribute name and type. CreateNewFieldMerge turns the pairing into a FieldMerge
 * that points at this custom object and field. Each tagged property raises a change notification
 * only when its value actually changes.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping
{
    public class CustomObjectFieldMap : SerializorBase
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so IsIdentifierField then reports
        /// false; it is fixed once a constructor sets it and carries no serialization tag.
        /// </summary>
        private readonly bool? _isIdentifierField;
        private string _dataFieldId;
        private string _dataFieldName;
        private string _dataFieldType;
        private string _dataFieldImportSyntax;

        private IAttribute _currentAttribute;

        private bool _isRequired;
        private string _dataFieldInternalName;

        private string _customObjectId;

        public CustomObjectFieldMap()
        {
        }

        /// <summary>
        /// The attribute must be non-null, because attribute.DataType is read while chaining. The
        /// chained constructor has already stored the name and type. Because _currentAttribute
        /// starts null, assigning CurrentAttribute afterwards runs the setter, which stores the
        /// attribute and recomputes the same name and type.
        /// </summary>
        private CustomObjectFieldMap(string customObjectId, CustomObjectField customObjectField, IAttribute attribute, bool isIdentifierField)
            : this(
                customObjectId,
                    customObjectField,
                    EloquaHelper.ReformatAttributeName(attribute),
                    attribute.DataType,
                    isIdentifierField)
        {
            CurrentAttribute = attribute;
        }

        private CustomObjectFieldMap(string customObjectId, CustomObjectField customObjectField, string attributeName, ColumnDataType? dataType, bool? isIdentifierField = null)
        {
            DataFieldId = customObjectField.Id;
            DataFieldName = customObjectField.Name;
            DataFieldType = customObjectField.DataType;
            DataFieldImportSyntax = customObjectField.Syntax;
            DataFieldInternalName = customObjectField.FieldName;
            IsRequired = customObjectField.NotNullable;

            // Set Attribute details
            AttributeName = attributeName;
            AttributeColumnDataType = dataType;
            CustomObjectId = customObjectId;
            // With no flag passed, the field is an identifier only if the attribute name is
            // exactly "RPContactID" (ordinal, case-sensitive). A null name, as from the field-only
            // Create, gives false.
            _isIdentifierField = isIdentifierField ?? string.Equals(attributeName, "RPContactID");
        }

        public static CustomObjectFieldMap Create(string customObjectId, CustomObjectField customObjectField)
        {
            // The two nulls can only bind to the name-and-type constructor, since null cannot
            // convert to bool. The result has no attribute, a null AttributeName and a false
            // identifier flag.
            return new CustomObjectFieldMap(customObjectId, customObjectField, null, null);
        }

        /// <summary>
        /// The explicit flag (false by default) is used as given, so the RPContactID name check
        /// never applies on this path.
        /// </summary>
        public static CustomObjectFieldMap Create(string customObjectId, CustomObjectField customObjectField, IAttribute attribute, bool isIdentifierField = false)
        {
            return new CustomObjectFieldMap(customObjectId, customObjectField, attribute, isIdentifierField);
        }

        public bool IsIdentifierField()
        {
            return _isIdentifierField.GetValueOrDefault(false);
        }

        public FieldMerge CreateNewFieldMerge()
        {
            // The reformatted attribute name becomes the merge name, tied to this custom object
            // and field id, with records chosen by lastModified sort. AttributeName is null when
            // the map was created without an attribute.
            return new FieldMerge
            {
                Name = AttributeName,
                CustomObjectId = CustomObjectId,
                CustomObjectFieldId = DataFieldId,
                CustomObjectSort = "lastModified",
                MergeType = "customObjectField",
                Description = "Pelnerex-generated custom object field merge"
            };
        }

        /// <summary>
        /// Null is ignored, so clearing CurrentAttribute leaves the previous AttributeName and
        /// AttributeColumnDataType in place.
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

        [SerializorProperty("eCFi")]
        public string DataFieldId
        {
            get
            {
                return _dataFieldId;
            }
            set
            {
                // String == compares text, so assigning an equal string raises no notification.
                if (_dataFieldId == value)
                {
                    return;
                }

                _dataFieldId = value;
                RaisePropertyChanged("DataFieldId");
            }
        }

        [SerializorProperty("eCFn")]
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

        [SerializorProperty("eCFt")]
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

        [SerializorProperty("eCIs")]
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

        [SerializorProperty("eCCa")]
        public IAttribute CurrentAttribute
        {
            get
            {
                return _currentAttribute;
            }
            set
            {
                // This is a reference comparison on an interface type, so a different instance
                // describing the same attribute still triggers a recompute and a notification.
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

        [SerializorProperty("eCRq")]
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

        [SerializorProperty("eCIn")]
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

        [SerializorProperty("eCOi")]
        public string CustomObjectId
        {
            get { return _customObjectId; }
            set
            {
                if (_customObjectId == value)
                    return;

                _customObjectId = value;
                RaisePropertyChanged("CustomObjectId");
            }
        }

        #endregion Property

        #region Attribute data

        /// <summary>
        /// Carries no serialization tag and is set only by the constructors or through
        /// CurrentAttribute, so it derives from the attribute rather than being stored with the
        /// field details.
        /// </summary>
        public string AttributeName { get; private set; }
        public ColumnDataType? AttributeColumnDataType { get; private set; }

        #endregion Attribute data

        #region Sync Info

        public FieldMerge CurrentFieldMerge { get; internal set; }

        public FieldMappingManager CurrentFieldMappingManager { get; internal set; }

        #endregion Sync Info
    }
}

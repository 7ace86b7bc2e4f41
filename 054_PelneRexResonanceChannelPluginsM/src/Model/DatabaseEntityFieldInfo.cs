/*
 * Describes one serializable database field: its property id, column name, ordinal, bound
 * attribute, name, required flag and internal data field name. Setters skip unchanged values and
 * raise change notifications, and changing CurrentAttribute also calls ValidationStateChanged. In
 * AfterObjectDeserialization a blank name takes ColumnName. ValidationIssues extends the base list
 * with one issue when the bound attribute is neither a database column nor an AttributeParameter.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class DatabaseEntityFieldInfo : SerializorBase
    {
        private long _propertyId;
        private string _columnName;
        private int _ordinal;
        private IAttribute _currentAttribute;
        private string _name;
        private bool _isRequired;
        private string _internalDataFieldName;

        [SerializorProperty("dfPi")]
        public long PropertyId
        {
            get
            {
                return _propertyId;
            }
            set
            {
                if (_propertyId == value)
                    return;

                _propertyId = value;
                RaisePropertyChanged(nameof(PropertyId));
            }
        }

        [SerializorProperty("dfCn")]
        public string ColumnName
        {
            get
            {
                return _columnName;
            }
            set
            {
                if (_columnName == value)
                    return;

                _columnName = value;
                RaisePropertyChanged(nameof(ColumnName));
            }
        }

        [SerializorProperty("dfOd")]
        public int Ordinal
        {
            get
            {
                return _ordinal;
            }
            set
            {
                if (_ordinal == value)
                    return;

                _ordinal = value;
                RaisePropertyChanged(nameof(Ordinal));
            }
        }

        [SerializorProperty("dfCA")]
        public IAttribute CurrentAttribute
        {
            get
            {
                return _currentAttribute;
            }
            set
            {
                // IAttribute is an interface type, so == here is reference equality. A distinct
                // instance describing the same attribute still counts as a change.
                if (_currentAttribute == value)
                    return;

                _currentAttribute = value;
                RaisePropertyChanged(nameof(CurrentAttribute));
                // This follows the property notification because ValidationIssues below reads
                // CurrentAttribute, so its result can change with each new attribute.
                ValidationStateChanged();
            }
        }
        [SerializorProperty("sfNa")]
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        [SerializorProperty("r")]
        public bool IsRequired
        {
            get
            {
                return _isRequired;
            }
            set
            {
                if (_isRequired == value)
                    return;

                _isRequired = value;
                RaisePropertyChanged(nameof(IsRequired));
            }
        }
        [SerializorProperty("iDf")]
        public string InternalDataFieldName
        {
            get
            {
                return _internalDataFieldName;
            }
            set
            {
                if (_internalDataFieldName == value)
                    return;

                _internalDataFieldName = value;
                RaisePropertyChanged(nameof(InternalDataFieldName));
            }
        }

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // For example, _name null with ColumnName "EMAIL_ADDR" gives Name "EMAIL_ADDR". The
            // field is set directly, so no Name notification fires.
            if (string.IsNullOrWhiteSpace(_name))
            {
                _name = ColumnName;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The getter starts from the base class issue list and appends to it.
                var results = base.ValidationIssues;

                // With a null CurrentAttribute the null-conditional yields null, and null == false
                // is false, so no issue is added. Only an attribute whose IsDatabaseColumn is
                // false goes further.
                if (CurrentAttribute?.IsDatabaseColumn == false)
                {
                    // An AttributeParameter passes even though it is not a database column, so
                    // only other non-column attributes produce the issue.
                    if (!(CurrentAttribute is AttributeParameter))
                    {
                        results.Add(PelneRex.Plugins.Validation.PluginValidationIssue.PleaseProvideValidDatabaseColumnAttribute());
                    }
                }

                return results;
            }
        }
    }
}

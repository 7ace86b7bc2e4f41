/*
 * Turns a database attribute into a parameter object for a SQL definition. The parameter is either
 * a free value or one constrained by a managed list. The serialisable settings (list usage, list,
 * default value, system variable) are held in fields. GetParameter copies them, together with the
 * attribute's name, ID, type and column, into a single cached IParameter. That object is reused
 * and updated in place on each call, and is replaced only when the kind of item it needs to be
 * changes. ValidationIssues extends the base checks with the list and system-variable rules these
 * settings imply.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Metadata
{
    public class SQLDefinitionAttributeParameter : SQLDefinitionAttributeBase
    {
        #region Fields

        /// <summary>
        /// Only a request: GetParameter builds a list-backed item only when a list is also set and
        /// the attribute is a string.
        /// </summary>
        private Boolean _isUsingList;

        private IManagedList _list;

        private Object _defaultValue;

        private String _systemVariableValue;

        private Boolean _useSystemVariable;

        /// <summary>
        /// Reused across GetParameter calls, so callers that kept an earlier result see later
        /// updates to that same object.
        /// </summary>
        private IParameter _cachedParameter;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Chains to the attribute constructor with null; GetParameter then returns null until an
        /// attribute is present.
        /// </summary>
        public SQLDefinitionAttributeParameter()
            : this(null)
        {
        }

        public SQLDefinitionAttributeParameter(IAttribute attribute)
            : base(attribute)
        {
            _isUsingList = false;
        }

        #endregion Constructors

        #region Accessors

        public override SQLAttributeType AttributeType
        {
            get
            {
                return SQLAttributeType.Basic;
            }
        }

        /// <summary>
        /// True only for a non-null attribute whose data type is String, the same type test
        /// GetParameter applies before building a list item.
        /// </summary>
        public Boolean IsListSupported
        {
            get
            {
                var attribute = _attribute;
                if (attribute == null)
                {
                    return false;
                }
                if (attribute.DataType != ColumnDataType.String)
                {
                    return false;
                }
                return true;
            }
        }

        [SerializorProperty("iUL")]
        public Boolean IsUsingList
        {
            get
            {
                return _isUsingList;
            }
            set
            {
                // Returning early on an equal value means PropertyChanged fires only for real
                // changes.
                if (_isUsingList == value) { return; }
                _isUsingList = value;
                this.RaisePropertyChanged("IsUsingList");
            }
        }

        [SerializorProperty("lst", IsUpdatableFromSession = true)]
        public IManagedList List
        {
            get
            {
                return _list;
            }
            set
            {
                if (_list == value) { return; }
                _list = value;
                this.RaisePropertyChanged("List");
            }
        }

        [SerializorProperty("dVl")]
        public Object DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                // The operands are Object, so == compares references: setting an equal but
                // separately boxed value, such as another boxed 5, still counts as a change and
                // raises the event.
                if (_defaultValue == value) { return; }
                _defaultValue = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }

        [SerializorProperty("sVV")]
        public String SystemVariableValue
        {
            get
            {
                return _systemVariableValue;
            }
            set
            {
                if (_systemVariableValue == value) { return; }
                _systemVariableValue = value;
                this.RaisePropertyChanged("SystemVariableValue");
            }
        }

        [SerializorProperty("uSV")]
        public Boolean UseSystemVariable
        {
            get
            {
                return _useSystemVariable;
            }
            set
            {
                if (_useSystemVariable == value) { return; }
                _useSystemVariable = value;
                this.RaisePropertyChanged("UseSystemVariable");
            }
        }

        #endregion Accessors

        #region Methods

        public override PelneRex.Resonance.Parameter.IParameter GetParameter()
        {
            try
            {
                if (this._attribute == null)
                {
                    return null;
                }

                // All three conditions must hold. For example, IsUsingList true with no list falls
                // through to the basic item, and ValidationIssues reports the missing list.
                if (this._isUsingList && this._list != null && this._attribute.DataType == ColumnDataType.String)
                {
                    // Swaps in a new instance only when the cached one is missing or is the basic
                    // kind; otherwise the existing object is updated.
                    if (_cachedParameter == null || !(_cachedParameter is MetaItemManagedList))
                    {
                        this._cachedParameter = new MetaItemManagedList();
                    }
                    // The list item takes its default as text: null becomes the empty string, a
                    // string is kept, and anything else uses ToString, so 42 becomes "42".
                    String dflt = String.Empty;
                    if (_defaultValue is String)
                    {
                        dflt = _defaultValue as String;
                    }
                    else if (_defaultValue != null)
                    {
                        dflt = _defaultValue.ToString();
                    }
                    this._cachedParameter.DefaultValue = dflt;
                    (this._cachedParameter as MetaItemManagedList).List = this._list;
                }
                else
                {
                    // The non-list branch keeps the raw default object and marks the item as not
                    // constrained by a list.
                    if (_cachedParameter == null || !(_cachedParameter is MetaItemBasic))
                    {
                        this._cachedParameter = new MetaItemBasic() { IsConstrainedByList = false };
                    }
                    this._cachedParameter.DefaultValue = _defaultValue;
                }
                // These properties are refreshed on every call for both item kinds, so renaming
                // the definition or changing the attribute shows up on the next GetParameter.
                this._cachedParameter.ID = base.AttributeStaticID;
                this._cachedParameter.Name = this.Name;
                this._cachedParameter.Description = this.Description;
                this._cachedParameter.DataType = _attribute.DataType;
                (this._cachedParameter as IMetaItem).DBFieldName = _attribute.DatabaseColumnName;
                this._cachedParameter.UseSystemVariable = this.UseSystemVariable;
                this._cachedParameter.SystemVariableValue = this._systemVariableValue;
                return this._cachedParameter;
            }
            catch (Exception e)
            {
                // Logs the exception and rethrows it with its original stack, so callers still see
                // the failure.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        #endregion Methods

        #region Extended Validation

        public override List<String> ValidationIssues
        {
            get
            {
                String basicName;
                basicName = this.Name;
                // Null or whitespace names are replaced by a fixed label so the messages below
                // still identify the attribute.
                if (String.IsNullOrWhiteSpace(basicName))
                {
                    basicName = "Unnamed placeholder attribute";
                }

                var baseResult = base.ValidationIssues;

                // Wanting a list without choosing one is an error even though GetParameter would
                // quietly fall back to a basic item.
                if (this._isUsingList && this._list == null)
                {
                    baseResult.Add("[" + basicName + "] Please select a value list");
                }

                // Checked with IsNullOrEmpty, so a whitespace-only system variable value passes
                // here.
                if (this.UseSystemVariable && String.IsNullOrEmpty(this.SystemVariableValue))
                {
                    baseResult.Add(ValidationIssue.ASystemVariableMustBeSuppliedIfUseSystemVariableIsCheckedForParameter(base.Attribute.DatabaseColumnName));
                }

                return baseResult;
            }
        }

        #endregion Extended Validation
    }
}

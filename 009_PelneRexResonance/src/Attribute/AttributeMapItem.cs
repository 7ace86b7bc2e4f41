/*
 * Models an attribute that reads one key's value out of a map column, or out of a string column
 * where the provider has no map columns. The key and value types come from the column's nested
 * data types keyed "key" and "value". When there is no "value" entry, the user-chosen type is used
 * instead, and DataType, Length and IsUserDefinedDatatypeEnabled all follow that choice. The query
 * generator produces the SQL expression. Provider helpers decide, per database type, which
 * features the attribute supports and which column type validation requires.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// Maps a column key to an attribute.
    /// </summary>
    public class AttributeMapItem : AttributeBase
    {
        /// <summary>
        /// Length reported for String values, 50 unless set otherwise.
        /// </summary>
        private int _stringValueLength = 50;
        private DatabaseColumn _column;
        /// <summary>
        /// Value type used only when the column supplies no "value" nested type.
        /// </summary>
        private ColumnDataType _userDefinedDatatype = ColumnDataType.String;
        /// <summary>
        /// Key looked up in the map. Validation requires it and limits string keys to 100
        /// characters.
        /// </summary>
        private object _keyValue;

        /// <summary>
        /// The column to map.
        /// </summary>
        [SerializorProperty("c", IsUpdatableFromSession = true)]
        public DatabaseColumn Column
        {
            get { return this._column; }
            set
            {
                if (this._column == value) return;

                this._column = value;
                base.ForcePropertyChange("Column");
                // The column decides whether the user-defined type applies, so changing the column
                // also raises that dependent property.
                base.RaisePropertyChanged(this, "IsUserDefinedDatatypeEnabled", false);
            }
        }

        /// <summary>
        /// Defaults to String when there is no column, no nested types, or no entry keyed "key".
        /// </summary>
        public ColumnDataType KeyDataType
        {
            get
            {
                if (this._column == null)
                    return ColumnDataType.String;

                if (_column.NestedDataTypes == null)
                    return ColumnDataType.String;

                var dt = _column.NestedDataTypes.FirstOrDefault(d => d.Key == "key");
                if (dt == null)
                    return ColumnDataType.String;

                return dt.DataType;
            }
        }

        /// <summary>
        /// Returns the column's own "value" nested type when there is one. Otherwise it builds a
        /// fresh NestedDataType holding the user-defined type on every read.
        /// </summary>
        public NestedDataType ValueDataType
        {
            get
            {
                if (this._column == null)
                    return new NestedDataType { DataType = this._userDefinedDatatype };

                if (_column.NestedDataTypes == null)
                    return new NestedDataType { DataType = this._userDefinedDatatype };

                var dt = _column.NestedDataTypes.FirstOrDefault(d => d.Key == "value");
                if (dt == null)
                    return new NestedDataType { DataType = this._userDefinedDatatype };

                return dt;
            }
        }

        /// <summary>
        /// The value data type to use, since we can not rely on the table provider to tell us, necessarily.
        /// </summary>
        [SerializorProperty("usDT")]
        public ColumnDataType UserDefinedDatatype
        {
            get { return this._userDefinedDatatype; }
            set
            {
                if (this._userDefinedDatatype == value) return;
                this._userDefinedDatatype = value;
                RaisePropertyChanged("UserDefinedDatatype");
            }
        }

        /// <summary>
        /// The value data type.
        /// </summary>
        public override ColumnDataType DataType
        {
            get { return ValueDataType.DataType; }
        }

        /// <summary>
        /// A specific key value being searched against.
        /// </summary>
        [SerializorProperty("kVl")]
        public object KeyValue
        {
            get { return this._keyValue; }
            set
            {
                if (this._keyValue == value) return;
                this._keyValue = value;
                RaisePropertyChanged("KeyValue");
            }
        }


        [SerializorProperty("sVL")]
        public int StringValueLength
        {
            get
            {
                return _stringValueLength;
            }
            set
            {
                if (_stringValueLength == value)
                    return;

                _stringValueLength = value;
                RaisePropertyChanged("StringValueLength");
            }
        }

        public override DatabaseTable DatabaseTable
        {
            // Requires Column to be set, because the table is read straight from it.
            get { return this._column.DatabaseTable; }
        }

        public override int Length
        {
            get
            {
                // A String value with the default length gives 50, a GUID gives 36 (its hyphenated
                // text form), and any other type, such as Integer, gives 20.
                return this.DataType switch
                {
                    ColumnDataType.String => _stringValueLength,
                    ColumnDataType.GUID => 36,
                    _ => 20,
                };
            }
        }

        public override IAttribute Copy()
        {
            try
            {
                // Copies through the property setters, then passes the new item to CopyBase and
                // returns its result.
                var attr = new AttributeMapItem
                {
                    Column = this._column,
                    StringValueLength = this._stringValueLength,
                    KeyValue = this._keyValue,
                    UserDefinedDatatype = this._userDefinedDatatype
                };
                return CopyBase(attr);
            }
            catch (System.Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        public override string DatabaseName(string alias, IQueryGenerator QG, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter)
        {
            // The query generator builds the map lookup expression for this attribute under the
            // given alias.
            return QG.GetAttributeMapSyntax(this, alias);
        }

        public override bool IsGetValueListSupported
        {
            get
            {
                // With no known source database the feature is treated as supported. Otherwise the
                // provider helper decides by database type.
                if (_column == null || _column.DatabaseTable == null || _column.DatabaseTable.SourceDatabase == null)
                    return true;
                return PelneRex.Shared.DatabaseAccess.DatabaseProviderHelper.MapAttributesSupportGetValueList(
                    _column.DatabaseTable.SourceDatabase.DatabaseType);
            }
        }

        public override bool IsSupportedInDataSampler
        {
            get
            {
                // Same default as above: true until a source database type is known.
                if (_column == null || _column.DatabaseTable == null || _column.DatabaseTable.SourceDatabase == null)
                    return true;
                return PelneRex.Shared.DatabaseAccess.DatabaseProviderHelper.MapAttributesSupportDataSampler(
                    _column.DatabaseTable.SourceDatabase.DatabaseType);
            }
        }

        public override bool IsSupportedInCAL
        {
            get
            {
                return true;
            }
        }

        public bool IsUserDefinedDatatypeEnabled
        {
            get
            {
                // True exactly when ValueDataType falls back to UserDefinedDatatype, that is, when
                // there is no column, no nested types, or no "value" entry.
                if (_column == null || _column.NestedDataTypes == null)
                    return true;

                if (_column.NestedDataTypes.FirstOrDefault(d => d.Key == "value") == null)
                    return true;

                return false;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends to that list.
                var issues = base.ValidationIssues;

                // With a known source database, providers that support map columns require a Map
                // column and all others require a String column. With none known, either type
                // passes, but a missing column is flagged.
                if (_column != null && _column.DatabaseTable != null && _column.DatabaseTable.SourceDatabase != null)
                {
                    var doesSupportsMapColumns = PelneRex.Shared.DatabaseAccess.DatabaseProviderHelper.SupportsMapColumns(
                        _column.DatabaseTable.SourceDatabase.DatabaseType);

                    if (doesSupportsMapColumns && _column.DataType != ColumnDataType.Map)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.ColumnMustHaveADataTypeOfMap());
                    }
                    else if (!doesSupportsMapColumns && _column.DataType != ColumnDataType.String)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.ColumnMustHaveADataTypeOfString());
                    }
                }
                else
                {
                    if (this._column == null || (_column.DataType != ColumnDataType.Map && _column.DataType != ColumnDataType.String))
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.ColumnMustHaveADataTypeOfStringOrMap());
                    }
                }

                // A missing key is always an issue. A string key over 100 characters is flagged
                // only when the key type is String.
                if (this._keyValue == null)
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseProvideAKeyValue());
                }
                else
                {
                    if (this.KeyDataType == ColumnDataType.String && this._keyValue is string && ((string)this._keyValue).Length > 100)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.KeyValueMustBeAStringNoMoreThan100CharactersInLength());
                    }
                }

                return issues;
            }
        }
    }
}

/*
 * Describes one custom subscriber column: its name, database column name, data type and length.
 * The column name, type and length setters report changes to the owning channel once Channel is
 * set. ValidationIssues checks the name, the column name, and that string columns have a positive
 * length.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class SubscriberField : SerializorBase 
    {
        /// <summary>
        /// Set by the serializer as the parent object, or by the channel when the field is added to
        /// its custom collection. The column name, type and length setters skip the channel
        /// callback while it is null.
        /// </summary>
        [ParentSerializorObject]
        public IChannelSubscription Channel { get; set; }

        private ColumnDataType _dataType;
        [SerializorProperty("dT")]
        public ColumnDataType DataType
        {
            get
            {
                return _dataType;
            }
            // A type change alters the generated column, so the channel is told through
            // OnSubscriberFieldDBChange.
            set
            {
                if (_dataType != value)
                {
                    _dataType = value;
                    this.RaisePropertyChanged("DataType");
                    if (this.Channel != null)
                    {
                        this.Channel.OnSubscriberFieldDBChange();
                    }
                }
            }
        }

        private string _databaseColumnName;
        [SerializorProperty("dCN")]
        public string DatabaseColumnName
        {
            get
            {
                return _databaseColumnName;
            }
            set
            {
                if (_databaseColumnName != value)
                {
                    _databaseColumnName = value;
                    this.RaisePropertyChanged("DatabaseColumnName");
                    this.ValidationStateChanged();
                    if (this.Channel != null)
                    {
                        this.Channel.OnSubscriberFieldDBChange();
                    }
                }
            }
        }

        /// <summary>
        /// Passed to the query generator as the column length. ValidationIssues requires it to be
        /// above zero only for String fields.
        /// </summary>
        private int _fieldLength;
        [SerializorProperty("fL")]
        public int FieldLength
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                if (_fieldLength != value)
                {
                    _fieldLength = value;
                    this.RaisePropertyChanged("FieldLength");
                    this.ValidationStateChanged();
                    if (this.Channel != null)
                    {
                        this.Channel.OnSubscriberFieldDBChange();
                    }
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The delivery method stays an empty string when no channel is attached, and it is
                // used only in the name-related messages.
                List<string> toReturn = base.ValidationIssues;
                string deliveryMethod = "";
                if (this.Channel != null)
                {
                    deliveryMethod = this.Channel.DeliveryMethod;
                }
                string fieldName = this.Name;
                // The name checks only shape the label used in the messages that follow. An empty
                // name shows as the shared unnamed-field text, and a name over 100 characters is
                // cut to its first 100.
                if (string.IsNullOrEmpty(this.Name))
                {
                    fieldName = PelneRex.Shared.Globalization.Shared.UnnamedField;
                    toReturn.Add((String)ValidationIssue.NoFieldNameHasBeenProvided(fieldName, deliveryMethod));
                }
                else if (this.Name.Length > 100)
                {
                    fieldName = fieldName.Substring(0, 100);
                    toReturn.Add((String)ValidationIssue.TheFieldMustBeNoMoreThan100CharactersInLength(fieldName, deliveryMethod));
                }
                // The column checks are chained, so at most one of missing, longer than 50
                // characters, or illegal characters is reported.
                if (string.IsNullOrEmpty(this._databaseColumnName))
                {
                    toReturn.Add((String)ValidationIssue.NoSubscriberTableColumnHasBeenProvided(fieldName));
                }
                else if (this._databaseColumnName.Length > 50)
                {
                    toReturn.Add((String)ValidationIssue.TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength(fieldName));
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this._databaseColumnName))
                {
                    toReturn.Add((String)ValidationIssue.TheSubscriberTableColumnContainsIllegalCharacters(fieldName));
                }
                // A String field with FieldLength 0 or negative gets an issue. An Integer field
                // with length 0 does not.
                if (this._dataType == ColumnDataType.String && this.FieldLength <= 0)
                {
                    toReturn.Add((String)ValidationIssue.TheStringFieldLengthMustBeGreaterThanZeroIssue(fieldName));
                }
                return toReturn;
            }
        }
    }
}

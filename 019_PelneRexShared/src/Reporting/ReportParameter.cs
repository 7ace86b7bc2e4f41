/*
 * Serializable report parameter with a display name, a value of any type and a declared data type,
 * plus a back-reference to its report. Changing DisplayName or Value raises a property-change
 * notification and then ValidationStateChanged; changing DataType raises only the notification.
 * ValidationIssues extends the base list with checks on the name, the display name, the presence
 * of a value, and whether the value fits a Numeric or Datetime type.
 */
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Reporting
{
	public class ReportParameter : SerializorBase
	{
        /// <summary>
        /// Goes through the setter, so every new parameter starts with DataType String.
        /// </summary>
        public ReportParameter()
            : base()
        {
            DataType = ReportParameterType.String;
        }

        [ParentSerializorObject]
        public IReportStorageItem ParentReport { get; set; }

        private string _DisplayName;
        [SerializorProperty("d")]
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                if (_DisplayName != value)
                {
                    _DisplayName = value;
                    RaisePropertyChanged("DisplayName");
                    ValidationStateChanged();
                }
            }
        }

        private Object _Value;
        [SerializorProperty("v")]
        public Object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // object != compares references, so a boxed value equal to the current one still
                // counts as a change and raises both notifications. For example, a new boxed 5
                // replacing a boxed 5 does this.
                if (_Value != value)
                {
                    _Value = value;
                    RaisePropertyChanged("Value");
                    ValidationStateChanged();
                }
            }
        }

        private ReportParameterType _DataType;
        [SerializorProperty("t")]
        public ReportParameterType DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                if (_DataType != value)
                {
                    _DataType = value;
                    RaisePropertyChanged("DataType");
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var list = base.ValidationIssues;

                var parameterName = this.Name;
                // A missing Name is reported once and replaced by a localized blank label, so the
                // later messages still name something.
                if (string.IsNullOrEmpty(this.Name))
                {
                    list.Add(ValidationIssue.NoNameHasBeenSpecifiedForReportParameter());
                    parameterName = Globalization.Shared.BlankWithBrackets;
                }
                else if (this.Name.Length > 100)
                {
                    // For a 150-character name this message carries only its first 100 characters;
                    // the later messages use the full name.
                    list.Add(ValidationIssue.ParameterNameMustBeNoMoreThan100Characters0(parameterName.Substring(0, 100)));
                }
                if (string.IsNullOrEmpty(this.DisplayName))
                {
                    list.Add(ValidationIssue.NoDisplayNameHasBeenSpecifiedForReportParameter0(parameterName));
                }
                else if (this.DisplayName.Length > 100)
                {
                    list.Add(ValidationIssue.DisplayNameForParameter0MustBeAMaximumOf100Characters(parameterName));
                }

                if (this.Value == null)
                {
                    list.Add(ValidationIssue.NoValueHasBeenConfiguredForReportParameter0(parameterName));
                }
                else
                {
                    // Types other than Numeric and Datetime, including String, get no content
                    // check.
                    switch (this.DataType)
                    {
                        case ReportParameterType.Numeric:
                            // A value already of decimal type passes. Anything else, such as an
                            // int 5, becomes its text "5" and is parsed with decimal.Parse, which
                            // uses the current culture. A parse failure is added as an issue
                            // instead of being thrown.
                            if (!(this.Value is decimal))
                            {
                                try
                                {
                                    decimal.Parse(this.Value.ToString());
                                }
                                catch (Exception)
                                {
                                    list.Add(ValidationIssue.ParameterIsExpectingNumericValue(parameterName));
                                }
                            }
                            break;
                        case ReportParameterType.Datetime:
                            // Same approach for dates: a DateTime passes directly, and other
                            // values pass only if their text parses with DateTime.Parse.
                            if (!(this.Value is DateTime))
                            {
                                try
                                {
                                    DateTime.Parse(this.Value.ToString());
                                }
                                catch (Exception)
                                {
                                    list.Add(ValidationIssue.ParameterIsExpectingDateValue(parameterName));
                                }
                            }
                            break;
                    }
                }

                return list;
            }
        }
	}
}

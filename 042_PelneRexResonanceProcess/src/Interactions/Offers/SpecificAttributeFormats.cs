/*
 * Defines four attribute formats for General, Date, Time and Decimal values. The date and time
 * formats each keep a chosen standard specifier from a fixed list, plus an optional custom format
 * string. A private SystemFormat picks between them, and that choice feeds FormatExample,
 * validation and GetDisplayValue. The date format uses its own format only when
 * IsOverridingTemplateDateFormat is set; otherwise it defers to the template format passed in. The
 * selected standard specifier and its name are persisted through PropertiesXML attributes "edf"
 * and "edn" rather than through SerializorProperty. The decimal format builds an N, C or P
 * specifier from its style and decimal places.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Has no format of its own: GetSystemFormat yields an empty string and the value's ToString is
    /// shown as is.
    /// </summary>
    public class GeneralAttributeFormat : AttributeFormatBase
    {
        public override string GetDisplayValue(AttributeConstant constant, string datetimeFormat)
        {
            // A null Value becomes an empty string instead of throwing from ToString.
            if (constant.Value == null)
                return string.Empty;
            return constant.Value.ToString();
        }

        public override string GetSystemFormat(string templateDateFormat)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Date format that either passes through the template's date format or applies its own
    /// selected or custom .NET format string.
    /// </summary>
    public class DateAttributeFormat : AttributeFormatBase
    {
        private bool _isOverridingTemplateFormat;
        /// <summary>
        /// _dateFormat and _dateFormatName hold the current DateFormat selection; they have no
        /// serializer key and travel through PropertiesXML instead.
        /// </summary>
        private string _dateFormatName;
        private string _dateFormat;
        private bool _isDateFormatOverridden;
        private string _dateFormatOverride;

        public DateAttributeFormat()
            : base()
        {
            this._isOverridingTemplateFormat = false;

            // These are .NET standard date and time format specifiers. The DateFormat getter maps
            // a stored specifier back to the matching entry in this list.
            this.AvailableDateFormats = new List<DateTimeFormat>()
            {
                new DateTimeFormat() { Name = "Short date", SystemFormat = "d" },
                new DateTimeFormat() { Name = "Long date", SystemFormat = "D" },
                new DateTimeFormat() { Name = "Short time", SystemFormat = "t" },
                new DateTimeFormat() { Name = "Long time", SystemFormat = "T" },
                new DateTimeFormat() { Name = "Long date and short time", SystemFormat = "f" },
                new DateTimeFormat() { Name = "Long date and long time", SystemFormat = "F" },
                new DateTimeFormat() { Name = "Short date and short time", SystemFormat = "g" },
                new DateTimeFormat() { Name = "Short date and long time", SystemFormat = "G" },
                new DateTimeFormat() { Name = "Month day", SystemFormat = "M" },
                new DateTimeFormat() { Name = "Sortable", SystemFormat = "s" },
                new DateTimeFormat() { Name = "Year month", SystemFormat = "Y" }
            };

            // After these defaults both the custom text and the selected specifier are "d", so
            // SystemFormat is "d" whichever way the custom flag is set.
            this.IsUsingCustomDateFormat = false;
            this.CustomDateFormat = "d";
            // _dateFormat is still empty here and "d" is not, so the setter stores "d" and "Short
            // date" and raises its notifications.
            this.DateFormat = this.AvailableDateFormats.First();
        }

        /// <summary>
        /// When false, GetDisplayValue and GetSystemFormat ignore this object's formats and use the
        /// template format they are given.
        /// </summary>
        [SerializorProperty("iOT")]
        public bool IsOverridingTemplateDateFormat
        {
            get
            {
                return this._isOverridingTemplateFormat;
            }
            set
            {
                if (this._isOverridingTemplateFormat == value)
                    return;

                this._isOverridingTemplateFormat = value;
                this.RaisePropertyChanged("IsOverridingTemplateDateFormat");
            }
        }

        public DateTimeFormat DateFormat
        {
            get
            {
                // An empty stored specifier reads back as null, meaning nothing is selected.
                if (string.IsNullOrEmpty(this._dateFormat))
                    return null;

                if (this.AvailableDateFormats == null)
                {
                    return new DateTimeFormat()
                    {
                        Name = this._dateFormatName,
                        SystemFormat = this._dateFormat
                    };
                }

                // The lookup matches on specifier only, so a stored "D" returns the shared "Long
                // date" entry whatever name was stored. A specifier not in the list, such as one
                // loaded from XML, yields a fresh object built from the stored fields on each
                // read.
                var res = this.AvailableDateFormats.Where(f => f.SystemFormat == this._dateFormat).FirstOrDefault();
                if (res == null)
                {
                    return new DateTimeFormat()
                    {
                        Name = this._dateFormatName,
                        SystemFormat = this._dateFormat
                    };
                }

                return res;
            }
            set
            {
                // Clearing when nothing is selected is a no-op, whether the value is null or only
                // has an empty specifier.
                if (((value == null) || string.IsNullOrEmpty(value.SystemFormat)) && string.IsNullOrEmpty(this._dateFormat))
                    return;
                // The same specifier and name means no change, so no notifications or validation
                // run.
                if (value != null && value.SystemFormat == this._dateFormat && value.Name == this._dateFormatName)
                    return;

                // Null clears both fields to empty strings, which the getter then reports as null.
                if(value == null)
                {
                    this._dateFormat = "";
                    this._dateFormatName = "";
                }
                else
                {
                    this._dateFormat = value.SystemFormat;
                    this._dateFormatName = value.Name;
                }

                // FormatExample and SystemFormat are derived from the selection, so bindings are
                // told about them too. Validation is re-run because it reads FormatExample.
                this.RaisePropertyChanged("DateFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("SystemFormat");

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Chooses between CustomDateFormat (true) and the DateFormat selection (false) as the
        /// effective SystemFormat.
        /// </summary>
        [SerializorProperty("isdO")]
        public bool IsUsingCustomDateFormat
        {
            get
            {
                return this._isDateFormatOverridden;
            }
            set
            {
                if (this._isDateFormatOverridden == value)
                    return;

                this._isDateFormatOverridden = value;
                this.RaisePropertyChanged("IsUsingCustomDateFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("SystemFormat");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Free-form .NET date format string, used only while IsUsingCustomDateFormat is true. It
        /// is stored even when invalid; ValidationIssues reports that.
        /// </summary>
        [SerializorProperty("dfO")]
        public string CustomDateFormat
        {
            get
            {
                return this._dateFormatOverride;
            }
            set
            {
                if (this._dateFormatOverride == value)
                    return;

                this._dateFormatOverride = value;
                this.RaisePropertyChanged("IsUsingCustomDateFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("SystemFormat");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Effective format string: the custom text when the custom flag is on, otherwise the
        /// selected specifier. Either may be null or empty.
        /// </summary>
        private string SystemFormat
        {
            get
            {
                if (this.IsUsingCustomDateFormat)
                {
                    return this._dateFormatOverride;
                }
                else
                {
                    return this._dateFormat;
                }
            }
        }

        /// <summary>
        /// Preview made by formatting the current time with SystemFormat, for example "d" gives
        /// today's short date. The invalid marker text is compared literally in ValidationIssues,
        /// so changing it here breaks that check.
        /// </summary>
        public string FormatExample
        {
            get
            {
                try
                {
                    // A null or empty format gets its own marker instead of reaching
                    // DateTime.ToString.
                    if (string.IsNullOrEmpty(this.SystemFormat))
                        return "[No date format provided]";

                    try
                    {
                        return DateTime.Now.ToString(this.SystemFormat);
                    }
                    catch (Exception)
                    {
                        return "[Invalid date format]";
                    }
                }
                catch
                {
                    // Any exception escaping the inner handling shows the raw format string.
                    return this.SystemFormat;
                }
            }
        }

        public List<DateTimeFormat> AvailableDateFormats { get; }

        /// <summary>
        /// Without the override flag, formatting is delegated to the constant using the template's
        /// datetimeFormat. With the flag on, a DateTime value is formatted directly. Any other
        /// value is first rendered by the constant and parsed back; text that does not parse is
        /// returned unchanged.
        /// </summary>
        public override string GetDisplayValue(AttributeConstant constant, string datetimeFormat)
        {
            try
            {
                if (this._isOverridingTemplateFormat == false)
                {

                    return constant.GetDisplayValue(datetimeFormat);
                }
                else
                {
                    DateTime parsedDate;
                    if (constant.Value is DateTime)
                    {
                        parsedDate = (DateTime)constant.Value;
                    }
                    else
                    {
                        if (DateTime.TryParse(constant.GetDisplayValue(datetimeFormat), out parsedDate) == false)
                        {
                            return constant.GetDisplayValue(datetimeFormat);
                        }
                    }
                    // Uses SystemFormat, so the custom text wins over the selected specifier
                    // whenever the custom flag is on.
                    return parsedDate.ToString(this.SystemFormat);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the caller's template format untouched unless this format overrides it.
        /// </summary>
        public override string GetSystemFormat(string templateDateFormat)
        {
            if (this._isOverridingTemplateFormat == false)
                return templateDateFormat;

            return this.SystemFormat;
        }

        /// <summary>
        /// Date checks run only while overriding the template format. Missing custom text takes
        /// precedence; otherwise an invalid effective format is caught through the FormatExample
        /// marker. That second check also applies to the selected standard specifier when the
        /// custom flag is off.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (this._isOverridingTemplateFormat)
                {
                    if (this._isDateFormatOverridden && String.IsNullOrEmpty(this._dateFormatOverride))
                    {
                        issues.Add(ValidationIssue.TheCustomDateFormatIsMissingIssue());
                    }
                    else if (this.FormatExample == "[Invalid date format]")
                    {
                        issues.Add(ValidationIssue.TheCustomDateFormatIsInvalidIssue());
                    }
                }

                return issues;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                var el = base.PropertiesXML;
                // Empty values write no attribute, so a cleared selection is persisted as absent.
                if (string.IsNullOrEmpty(this._dateFormat) == false)
                {
                    el.SetAttributeValue("edf", this._dateFormat);
                }
                if (string.IsNullOrEmpty(this._dateFormatName) == false)
                {
                    el.SetAttributeValue("edn", this._dateFormatName);
                }

                return el;
            }
            set
            {
                // The stored fields are set directly here, bypassing the DateFormat setter, so no
                // change notifications or validation fire during loading.
                base.PropertiesXML = value;

                // With no "edf" attribute, _dateFormat keeps its current value (the constructor's
                // "d") unless the custom flag is set at this point, in which case it is cleared.
                if(value.Attribute("edf") != null)
                {
                    this._dateFormat = value.Attribute("edf").Value;
                }
                else if(this._isDateFormatOverridden)
                {
                    this._dateFormat = "";
                }
                // A missing "edn" leaves the current name in place.
                if(value.Attribute("edn") != null)
                {
                    this._dateFormatName = value.Attribute("edn").Value;
                }
            }
        }
    }

    /// <summary>
    /// Time format that always applies its own selected or custom format; unlike the date format it
    /// has no template-override flag. It reuses the "isdO" and "dfO" serializer keys of the date
    /// format.
    /// </summary>
    public class TimeAttributeFormat : AttributeFormatBase
    {
        private string _dateFormatName;
        private string _dateFormat;
        private bool _isDateFormatOverridden;
        private string _dateFormatOverride;

        public TimeAttributeFormat()
            : base()
        {
            // Only the short and long time specifiers are offered.
            this.AvailableTimeFormats = new List<DateTimeFormat>()
            {
                new DateTimeFormat() { Name = "Short time", SystemFormat = "t" },
                new DateTimeFormat() { Name = "Long time", SystemFormat = "T" }
            };

            // Both the custom text and the selection start as "t", so SystemFormat is "t" either
            // way.
            this.IsUsingCustomTimeFormat = false;
            this.CustomTimeFormat = "t";
            this.TimeFormat = this.AvailableTimeFormats.First();
        }

        public DateTimeFormat TimeFormat
        {
            get
            {
                if (string.IsNullOrEmpty(this._dateFormat))
                    return null;

                if (this.AvailableTimeFormats == null)
                {
                    return new DateTimeFormat()
                    {
                        Name = this._dateFormatName,
                        SystemFormat = this._dateFormat
                    };
                }

                // Same lookup as DateFormat: a match by specifier returns the list entry,
                // otherwise a fresh object is built from the stored fields.
                var res = this.AvailableTimeFormats.Where(f => f.SystemFormat == this._dateFormat).FirstOrDefault();
                if (res == null)
                {
                    return new DateTimeFormat()
                    {
                        Name = this._dateFormatName,
                        SystemFormat = this._dateFormat
                    };
                }

                return res;
            }
            set
            {
                // Only a null value with nothing selected is ignored here. A value whose specifier
                // is empty is still stored, and it later reads back as null.
                if ((value == null) && string.IsNullOrEmpty(this._dateFormat))
                    return;
                if (value != null && value.SystemFormat == this._dateFormat && value.Name == this._dateFormatName)
                    return;

                if (value == null)
                {
                    this._dateFormat = "";
                    this._dateFormatName = "";
                }
                else
                {
                    this._dateFormat = value.SystemFormat;
                    this._dateFormatName = value.Name;
                }

                this.RaisePropertyChanged("TimeFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("SystemFormat");

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Chooses between CustomTimeFormat (true) and the TimeFormat selection (false) as the
        /// effective SystemFormat.
        /// </summary>
        [SerializorProperty("isdO")]
        public bool IsUsingCustomTimeFormat
        {
            get
            {
                return this._isDateFormatOverridden;
            }
            set
            {
                if (this._isDateFormatOverridden == value)
                    return;

                this._isDateFormatOverridden = value;
                this.RaisePropertyChanged("IsUsingCustomTimeFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("SystemFormat");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("dfO")]
        public string CustomTimeFormat
        {
            get
            {
                return this._dateFormatOverride;
            }
            set
            {
                if (this._dateFormatOverride == value)
                    return;

                this._dateFormatOverride = value;
                this.RaisePropertyChanged("IsUsingCustomTimeFormat");
                this.RaisePropertyChanged("FormatExample");
                this.RaisePropertyChanged("CustomTimeFormat");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Effective time format: the custom text when the custom flag is on, otherwise the
        /// selected specifier.
        /// </summary>
        private string SystemFormat
        {
            get
            {
                if (this.IsUsingCustomTimeFormat)
                {
                    return this._dateFormatOverride;
                }
                else
                {
                    return this._dateFormat;
                }
            }
        }

        /// <summary>
        /// Preview of the current time in SystemFormat. The invalid marker must match the text
        /// ValidationIssues compares against.
        /// </summary>
        public string FormatExample
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(this.SystemFormat))
                        return "[No date format provided]";

                    try
                    {
                        return DateTime.Now.ToString(this.SystemFormat);
                    }
                    catch (Exception)
                    {
                        return "[Invalid date format]";
                    }
                }
                catch
                {
                    return this.SystemFormat;
                }
            }
        }

        public List<DateTimeFormat> AvailableTimeFormats { get; }

        /// <summary>
        /// The template format is never applied to the output. datetimeFormat is used only to
        /// render a non-DateTime value as text for parsing, and that same text is returned when
        /// parsing fails.
        /// </summary>
        public override string GetDisplayValue(AttributeConstant constant, string datetimeFormat)
        {
            try
            {
                DateTime parsedDate;
                if (constant.Value is DateTime)
                {
                    parsedDate = (DateTime)constant.Value;
                }
                else
                {
                    if (DateTime.TryParse(constant.GetDisplayValue(datetimeFormat), out parsedDate) == false)
                    {
                        return constant.GetDisplayValue(datetimeFormat);
                    }
                }
                return parsedDate.ToString(this.SystemFormat);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The template format is ignored; the effective time format is always returned.
        /// </summary>
        public override string GetSystemFormat(string templateDateFormat)
        {
            return this.SystemFormat;
        }

        /// <summary>
        /// Unlike the date format, these checks always run: missing custom text first, otherwise an
        /// invalid effective format detected through FormatExample.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (this._isDateFormatOverridden && String.IsNullOrEmpty(this._dateFormatOverride))
                {
                    issues.Add(ValidationIssue.TheCustomTimeFormatIsMissing());
                }
                else if (this.FormatExample == "[Invalid date format]")
                {
                    issues.Add(ValidationIssue.TheCustomTimeFormatIsInvalid());
                }

                return issues;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // Persists the selection in "edf" and "edn" exactly as the date format does,
                // omitting empty values.
                var el = base.PropertiesXML;
                if (string.IsNullOrEmpty(this._dateFormat) == false)
                {
                    el.SetAttributeValue("edf", this._dateFormat);
                }
                if (string.IsNullOrEmpty(this._dateFormatName) == false)
                {
                    el.SetAttributeValue("edn", this._dateFormatName);
                }

                return el;
            }
            set
            {
                base.PropertiesXML = value;

                // With no "edf" attribute, the constructor's "t" is kept unless the custom flag is
                // already set, which clears it.
                if (value.Attribute("edf") != null)
                {
                    this._dateFormat = value.Attribute("edf").Value;
                }
                else if (this._isDateFormatOverridden)
                {
                    this._dateFormat = "";
                }
                if (value.Attribute("edn") != null)
                {
                    this._dateFormatName = value.Attribute("edn").Value;
                }
            }
        }
    }

    /// <summary>
    /// Formats numbers as plain numbers, currency or percentages with a configurable count of
    /// decimal places, HTML-encoded unless IsText is set.
    /// </summary>
    public class DecimalAttributeFormat : AttributeFormatBase
    {
        private int _numberOfDecimalPlaces;
        private DecimalStyle _decimalDisplay;
        private bool _isText;

        /// <summary>
        /// The setter accepts any int; only ValidationIssues flags values outside 0 to 20.
        /// </summary>
        [SerializorProperty("nOD")]
        public int NumberOfDecimalPlaces
        {
            get
            {
                return this._numberOfDecimalPlaces;
            }
            set
            {
                if (this._numberOfDecimalPlaces == value)
                    return;

                this._numberOfDecimalPlaces = value;
                this.RaisePropertyChanged("NumberOfDecimalPlaces");
            }
        }

        [SerializorProperty("dSD")]
        public DecimalStyle DecimalDisplay
        {
            get
            {
                return this._decimalDisplay;
            }
            set
            {
                if (this._decimalDisplay == value)
                    return;

                this._decimalDisplay = value;
                this.RaisePropertyChanged("DecimalDisplay");
            }
        }

        [SerializorProperty("isTxt")]
        public bool IsText
        {
            get
            {
                return this._isText;
            }
            set
            {
                if (this._isText == value)
                    return;

                this._isText = value;
                this.RaisePropertyChanged("IsText");
            }
        }

        /// <summary>
        /// A double value is used directly. Any other value is rendered by the constant and parsed
        /// with double.TryParse under the current culture, and text that fails to parse is returned
        /// as it was rendered.
        /// </summary>
        public override string GetDisplayValue(AttributeConstant constant, string datetimeFormat)
        {
            try
            {
                double parsedDecimal;
                if (constant.Value is double)
                {
                    parsedDecimal = (double)constant.Value;
                }
                else
                {
                    if (double.TryParse(constant.GetDisplayValue(datetimeFormat), out parsedDecimal) == false)
                    {
                        return constant.GetDisplayValue(datetimeFormat);
                    }
                }

                // IsText returns the plain formatted number; otherwise the result is HTML-encoded
                // so it can be placed in markup.
                if (this._isText == true)
                {
                    return parsedDecimal.ToString(this.SystemFormat);
                }
                else
                {
                    return System.Net.WebUtility.HtmlEncode(parsedDecimal.ToString(this.SystemFormat));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override string GetSystemFormat(string templateDateFormat)
        {
            return this.SystemFormat;
        }

        /// <summary>
        /// Builds a standard numeric format from style and decimal places. Currency with 2 places
        /// gives "C2"; Percentage with 1 gives "P1", so 0.25 shows as 25.0 with a culture-dependent
        /// percent sign. Any other style gives "N2", which shows 1234.5 as 1,234.50 under en-US.
        /// </summary>
        private string SystemFormat
        {
            get
            {
                switch (this._decimalDisplay)
                {
                    case DecimalStyle.Currency:
                        return string.Format("C{0}", this.NumberOfDecimalPlaces);
                    case DecimalStyle.Percentage:
                        return string.Format("P{0}", this.NumberOfDecimalPlaces);
                    default:
                        return string.Format("N{0}", this.NumberOfDecimalPlaces);
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Reports an issue for a place count below 0 or above 20; the value itself is left
                // as set.
                if (this.NumberOfDecimalPlaces < 0 || this.NumberOfDecimalPlaces > 20)
                {
                    issues.Add(ValidationIssue.TheNumberOfDecimalPlacesShouldBeBetween0And20());
                }

                return issues;
            }
        }
    }
}

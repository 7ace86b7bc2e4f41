/*
 * Configures a free-text input rendered either as an input element of type text or as a textarea,
 * with an optional length limit, placeholder and validation pattern. GetHTML assembles the tag
 * from those settings, and IsValidSubmission re-checks a submitted value on the server side by
 * truncating it to the limit and matching the pattern. GetAttributeParameter reports the field as
 * a string sized by MaximumLength, and ValidationIssues flags a placeholder longer than that
 * limit. Setters raise change notifications, and the two that affect ValidationIssues also
 * re-raise validation.
 */
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Presents the form developer with a one-line or multi-line text box control.
    /// In a web form, both a multi-line text box and a single-line text box are <![CDATA[<input type="text">]]>,
    /// so we only store a single-line text box option.
    /// </summary>
    public class WebFormElementTextBox : WebFormEditableElementBase
    {
        /// <summary>
        /// A value of zero or less means no limit: no maxlength attribute is emitted and
        /// submissions are not truncated.
        /// </summary>
        private int _maximumLength;
        private bool _isMultiLine;
        /// <summary>
        /// Row count for the textarea, used only when multi-line.
        /// </summary>
        private int _numberOfLines;
        /// <summary>
        /// When null, no cols or size attribute is emitted; a value becomes cols on a textarea and
        /// size on an input.
        /// </summary>
        private double? _numberOfColumns;
        private string _placeHolder;
        /// <summary>
        /// Used both as the HTML pattern attribute on single-line inputs and as the server-side
        /// regular expression in IsValidSubmission.
        /// </summary>
        private string _validationPattern;

        #region Constructors

        public WebFormElementTextBox()
        {
            // A default limit of 100 characters, which also becomes the attribute parameter's
            // FieldLength.
            this.MaximumLength = 100;
            this.IsMultiLine = false;
            // Set on the field directly, so the default raises no change notification.
            this._numberOfLines = 2;
        }

        #endregion

        #region Properties

        public override string TypeName
        {
            get
            {
                return "TextBox";
            }
        }

        [SerializorProperty("mL")]
        public int MaximumLength
        {
            get
            {
                return this._maximumLength;
            }
            set
            {
                if (this._maximumLength == value)
                {
                    return;
                }
                this._maximumLength = value;
                this.RaisePropertyChanged("MaximumLength");
                // ValidationIssues compares the placeholder length against this limit, so a change
                // can add or clear that issue.
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("iML")]
        public bool IsMultiLine
        {
            get
            {
                return this._isMultiLine;
            }
            set
            {
                if (this._isMultiLine == value)
                {
                    return;
                }
                this._isMultiLine = value;
                // Switches between textarea and input markup; no issue depends on it, so
                // validation is not re-raised.
                this.RaisePropertyChanged("IsMultiLine");
            }
        }

        [SerializorProperty("noOl")]
        public int NumberOfLines
        {
            get
            {
                return this._numberOfLines;
            }
            set
            {
                if (this._numberOfLines == value)
                {
                    return;
                }
                this._numberOfLines = value;
                this.RaisePropertyChanged("NumberOfLines");
            }
        }

        [SerializorProperty("noCOl")]
        public double? NumberOfColumns
        {
            get
            {
                return this._numberOfColumns;
            }
            set
            {
                if (this._numberOfColumns == value)
                {
                    return;
                }
                this._numberOfColumns = value;
                this.RaisePropertyChanged("NumberOfColumns");
            }
        }

        [SerializorProperty("pH")]
        public string PlaceHolder
        {
            get
            {
                return this._placeHolder;
            }
            set
            {
                if (this._placeHolder == value)
                {
                    return;
                }
                this._placeHolder = value;
                this.RaisePropertyChanged("PlaceHolder");
                // The placeholder length is part of the same check as MaximumLength, so validation
                // is re-raised here too.
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("valP")]
        public string ValidationPattern
        {
            get
            {
                return this._validationPattern;
            }
            set
            {
                if (this._validationPattern == value)
                {
                    return;
                }
                this._validationPattern = value;
                this.RaisePropertyChanged("ValidationPattern");
            }
        }

        #endregion

        #region Web Form Element Overrides

        /// <summary>
        /// Get the HTML control associated with this form element.
        /// </summary>
        public override string GetHTML()
        {
            var output = new StringBuilder(128);

            // A textarea always gets a rows attribute, plus cols when NumberOfColumns is set; for
            // example, 3 lines and 40 columns give rows="3" cols="40".
            if (this._isMultiLine == true)
            {
                output.Append(string.Format("        <textarea rows=\"{0}\"", this._numberOfLines));
                if (this._numberOfColumns.HasValue)
                {
                    output.Append(string.Format(" cols=\"{0}\"", this._numberOfColumns.Value));
                }
            }
            else
            {
                output.Append("        <input type=\"text\"");
                if (this._numberOfColumns.HasValue)
                {
                    output.Append(string.Format(" size=\"{0}\"", this._numberOfColumns.Value));
                }
            }

            // Attributes common to both tags, each HTML-encoded.
            output.Append($" id=\"{WebUtility.HtmlEncode(this.ElementID)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(this.TitleText)}\"");
            string className = "form-control";
            if(!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = this.ClassName;
            }
            output.Append(string.Format(" class=\"{0}\"", WebUtility.HtmlEncode(className)));

            if (this._maximumLength > 0)
            {
                output.Append(string.Format(" maxlength=\"{0}\"", this._maximumLength));
            }

            if (this.IsRequired)
            {
                output.Append(" required");
            }

            if (string.IsNullOrEmpty(this._placeHolder) == false)
            {
                output.Append(string.Format(" placeholder=\"{0}\"", WebUtility.HtmlEncode(this._placeHolder)));
            }

            // The pattern is emitted only on single-line inputs, because browsers apply the
            // pattern attribute to input elements but not to textarea.
            if (this._isMultiLine == false)
            {
                if (string.IsNullOrEmpty(this._validationPattern) == false)
                {
                    output.Append(string.Format(" pattern=\"{0}\"", WebUtility.HtmlEncode(this._validationPattern)));
                }
            }

            // A textarea needs an explicit closing tag and starts empty, while an input is
            // self-closed.
            if (this._isMultiLine == true)
            {
                output.Append("></textarea>");
            }
            else
            {
                output.Append(" />");
            }
            return output.ToString();
        }

        /// <summary>
        /// Return true if the submitted value matches this form element's properties.
        /// This is used for validating question submissions.
        /// </summary>
        public override bool IsValidSubmission(string? submittedValue, out string? modifiedValue)
        {
            // The base rules run first and any failure there ends the check. A null submission
            // that the base accepts passes without the length or pattern checks, and modifiedValue
            // keeps whatever the base produced unless truncation below replaces it.
            if (base.IsValidSubmission(submittedValue, out modifiedValue) == false)
            {
                return false;
            }
            else if (submittedValue == null)
            {
                return true;
            }

            // Validate maximum length
            if (this._maximumLength > 0)
            {
                // An over-long value is not rejected but cut to the limit and handed back through
                // modifiedValue; for example, limit 5 and "abcdefgh" yield "abcde".
                if (submittedValue.Length > this._maximumLength)
                {
                    // Truncate this submission so that it fits.
                    modifiedValue = submittedValue.Substring(0, this._maximumLength);
                }
            }

            // Validate the submitted value based on our ValidationPattern.
            if (string.IsNullOrEmpty(this._validationPattern) == false)
            {
                // IsMatch succeeds when the pattern matches anywhere in the submitted text unless
                // it is anchored with ^ and $, so the pattern "\d" accepts "a1b". The check also
                // runs for multi-line boxes, even though their markup carries no pattern.
                Regex check = new Regex(this._validationPattern);
                return check.IsMatch(submittedValue);
            }

            return true;
        }

        public override AttributeParameter GetAttributeParameter()
        {
            // FieldLength follows MaximumLength, the same limit used to truncate submissions, and
            // the sample value is empty.
            AttributeParameter parameter = new AttributeParameter
            {
                Name = this.FieldName,
                ConstantDataType = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = this.MaximumLength,
                Value = string.Empty,
                PreviewValue = this.FieldName
            };

            return parameter;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // Only checked when a limit exists; for example, a limit of 10 and the placeholder
                // "Enter your name" (15 characters) adds this issue.
                if (this.MaximumLength > 0 && this._placeHolder != null && this._placeHolder.Length > this.MaximumLength)
                {
                    // Placeholder is longer than the maximum field length.
                    issues.Add(ValidationIssue.ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength(this.Order));
                }
                return issues;
            }
        }

        #endregion
    }
}

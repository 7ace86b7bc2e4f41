/*
 * Models a single-choice form element whose options are an ordered collection of name/value pairs,
 * rendered as radio inputs that share one field name. Assigning Values rewires the
 * collection-changed subscription, which keeps each pair's parent pointing at this element while
 * it is in the collection. Each change also re-raises edit status, validation and the
 * label-placement notifications. The multi-line flag and the total name length decide whether the
 * input must sit below its label, and GetHTML uses that to pick wrapped inline or stacked markup,
 * adding a required attribute when the element is required. ValidationIssues adds checks on option
 * count, completeness, unique names and distinct values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Presents the form developer with a group of radio buttons for a single choice.
    /// </summary>
    public class WebFormElementRadioButton : WebFormEditableElementBase
    {
        /// <summary>
        /// Backing store for Values, changed only through the setter so that exactly one collection
        /// carries the change handler.
        /// </summary>
        private OrderedCollection<WebFormNameValuePair> _values;
        /// <summary>
        /// False renders the buttons inline, and true stacks one per block.
        /// </summary>
        private bool _IsMultiLineRadio;

        public WebFormElementRadioButton()
        {
            this.IsMultiLine = false;
            // Uses the property so the handler is attached before any option is added.
            this.Values = new OrderedCollection<WebFormNameValuePair>();
        }

        public override string TypeName
        {
            get
            {
                return "RadioButton";
            }
        }

        [SerializorProperty("lbls", PropogateSaveStatus = true)]
        public OrderedCollection<WebFormNameValuePair> Values
        {
            get
            {
                return this._values;
            }
            set
            {
                // The same instance is ignored, so the handler is never attached twice to one
                // collection.
                if (this._values == value)
                {
                    return;
                }
                if (this._values != null)
                {
                    // Detach from the outgoing collection so its later edits no longer touch this
                    // element.
                    this._values.CollectionChanged -= this._Values_CollectionChanged;
                }
                this._values = value;
                if (this._values != null)
                {
                    this._values.CollectionChanged += this._Values_CollectionChanged;
                }
                this.RaisePropertyChanged("Values");
            }
        }

        /// <summary>
        /// Add sets ParentElement on each new pair and Remove clears it on each removed pair; other
        /// actions leave parents alone but still trigger the notifications.
        /// </summary>
        void _Values_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (WebFormNameValuePair newItem in e.NewItems!)
                {
                    newItem.ParentElement = this;
                }
            }
            else if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (WebFormNameValuePair oldItem in e.OldItems!)
                {
                    oldItem.ParentElement = null;
                }
            }
            // The label placement depends on the summed option names, so every change re-notifies
            // the layout properties.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
            this.RaisePropertyChanged(this, "IsInputBelowLabel", false);
            this.RaisePropertyChanged(this, "IsInputAlwaysBelowLabelEnabled", false);
        }

        [SerializorProperty("iML")]
        public bool IsMultiLine
        {
            get
            {
                return this._IsMultiLineRadio;
            }
            set
            {
                if (this._IsMultiLineRadio == value)
                {
                    return;
                }
                // Multi-line feeds IsControlOverriddingInputBelowLabel, so both layout properties
                // are re-raised with it.
                this._IsMultiLineRadio = value;
                this.RaisePropertyChanged("IsMultiLine");
                this.RaisePropertyChanged(this, "IsInputBelowLabel", false);
                this.RaisePropertyChanged(this, "IsInputAlwaysBelowLabelEnabled", false);
            }
        }

        public override bool IsDatabaseLookupMappingPermitted
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The base rule is checked first, then multi-line, then the total label text; any one of
        /// them forces the input below the label.
        /// </summary>
        public override bool IsControlOverriddingInputBelowLabel
        {
            get
            {
                if (base.IsControlOverriddingInputBelowLabel)
                {
                    return true;
                }
                if (this._IsMultiLineRadio)
                {
                    // Multi-line lists are always rendered on separate lines.
                    return true;
                }
                if (this._values == null)
                {
                    // No values.
                    return false;
                }
                // Null names are skipped; names of 60 and 45 characters sum to 105, which is at
                // least 100, so the stacked layout is forced.
                if (this._values.Where(val => val.Name != null).Select(val => val.Name!.Length).Sum() >= 100)
                {
                    // Aggregate long text display.
                    return true;
                }
                return false;
            }
        }

        public override bool IsSingleLineList
        {
            get
            {
                return this._IsMultiLineRadio == false;
            }
        }

        public override string GetHTML()
        {
            StringBuilder output = new StringBuilder(128);
            string requiredString;
            // The same required suffix is added to every radio input in the group.
            if (this.IsRequired)
            {
                requiredString = " required";
            }
            else
            {
                requiredString = string.Empty;
            }
            string className = "form-check-input";
            if(!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = this.ClassName;
            }
            // Indent prefix, deepened when the inline buttons are wrapped in an outer form-check
            // div.
            string ps = "        ";
            // The wrapper applies only to single-line groups whose input sits below the label.
            if(!this._IsMultiLineRadio && this.IsInputBelowLabel)
            {
                output.AppendLine($"{ps}<div class=\"form-check\">");
                ps = "            ";
            }
            int id = 0;
            // Every button shares FieldName, so only one of them can be selected at a time. Ids
            // append a 1-based counter to ElementID, for example "q3" gives "q31" and "q32",
            // matching the label's for attribute.
            foreach (WebFormNameValuePair val in this._values!)
            {
                id++;
                // Stacked options use "form-check" and inline options use "form-check-inline".
                output.AppendLine($"{ps}<div class=\"form-check{(this._IsMultiLineRadio ? string.Empty : "-inline")}\">");
                output.AppendLine($"{ps}    <input type=\"radio\" id=\"{WebUtility.HtmlEncode($"{this.ElementID}{id}")}\" class=\"{WebUtility.HtmlEncode(className)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(this.TitleText)}\" value=\"{WebUtility.HtmlEncode(val.FieldValue)}\"{requiredString} />");
                output.AppendLine($"{ps}    <label class=\"form-check-label\" for=\"{WebUtility.HtmlEncode($"{this.ElementID}{id}")}\">{WebUtility.HtmlEncode(val.Name)}</label>");
                output.AppendLine($"{ps}</div>");
            }

            // Must mirror the opening condition or the wrapper div is left unclosed or closed
            // twice.
            if(!this._IsMultiLineRadio && this.IsInputBelowLabel)
            {
                output.AppendLine("        </div>");
            }

            return output.ToString();
        }

        /// <summary>
        /// Reports a string attribute of length 100 whose sample value is the first option's value;
        /// with no options, Value is not assigned here.
        /// </summary>
        public override AttributeParameter? GetAttributeParameter()
        {
            AttributeParameter output = new AttributeParameter()
            {
                Name = this.FieldName,
                ConstantDataType = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = 100,
                PreviewValue = this.FieldName
            };
            if (this._values != null && this._values.Any())
            {
                WebFormNameValuePair nameValue = this._values.First();
                output.Value = nameValue.FieldValue;
            }
            return output;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A null collection is treated like one with fewer than two options.
                if (this._values == null || this._values.Count < 2)
                {
                    issues.Add(ValidationIssue.ElementAtLeastTwoRadioButtonsMustBeConfigured(this.Order));
                }
                else if (this._values.Where(val => string.IsNullOrWhiteSpace(val.Name) || string.IsNullOrWhiteSpace(val.FieldValue)).Any())
                {
                    issues.Add(ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachRadioButton(this.Order));
                }
                else
                {
                    // Names are trimmed and compared with case sensitivity, so "Yes" and "Yes "
                    // collide.
                    if (this._values.GroupBy(val => val.Name.Trim()).Where(valG => valG.Count() > 1).Select(valG => valG.Key).ToList().Count() > 0)
                    {
                        issues.Add(ValidationIssue.ElementEachRadioButtonMustHaveAnUniqueName(this.Order));
                    }
                    // Trimmed values must include at least two distinct ones; for example, options
                    // with values "a" and " a" count as one.
                    if(this._values.Select(val => val.FieldValue.Trim()).Distinct().Count() < 2)
                    {
                        issues.Add(ValidationIssue.ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues(this.Order));
                    }
                }
                return issues;
            }
        }
    }
}

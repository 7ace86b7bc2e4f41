/*
 * Models a form element whose choices are an ordered collection of name/value pairs and renders
 * them as a group of checkboxes that share one field name. The Values setter moves the
 * collection-changed subscription to the new collection. After that, each added pair gets this
 * element as its parent and each removed pair loses it, and every change re-propagates edit
 * status, re-raises validation and notifies the label-placement properties. The multi-line flag
 * and the total length of the names decide whether the input is forced below its label, and
 * GetHTML reads that to choose inline or stacked markup. ValidationIssues adds checks on count,
 * completeness, unique names and distinct values to the base list.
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
    /// Presents the form developer with a list box of choices.
    /// In a web form, list boxes and drop-down lists are functionally identical, so we only 
    /// store list box information.
    /// </summary>
    public class WebFormElementListBox : WebFormEditableElementBase
    {
        /// <summary>
        /// Backing store for Values; it is assigned only through the property setter, so the
        /// CollectionChanged handler stays attached to exactly the current collection.
        /// </summary>
        private OrderedCollection<WebFormNameValuePair> _values;
        /// <summary>
        /// When false the choices render inline; when true each choice gets its own stacked block.
        /// </summary>
        private bool _IsMultiLineList;

        public WebFormElementListBox()
        {
            // Assigned through the property rather than the field so the handler is attached from
            // the start and pairs added later get their ParentElement set.
            Values = new OrderedCollection<WebFormNameValuePair>();
            IsMultiLine = false;
        }

        public override string TypeName
        {
            get
            {
                return "ListBox";
            }
        }

        [SerializorProperty("v", PropogateSaveStatus = true)]
        public OrderedCollection<WebFormNameValuePair> Values
        {
            get
            {
                return this._values;
            }
            set
            {
                // Reassigning the same collection returns early, which avoids detaching and
                // reattaching the handler and raising a redundant change.
                if (this._values == value)
                {
                    return;
                }
                // Unsubscribe from the old collection first, so later edits to it no longer
                // reparent items into this element after it has been replaced.
                if (this._values != null)
                {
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
        /// Keeps each pair's ParentElement in step with membership: Add sets it to this element and
        /// Remove clears it, while other actions such as Reset or Replace leave parents unchanged
        /// but still run the notifications below.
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
            // Runs after every kind of change because the label placement depends on the summed
            // name lengths, so adding or removing a value can flip it.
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
                return this._IsMultiLineList;
            }
            set
            {
                if (this._IsMultiLineList == value)
                {
                    return;
                }
                // Multi-line is one of the inputs to IsControlOverriddingInputBelowLabel, so the
                // dependent layout properties are re-raised along with this one.
                this._IsMultiLineList = value;
                this.RaisePropertyChanged("IsMultiLine");
                this.RaisePropertyChanged(this, "IsInputBelowLabel", false);
                this.RaisePropertyChanged(this, "IsInputAlwaysBelowLabelEnabled", false);
            }
        }

        /// <summary>
        /// Checks in order: the base rule, then the multi-line flag, then the total label text; the
        /// first true condition wins.
        /// </summary>
        public override bool IsControlOverriddingInputBelowLabel
        {
            get
            {
                if (base.IsControlOverriddingInputBelowLabel)
                {
                    return true;
                }
                if (this._IsMultiLineList)
                {
                    // Multi-line lists are always rendered on separate lines.
                    return true;
                }
                if (this._values == null)
                {
                    // No values.
                    return false;
                }
                // Sums the name lengths and skips null names; for example, names of 40, 35 and 25
                // characters total 100 and force the stacked layout, while a total of 99 does not.
                if (this._values.Where(val => val.Name != null).Select(val => val.Name!.Length).Sum() >= 100)
                {
                    // Aggregate long text display.
                    return true;
                }
                return false;
            }
        }

        public override bool IsDatabaseLookupMappingPermitted
        {
            get
            {
                return false;
            }
        }

        public override bool IsRequiredSupported
        {
            get
            {
                // Because Required is not supported, GetHTML emits no required attribute on these
                // checkboxes.
                return false;
            }
        }

        public override bool IsSingleLineList
        {
            get
            {
                return this._IsMultiLineList == false;
            }
        }

        /// <summary>
        /// Emits one checkbox per value, and all of them share FieldName so a submission can carry
        /// several values. Ids are ElementID with a 1-based counter appended, so ElementID "q7"
        /// gives "q71", "q72" and so on, and each label's for attribute points at its own box.
        /// </summary>
        public override string GetHTML()
        {
            StringBuilder output = new StringBuilder(128);
            // Default class, used when ClassName is null, empty or whitespace.
            string className = "form-check-input";
            if(!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = this.ClassName;
            }

            // Indent prefix, deepened by four spaces when the items are wrapped in an outer
            // form-check div.
            string ps = "        ";
            // Only single-line lists whose input sits below the label get the wrapper, because
            // multi-line items are already stacked in their own divs.
            if (!this._IsMultiLineList && this.IsInputBelowLabel)
            {
                output.AppendLine($"{ps}<div class=\"form-check\">");
                ps = "            ";
            }

            int id = 0;
            foreach (WebFormNameValuePair val in this.Values)
            {
                id++;
                // Multi-line items use "form-check" and single-line items use "form-check-inline".
                output.AppendLine($"{ps}<div class=\"form-check{(this._IsMultiLineList ? string.Empty : "-inline")}\">");
                // Every attribute value is HTML-encoded, and so is the label text on the next
                // line.
                output.AppendLine($"{ps}    <input type=\"checkbox\" id=\"{WebUtility.HtmlEncode($"{this.ElementID}{id}")}\" class=\"{WebUtility.HtmlEncode(className)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(this.TitleText)}\" value=\"{WebUtility.HtmlEncode(val.FieldValue)}\" />");
                output.AppendLine($"{ps}    <label class=\"form-check-label\" for=\"{WebUtility.HtmlEncode($"{this.ElementID}{id}")}\">{WebUtility.HtmlEncode(val.Name)}</label>");
                output.AppendLine($"{ps}</div>");
            }

            // Closes the wrapper opened above under the same condition; the two tests must stay
            // identical or the markup is left unbalanced.
            if(!this._IsMultiLineList && this.IsInputBelowLabel)
            {
                output.AppendLine("        </div>");
            }

            return output.ToString();
        }

        /// <summary>
        /// Describes the field as a string attribute of length 100 whose sample value is the first
        /// configured value, or an empty string when there are none.
        /// </summary>
        public override AttributeParameter GetAttributeParameter()
        {
            AttributeParameter output = new AttributeParameter()
            {
                Name = this.FieldName,
                ConstantDataType = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = 100,
                Value = string.Empty,
                PreviewValue = this.FieldName
            };
            if (this._values != null && this._values.Any())
            {
                WebFormNameValuePair nameValue = this._values.First();
                output.Value = nameValue.FieldValue;
            }
            return output;
        }

        /// <summary>
        /// The top-level branches are exclusive, so uniqueness and distinctness are checked only
        /// when there are at least two values and every one has both a name and a value.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A null collection counts as having fewer than two values.
                if (this._values == null || this._values.Count < 2)
                {
                    issues.Add(ValidationIssue.ElementAtLeastTwoListValuesMustBeConfigured(this.Order));
                }
                else if (this._values.Where(val => string.IsNullOrWhiteSpace(val.Name) || string.IsNullOrWhiteSpace(val.FieldValue)).Any())
                {
                    issues.Add(ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachListValue(this.Order));
                }
                else
                {
                    // Names are compared after trimming and with case sensitivity, so "Red" and "
                    // Red " are duplicates but "Red" and "red" are not.
                    if (this._values.GroupBy(val => val.Name.Trim()).Where(valG => valG.Count() > 1).Select(valG => valG.Key).ToList().Count() > 0)
                    {
                        issues.Add(ValidationIssue.ElementEachListValueMustHaveAnUniqueName(this.Order));
                    }
                    // Values are trimmed before distinct ones are counted; for example, "1", "1 "
                    // and "1" give one distinct value and raise this issue even when all names are
                    // unique.
                    if(this._values.Select(val => val.FieldValue.Trim()).Distinct().Count() < 2)
                    {
                        issues.Add(ValidationIssue.ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues(this.Order));
                    }
                }
                return issues;
            }
        }
    }
}

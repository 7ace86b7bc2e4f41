/*
 * Renders a select list from an ordered collection of name/value pairs, optionally headed by a
 * disabled placeholder option, and derives a string attribute parameter whose value is the first
 * pair's field value. The Values setter moves its CollectionChanged handler from the old
 * collection to the new one. As a result, pairs added to the current collection get this element
 * as their parent and removed pairs lose it, and every change propagates edit status and reruns
 * validation. Validation adds issues to the base checks for too few pairs, blank names or values,
 * duplicate trimmed names, and too few distinct trimmed values.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents a Drop-Down List Box
    /// </summary>
    public class WebFormElementDropDownListBox : WebFormEditableElementBase
    {
        /// <summary>
        /// Text for a disabled, preselected first option; null or empty means no such option is
        /// written.
        /// </summary>
        private string _nonSelectableDefault;

        private OrderedCollection<WebFormNameValuePair> _values;

        public WebFormElementDropDownListBox()
        {
            // Assigning through the setter rather than the field attaches the change handler from
            // the start.
            Values = new OrderedCollection<WebFormNameValuePair>();
        }

        public override string TypeName { get { return "DropDownListBox"; } }

        [SerializorProperty("nsDf")]
        public string NonSelectableDefault
        {
            get
            {
                return _nonSelectableDefault;
            }
            set
            {
                if (_nonSelectableDefault == value)
                {
                    return;
                }
                _nonSelectableDefault = value;
                RaisePropertyChanged("NonSelectableDefault");
            }
        }
        /// <summary>
        /// Gets or sets the collection of name value pairs
        /// </summary>
        [SerializorProperty("v", PropogateSaveStatus = true)]
        public OrderedCollection<WebFormNameValuePair> Values
        {
            get
            {
                return _values;
            }
            set
            {
                // Reassigning the same collection returns early, so the handler is never
                // subscribed twice to it.
                if (_values == value)
                {
                    return;
                }
                if (_values != null)
                {
                    // Detaching means later changes to the replaced collection no longer reparent
                    // items or revalidate this element.
                    _values.CollectionChanged -= _Values_CollectionChanged;
                }
                _values = value;
                if (_values != null)
                {
                    _values.CollectionChanged += _Values_CollectionChanged;
                }
                RaisePropertyChanged("Values");
            }
        }

        /// <summary>
        /// A collection item was added or removed
        /// </summary>
        void _Values_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove update parent links; Replace, Move and Reset fall to the default
            // case and leave parents as they are.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (WebFormNameValuePair item in e.NewItems)
                    {
                        item.ParentElement = this;
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (WebFormNameValuePair item in e.OldItems)
                    {
                        item.ParentElement = null;
                    }
                    break;
                default:
                    break;
            }

            // These two calls run for every action, including the ones the switch ignores.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Always returns true
        /// </summary>
        public override bool IsRequiredSupported { get { return true; } }

        /// <summary>
        /// Gets a value indicating whether database lookup mapping is permitted.
        /// </summary>
        public override bool IsDatabaseLookupMappingPermitted { get { return false; } }

        /// <summary>
        /// Gets the HTML that represents the web form element
        /// </summary>
        public override string GetHTML()
        {
            var className = "form-control";
            if (!string.IsNullOrWhiteSpace(this.ClassName))
            {
                className = this.ClassName;
            }

            StringBuilder sb = new StringBuilder(128);
            string required = string.Empty;
            if (this.IsRequired)
            {
                required = " required";
            }
            sb.AppendLine($"        <select id=\"{WebUtility.HtmlEncode(ElementID)}\" class=\"{WebUtility.HtmlEncode(className)}\" name=\"{WebUtility.HtmlEncode(this.FieldName)}\" title=\"{WebUtility.HtmlEncode(TitleText)}\"{required}>");
            if (!string.IsNullOrEmpty(_nonSelectableDefault))
            {
                // The empty value plus disabled and selected makes this option show first while
                // the user cannot pick it again.
                sb.AppendLine($"            <option value = \"\" disabled selected>{_nonSelectableDefault}</option>");
            }
            // Values are written in collection order; the value attributes are HTML-encoded.
            foreach (var item in _values) 
            {
                // Each pair's Name becomes the visible option text and its FieldValue the
                // submitted value.
                sb.AppendLine($"            <option value=\"{WebUtility.HtmlEncode(item.FieldValue)}\">{item.Name}</option>");
            }
            sb.AppendLine("        </select>");
            return sb.ToString();
        }

            /// <summary>
            /// Gets the attribute parameter that represents the web form element
            /// </summary>
            public override AttributeParameter GetAttributeParameter()
        {
            var retVal = new AttributeParameter
            {
                Name = this.FieldName,
                ConstantDataType = Resonance.DatabaseObjects.ColumnDataType.String,
                FieldLength = 100,
                Value = string.Empty,
                PreviewValue = this.FieldName
            };

            // Example: pairs ("Yes","Y") then ("No","N") give Value "Y"; with no pairs, Value
            // stays the empty string set above.
            if (_values != null && _values.Any())
            {
                retVal.Value = _values.First().FieldValue;
            }

            return retVal;
        }

        /// <summary>
        /// Gets a list of information to show the user in relation to this element
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var retVal = base.ValidationIssues;

                // The checks are chained with else, so fewer than two pairs reports only this
                // issue, and the blank check runs only when there are at least two pairs.
                if (_values == null || _values.Count < 2)
                {
                    retVal.Add(ValidationIssue.ElementAtLeastTwoDropDownValuesMustBeConfigured(this.Order));
                }
                else if (_values.Where(val => string.IsNullOrWhiteSpace(val.Name) || string.IsNullOrWhiteSpace(val.FieldValue)).Any())
                {
                    retVal.Add(ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue(this.Order));
                }
                else
                {
                    // This branch runs only when every name and value is non-blank, so Trim cannot
                    // meet null. Example: names "Yes" and " Yes" share the key "Yes", and any
                    // number of duplicate groups still adds just one issue.
                    var uniqueNames = _values.GroupBy(val => val.Name.Trim()).Where(valG => valG.Count() > 1).Select(valG => valG.Key).ToList();
                    if (uniqueNames.Count > 0)
                    {
                        retVal.Add(ValidationIssue.ElementEachDropDownValueMustHaveAnUniqueName(this.Order));
                    }

                    // no values should map to the same thing
                    if (_values.Select(val => val.FieldValue.Trim()).Distinct().Count() < 2)
                    {
                        // Example: values "A" and "A " trim to one distinct value, so 1 < 2 adds
                        // this issue even when the names differ. This issue and the duplicate-name
                        // issue can both be reported.
                        retVal.Add(ValidationIssue.ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues(this.Order));
                    }
                }

                return retVal;
            }
        }
    }
}

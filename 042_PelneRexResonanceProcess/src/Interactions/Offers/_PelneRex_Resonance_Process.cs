/*
 * Defines the data used when building and previewing offers: personalization preview parameters, a
 * parameter list that merges by attribute ID, push notification retarget tags, and two push
 * notification templates. A PreviewParameter keeps an attribute and a preview value, and
 * GetDisplayValue turns that value into text according to the attribute's data type, falling back
 * to type defaults. When the attribute is an AttributeParameter, the text is then passed through
 * its parameter function. Both templates start from the base validation issues and return a new
 * list in which every issue is prefixed with the template's name or a localized placeholder.
 */
using System.Linq;
using ColumnDataType = global::PelneRex.Resonance.DatabaseObjects.ColumnDataType;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class RunTimeLinkTrackingInfo
    {
        public global::System.Guid ClientID
        {
            get;
            set;
        }
        public int PublishedHistoryID
        {
            get;
            set;
        }
        public string ServiceAddress
        {
            get;
            set;
        }
    }
}

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class PreviewParameter : global::PelneRex.Shared.Serialization.SerializorBase
    {
        public PreviewParameter()
        {
        }

        /// <summary>
        /// The attribute must be non-null because its Name is read right away. The preview value
        /// starts as the bracketed attribute name, so an attribute named City previews as "[City]"
        /// until a real value is set.
        /// </summary>
        public PreviewParameter(global::PelneRex.Resonance.Attribute.IAttribute attribute)
        {
            this.Attribute = attribute;
            PreviewValue = string.Format("[{0}]", attribute.Name);
            AttributeName = attribute.Name;
            IsDynamicDecisionParameter = false;
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("aN")]
        public string AttributeName
        {
            get;
            set;
        }
        [global::PelneRex.Shared.Serialization.SerializorProperty("pV")]
        public object PreviewValue
        {
            get;
            set;
        }
        [global::PelneRex.Shared.Serialization.SerializorProperty("attr")]
        public global::PelneRex.Resonance.Attribute.IAttribute Attribute
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the neighbouring properties, this one has no SerializorProperty key.
        /// </summary>
        public string ContentFormat
        {
            get;
            set;
        }
        public global::PelneRex.Resonance.DatabaseObjects.ColumnDataType DataType
        {
            // With no attribute this yields the zero value of ColumnDataType rather than throwing.
            get { return Attribute is null ? default(global::PelneRex.Resonance.DatabaseObjects.ColumnDataType) : Attribute.DataType; }
        }
        public bool IsDynamicDecisionParameter
        {
            get;
            set;
        }

        /// <summary>
        /// Works in three stages: a null preview value produces a type default, a string is parsed
        /// and normalized by data type, and any other object is formatted directly. Only the first
        /// two stages can pass their result through an AttributeParameter's function.
        /// </summary>
        public string GetDisplayValue(string dateFormat)
        {
            if (PreviewValue == null)
            {
                if (Attribute is null)
                {
                    return string.Empty;
                }
                string defaultValue;
                // Numeric and bool types default to "0" and date/time types default to the current
                // time. Every other type returns an empty string straight away, so the parameter
                // function is not applied to it.
                switch (Attribute.DataType)
                {
                    case ColumnDataType.Integer:
                    case ColumnDataType.Decimal:
                    case ColumnDataType.Bool:
                    case ColumnDataType.BigInteger:
                    case ColumnDataType.Double:
                        defaultValue = "0";
                        break;
                    case ColumnDataType.DateTime:
                    case ColumnDataType.Date:
                    case ColumnDataType.Time:
                        try
                        {
                            // An invalid format string makes ToString throw, and that case is
                            // shown as a marker text instead of an exception.
                            defaultValue = global::System.DateTime.Now.ToString(dateFormat);
                        }
                        catch (global::System.Exception)
                        {
                            return "[Invalid date format]";
                        }
                        break;
                    default:
                        return string.Empty;
                }
                if (Attribute is global::PelneRex.Resonance.Attribute.AttributeParameter defaultParameter)
                {
                    defaultValue = defaultParameter.EvaluateParameterFunction(defaultValue, false).ToString();
                }
                return defaultValue;
            }

            // A string with no attribute is returned as is, since there is no data type to
            // normalize it against.
            string text = PreviewValue as string;
            if (text != null)
            {
                if (Attribute is null)
                {
                    return text;
                }
                string displayValue;
                switch (Attribute.DataType)
                {
                    case ColumnDataType.BigInteger:
                        // Text that does not parse becomes "0", so "007" shows as "7" and "12abc"
                        // shows as "0".
                        displayValue = long.TryParse(text, out long longValue) ? longValue.ToString() : "0";
                        break;
                    case ColumnDataType.Integer:
                        displayValue = int.TryParse(text, out int intValue) ? intValue.ToString() : "0";
                        break;
                    case ColumnDataType.Bool:
                        // Numeric flags are tried before words: "1" or "-3" give "True", "0" gives
                        // "False", "true" gives "True", and unreadable text such as "yes" gives
                        // "False".
                        if (int.TryParse(text, out int flag))
                        {
                            displayValue = flag == 0 ? "False" : "True";
                        }
                        else if (bool.TryParse(text, out bool boolValue))
                        {
                            displayValue = boolValue ? "True" : "False";
                        }
                        else
                        {
                            displayValue = "False";
                        }
                        break;
                    case ColumnDataType.Decimal:
                    case ColumnDataType.Double:
                        // Decimal values are also parsed as double. Both the parse and the output
                        // use the current culture's number format.
                        displayValue = double.TryParse(text, out double doubleValue) ? doubleValue.ToString() : "0.0";
                        break;
                    case ColumnDataType.DateTime:
                    case ColumnDataType.Date:
                    case ColumnDataType.Time:
                        try
                        {
                            // Unparseable date text falls back to the current time rather than
                            // failing. The format string is still applied to it, so a bad format
                            // is caught below.
                            if (global::System.DateTime.TryParse(text, out global::System.DateTime parsed))
                            {
                                displayValue = parsed.ToString(dateFormat);
                            }
                            else
                            {
                                displayValue = global::System.DateTime.Now.ToString(dateFormat);
                            }
                        }
                        catch (global::System.Exception)
                        {
                            return "[Invalid date format]";
                        }
                        break;
                    default:
                        // Types not listed here return the raw text without passing through the
                        // parameter function.
                        return text;
                }
                if (Attribute is global::PelneRex.Resonance.Attribute.AttributeParameter parameter)
                {
                    displayValue = parameter.EvaluateParameterFunction(displayValue, false).ToString();
                }
                return displayValue;
            }

            // A DateTime preview value is formatted whether or not an attribute is set.
            if (PreviewValue is global::System.DateTime dateValue)
            {
                try
                {
                    return dateValue.ToString(dateFormat);
                }
                catch (global::System.Exception)
                {
                    return "[Invalid date format]";
                }
            }
            // Any other boxed value, such as an int 5, becomes "5" through its own ToString, with
            // no data-type or parameter-function handling.
            return PreviewValue.ToString();
        }
    }
}

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class PreviewParameterCollection : PelneRex.Shared.Serialization.SerializorBase
    {
        private global::System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.PreviewParameter> _Parameters;

        public PreviewParameterCollection()
        {
            _Parameters = new global::System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.PreviewParameter>();
        }

        public PreviewParameterCollection(global::System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.PreviewParameter> parameters)
        {
            _Parameters = parameters;
        }

        /// <summary>
        /// Assigning the same list instance does nothing, so no change notification is raised. Only
        /// a different reference counts as a change.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("pps")]
        public global::System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.PreviewParameter> Parameters
        {
            get
            {
                return _Parameters;
            }
            set
            {
                if (_Parameters == value)
                {
                    return;
                }
                _Parameters = value;
                RaisePropertyChanged("Parameters");
            }
        }

        /// <summary>
        /// The combined collection wraps this instance's own list, so parameters added here also
        /// appear in this collection's Parameters. A null argument throws when enumerated.
        /// </summary>
        public PreviewParameterCollection CombineParameters(global::System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.PreviewParameter> parameters)
        {
            var combined = new PreviewParameterCollection { Parameters = _Parameters };
            foreach (var ppNew in parameters)
            {
                // A match needs both attributes to be non-null and to share an ID. As a result, a
                // parameter without an attribute is always added. Of two incoming parameters with
                // the same ID, only the first is added, because the second then finds the first in
                // the list.
                bool exists = combined.Parameters.Where(ppExisting =>
                    ppExisting.Attribute != null &&
                    ppNew.Attribute != null &&
                    ppNew.Attribute.ID == ppExisting.Attribute.ID).Any();
                if (!exists)
                {
                    combined.Parameters.Add(ppNew);
                }
            }
            return combined;
        }
    }
}

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class PushNotificationDirectTemplate : PelneRex.Resonance.Process.Interactions.Offers.PushNotificationTemplateBase
    {
        public override string DeliveryMethod
        {
            get
            {
                return "Push Notification Direct";
            }
        }
        public override string TypeName
        {
            get
            {
                return "Push Notification Direct Template";
            }
        }
        public override PelneRex.Resonance.Process.Interactions.Offers.DeliveryTypes DeliveryType
        {
            get
            {
                return global::PelneRex.Resonance.Process.Interactions.Offers.DeliveryTypes.Direct;
            }
        }
        /// <summary>
        /// A new prefixed list is built on every read. An issue "Missing title" on a template named
        /// Promo becomes "[Promo] Missing title".
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                global::System.Collections.Generic.List<string> issues = base.ValidationIssues;
                string name = this.Name;
                // Both null and empty names fall back to the localized placeholder.
                if (string.IsNullOrEmpty(this.Name))
                {
                    name = global::PelneRex.Shared.Globalization.Shared.UnnamedPushNotificationDirectTemplate;
                }

                // Only a landing-page action is checked here. The landing page counts as
                // personalized if it has any preview parameters or dynamic content. The issue is
                // added before prefixing, so it carries the template name like the others.
                if (this.NotifyAction == global::PelneRex.Resonance.Process.Interactions.Offers.MessageActionEnum.LandingPage &&
                    (this.LandingPage.GetPreviewParameters().Any() || this.LandingPage.HasDynamicContent))
                {
                    issues.Add((string)global::PelneRex.Shared.Validation.ValidationIssue.PersonalizationIsNotSupportedInLandingPage());
                }

                var itemsToStandardise = new global::System.Collections.Generic.List<string>();
                foreach (var issue in issues)
                {
                    itemsToStandardise.Add("[" + name + "] " + issue);
                }
                return itemsToStandardise;
            }
        }
    }
}

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Marked Serializable and also mapped through the short Serializor keys "tag" and "aC".
    /// </summary>
    [global::System.Serializable]
    public class PushNotificationRetargetTag : global::PelneRex.Shared.Serialization.PersistanceObjectBase
    {
        private string _tag;
        private global::PelneRex.Resonance.Process.Interactions.Offers.TagActionEnum _action;

        [global::PelneRex.Shared.Serialization.SerializorProperty("tag")]
        public string Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                // Setting the value it already holds returns early, so listeners are notified only
                // on a real change. Strings compare by value here.
                if (_tag == value)
                {
                    return;
                }
                _tag = value;
                RaisePropertyChanged("Tag");
            }
        }
        [global::PelneRex.Shared.Serialization.SerializorProperty("aC")]
        public global::PelneRex.Resonance.Process.Interactions.Offers.TagActionEnum Action
        {
            get
            {
                return _action;
            }
            set
            {
                // The same guard applies to the enum, so reassigning the current action raises no
                // notification.
                if (_action == value)
                {
                    return;
                }
                _action = value;
                RaisePropertyChanged("Action");
            }
        }
    }
}

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class PushNotificationTemplate : PelneRex.Resonance.Process.Interactions.Offers.PushNotificationTemplateBase
    {
        public override string DeliveryMethod
        {
            get
            {
                return "Push Notification";
            }
        }
        public override string TypeName
        {
            get
            {
                return "Push Notification Template";
            }
        }
        public override global::PelneRex.Resonance.Process.Interactions.Offers.DeliveryTypes DeliveryType
        {
            get
            {
                return global::PelneRex.Resonance.Process.Interactions.Offers.DeliveryTypes.Broadcast;
            }
        }
        /// <summary>
        /// Identical to the direct template's rule except that no landing-page check is made. Each
        /// base issue gets the name prefix, with an empty or null name replaced by the localized
        /// placeholder.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                global::System.Collections.Generic.List<string> issues = base.ValidationIssues;
                string name = this.Name;
                if (string.IsNullOrEmpty(this.Name))
                {
                    name = global::PelneRex.Shared.Globalization.Shared.UnnamedPushNotificationTemplate;
                }
                var itemsToStandardise = new global::System.Collections.Generic.List<string>();
                foreach (var issue in issues)
                {
                    itemsToStandardise.Add("[" + name + "] " + issue);
                }
                return itemsToStandardise;
            }
        }
    }
}

/*
 * A text condition that keeps one or more strings in an observable collection and watches that
 * collection, so edits made in place refresh the edit status and the description. Value offers a
 * single-string view over the same collection. With more than one string, AddCacheXML rewrites
 * IsEqualTo and IsNotEqualTo as the list operators and writes the strings as V elements. Any other
 * operator with several strings caches only the first one.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A text condition: the value compared with one or more strings under the operator. Several
    /// values with IsEqualTo (IsNotEqualTo) pass when the value equals any (none) of them, and are
    /// cached as IsInList (IsNotInList) with a &lt;V&gt; element a value; one value is cached as v.
    /// </summary>
    [Serializable]
    public class DecisionAttributeString : DecisionAttributeBase
    {
        private DecisionAttributeStringOperator _operator = DecisionAttributeStringOperator.IsEqualTo;
        /// <summary>
        /// The constructor sets this to a real collection; the null! only satisfies the compiler
        /// until then.
        /// </summary>
        private ObservableCollection<DecisionStringValue> _values = null!;

        public DecisionAttributeString()
        {
            // This goes through the setter rather than the field so that the CollectionChanged
            // handler is attached from the start.
            Values = new ObservableCollection<DecisionStringValue>();
        }

        public override FactoryItemType ItemType => FactoryItemType.String;

        [SerializorProperty("op")]
        public DecisionAttributeStringOperator Operator
        {
            get { return _operator; }
            set
            {
                if (_operator == value)
                {
                    return;
                }
                _operator = value;
                RaisePropertyChanged("Operator");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("vals")]
        public ObservableCollection<DecisionStringValue> Values
        {
            get { return _values; }
            set
            {
                if (_values != null)
                {
                    // The handler is removed from the collection being replaced, so later edits to
                    // that old collection no longer touch this attribute.
                    _values.CollectionChanged -= Values_CollectionChanged;
                }
                _values = value ?? new ObservableCollection<DecisionStringValue>();
                _values.CollectionChanged += Values_CollectionChanged;
                RaisePropertyChanged("Values");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>
        /// Fires on adds, removes and replacements inside the current collection, which the Values
        /// setter itself never sees.
        /// </summary>
        private void Values_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            RaiseCriterionDescriptionChange();
        }

        /// <summary>The first value; setting it makes it the only value.</summary>
        public string? Value
        {
            get { return _values.FirstOrDefault()?.Value; }
            set
            {
                // This always replaces the whole collection with a single entry. Setting null
                // gives one entry holding null, not an empty list.
                Values = new ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = value } };
            }
        }

        /// <summary>The values the designer offers for this attribute.</summary>
        [SerializorProperty("pdv")]
        public List<string>? PredefinedValues { get; set; }

        /// <summary>The longest value the designer accepts (0: no limit).</summary>
        [SerializorProperty("msl")]
        public int MaxStringLimit { get; set; }

        private bool IsValueless => _operator == DecisionAttributeStringOperator.Exists || _operator == DecisionAttributeStringOperator.NotExists;

        public override string CriterionDescription
        {
            get
            {
                string text = Name + " " + OperatorText(_operator);
                if (IsValueless)
                {
                    return text;
                }
                if (IsUsingPlaceholderParameter && PlaceholderParameter != null)
                {
                    return text + " [" + PlaceholderParameter.Name + "]";
                }
                // Example: values a and b append 'a' or 'b' after the operator text, and a null
                // entry shows as ''. An empty list leaves just a trailing space.
                return text + " " + string.Join(" or ", _values.Select(v => "'" + v.Value + "'"));
            }
        }

        protected override void AddCacheXML(XElement attributeElement)
        {
            string op = _operator.ToString();
            // Example: IsEqualTo with values x and y caches op="IsInList" and two V elements,
            // while IsEqualTo with only x caches op="IsEqualTo" and v="x".
            if (!IsValueless && _values.Count > 1)
            {
                if (_operator == DecisionAttributeStringOperator.IsEqualTo)
                {
                    op = "IsInList";
                }
                else if (_operator == DecisionAttributeStringOperator.IsNotEqualTo)
                {
                    op = "IsNotInList";
                }
            }
            attributeElement.SetAttributeValue("op", op);
            if (IsValueless)
            {
                return;
            }
            // This matches the rewritten list operators, and also any operator whose own name ends
            // in InList.
            if (op.EndsWith("InList", StringComparison.Ordinal))
            {
                foreach (DecisionStringValue value in _values)
                {
                    // A null string is written as empty text, so every entry still gets its V
                    // element.
                    attributeElement.Add(new XElement("V", value.Value ?? string.Empty));
                }
            }
            else if (_values.Any())
            {
                // With one value, or with several under an operator that is not rewritten, only
                // the first value is cached. With no values, no v attribute is written.
                attributeElement.SetAttributeValue("v", _values[0].Value ?? string.Empty);
            }
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeString
            {
                Operator = _operator,
                Values = new ObservableCollection<DecisionStringValue>(_values.Select(v => new DecisionStringValue { Value = v.Value })),
                PredefinedValues = PredefinedValues?.ToList(),
                MaxStringLimit = MaxStringLimit
            };
        }
    }
}

/*
 * Wraps an attribute as a cell code dimension and keeps its list of selectable values in step with
 * the attribute's own value list. The Attribute setter subscribes to the attribute's change
 * events. When the attribute reports its value list as Loaded, the dimension announces
 * AreAvailableValuesPopulated and rebuilds its available values from that list. Parameters and
 * validation issues extend the base results with the attribute's parameters and one
 * attribute-specific check.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Dimension representing an attribute value. The attribute's values
    /// may or may not be enumerated (depends on attribute type).
    /// </summary>
    public class CellCodeDimensionAttribute : CellCodeDimensionBase
    {
        public CellCodeDimensionAttribute()
        {
        }

        public CellCodeDimensionAttribute(IAttribute attribute)
        {
            Attribute = attribute;
            Name = attribute.Name;
        }

        public override bool CanAddCustomSelectedValues { get { return true; } }

        /// <summary>
        /// True only once the attribute's value list reports Loaded; _Attribute_PropertyChanged
        /// raises the change notification when that happens.
        /// </summary>
        public override bool AreAvailableValuesPopulated { get { return _attribute.ValueListLoadState == eValueListLoadState.Loaded; } }

        private IAttribute _attribute = null;
        [SerializorProperty("attr", IsDynamic = true)]
        public IAttribute Attribute
        {
            get { return _attribute; }
            set
            {
                if (_attribute == value)
                {
                    return;
                }
                // Unhooks the old attribute so a replaced attribute that finishes loading later no
                // longer rebuilds this dimension's values.
                if (_attribute != null)
                {
                    _attribute.PropertyChanged -= new PropertyChangedEventHandler(_Attribute_PropertyChanged);
                }
                _attribute = value;
                if (_attribute != null)
                {
                    _attribute.PropertyChanged += new PropertyChangedEventHandler(_Attribute_PropertyChanged);
                }
                RaisePropertyChanged("Attribute");
                // Validation issues depend on the attribute, so any replacement, including null,
                // triggers revalidation.
                ValidationStateChanged();
            }
        }

        void _Attribute_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only when the load state becomes Loaded; other property changes on the
            // attribute are ignored.
            if (e.PropertyName == "ValueListLoadState" && _attribute.ValueListLoadState == eValueListLoadState.Loaded)
            {
                RaisePropertyChanged("AreAvailableValuesPopulated");
                SetAvailableValues();
            }
        }

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var list = base.Parameters;
                if (_attribute != null)
                {
                    list.AddRange(_attribute.Parameters, true);
                }
                return list;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // The else-if chain adds at most one attribute issue, checked in order: pattern
                // set, unsupported in cell lists, anonymous database, PII. For example, a
                // PatternSet attribute that is also a PII field reports only the pattern set
                // issue.
                if (_attribute != null
                    && _attribute.DataType == DatabaseObjects.ColumnDataType.PatternSet)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.TheAttributeDoesNotExposeAnyValues(_attribute.Name));
                }
                else if (_attribute != null
                    && !_attribute.IsSupportedInCellLists)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.TheAttributeIsNotSupportedForUseInCellLists(_attribute.Name));
                }
                else if (_attribute != null
                    && _attribute.IsAnonymousDB)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat(_attribute.Name));
                }
                else if (_attribute?.IsPIIField == true)
                {
                    issues.Add("The attribute " + _attribute.Name + " is a PII field");
                }
                return issues;
            }
        }

        public override IAttribute GetAttribute()
        {
            return _attribute;
        }

        public override void SetAvailableValues()
        {
            if (_attribute != null && _attribute.ValueListLoadState == eValueListLoadState.Loaded)
            {
                // The list is replaced wholesale, and only when the values are loaded; otherwise
                // the previous list is left as it was.
                _AvailableValues = new List<AttributeConstant>();
                foreach (var attrValue in _attribute.ValueList)
                {
                    // A value is skipped only when IsNullCount is true and TableCount is 0.
                    if (!attrValue.IsNullCount || attrValue.TableCount != 0)
                    {
                        var attrConstant = attrValue.GetConstant();
                        // Matching compares ToString text, and two nulls also match, so a selected
                        // value of 5 matches an attribute constant whose value prints as "5". The
                        // existing selected instance is reused so that it stays the same object in
                        // both lists.
                        var matchingSelected = SelectedValues.Where(sV => (sV.Value == null && attrConstant.Value == null) || (sV.Value != null && attrConstant.Value != null && sV.Value.ToString() == attrConstant.Value.ToString())).FirstOrDefault();
                        if (matchingSelected != null)
                        {
                            _AvailableValues.Add(matchingSelected);
                        }
                        else
                        {
                            _AvailableValues.Add(attrConstant);
                        }
                    }
                }
            }
        }
    }
}

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The common part of every decision attribute (one condition of a decision rule). It names the
    /// value that is tested (ParameterID, and the parameter name: ParameterNameOverride, else Name);
    /// subclasses add the operator and the values. Its cache XML is the realtime form that the web
    /// tier's WebAttribute reads: &lt;Attr pID p t [vt] [cmpP]&gt;, where t is the ItemType, vt the
    /// days a database value stays fresh and cmpP the placeholder parameter that stands in for the
    /// value; each subclass writes its own operator and values into it (AddCacheXML).
    /// </summary>
    [Serializable]
    public abstract class DecisionAttributeBase : SerializationCollectionItem, IDecisionAttribute
    {
        private Guid _parameterID;
        private bool _isUserDefined;
        private double _daysLifetime;
        private string _parameterNameOverride = string.Empty;
        private bool _isNestedDecisionAttribute;
        private Attribute.IAttribute? _databaseAttribute;
        private DocumentDatabaseDecision? _subfilter;
        private bool _isUsingPlaceholderParameter;
        private IParameter? _placeholderParameter;
        private XElement? _attributeCacheXML;

        [SerializorProperty("pID")]
        public Guid ParameterID
        {
            get { return _parameterID; }
            set
            {
                if (_parameterID == value)
                {
                    return;
                }
                _parameterID = value;
                RaisePropertyChanged("ParameterID");
            }
        }

        public abstract FactoryItemType ItemType { get; }

        [SerializorProperty("iUD")]
        public bool IsUserDefined
        {
            get { return _isUserDefined; }
            set
            {
                _isUserDefined = value;
                RaisePropertyChanged("IsUserDefined");
            }
        }

        [SerializorProperty("dLt")]
        public double DaysLifetime
        {
            get { return _daysLifetime; }
            set
            {
                _daysLifetime = value;
                RaisePropertyChanged("DaysLifetime");
            }
        }

        [SerializorProperty("pNO")]
        public string ParameterNameOverride
        {
            get { return _parameterNameOverride; }
            set
            {
                _parameterNameOverride = value ?? string.Empty;
                RaisePropertyChanged("ParameterNameOverride");
            }
        }

        /// <summary>The name the tested value goes by: the override when set, else the attribute's name.</summary>
        public string ParameterName => string.IsNullOrEmpty(_parameterNameOverride) ? Name : _parameterNameOverride;

        [SerializorProperty("iNDA")]
        public bool IsNestedDecisionAttribute
        {
            get { return _isNestedDecisionAttribute; }
            set
            {
                _isNestedDecisionAttribute = value;
                RaisePropertyChanged("IsNestedDecisionAttribute");
            }
        }

        /// <summary>Extra cache details (such as a cached attribute list's) added inside the attribute's cache element.</summary>
        public void SetAttributeCacheXML(XElement cacheXML)
        {
            _attributeCacheXML = cacheXML;
        }

        /// <summary>The condition in words; subclasses give the operator and values.</summary>
        public virtual string CriterionDescription => Name;

        /// <summary>The condition in words, followed by its subfilter's conditions when it has one.</summary>
        public virtual string FullCriterionDescription
        {
            get
            {
                string description = CriterionDescription;
                if (_subfilter != null && _subfilter.DecisionItems.Any())
                {
                    string joiner = _subfilter.AndOrMode == DecisionRuleAndOr.Or ? " or " : " and ";
                    description += " where " + string.Join(joiner, _subfilter.DecisionItems
                        .OfType<IDecisionAttribute>().Select(a => a.FullCriterionDescription));
                }
                return description;
            }
        }

        [SerializorProperty("dbAttr")]
        public Attribute.IAttribute DatabaseAttribute
        {
            get { return _databaseAttribute!; }
            set
            {
                _databaseAttribute = value;
                RaisePropertyChanged("DatabaseAttribute");
            }
        }

        public DatabaseTable DatabaseTable => _databaseAttribute?.DatabaseTable!;

        public void RaiseCriterionDescriptionChange()
        {
            RaisePropertyChanged(this, "CriterionDescription", false);
            RaisePropertyChanged(this, "FullCriterionDescription", false);
        }

        public virtual bool IsSubfilterSupported => false;

        [SerializorProperty("subF")]
        public DocumentDatabaseDecision Subfilter
        {
            get { return _subfilter!; }
            set
            {
                _subfilter = value;
                RaisePropertyChanged("Subfilter");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("iUPP")]
        public bool IsUsingPlaceholderParameter
        {
            get { return _isUsingPlaceholderParameter; }
            set
            {
                _isUsingPlaceholderParameter = value;
                RaisePropertyChanged("IsUsingPlaceholderParameter");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("phP")]
        public IParameter PlaceholderParameter
        {
            get { return _placeholderParameter!; }
            set
            {
                _placeholderParameter = value;
                RaisePropertyChanged("PlaceholderParameter");
                RaiseCriterionDescriptionChange();
            }
        }

        #region IDecisionItem

        public IDecisionRule ParentRule { get; set; } = null!;

        public virtual bool HasCustomCacheXML => false;

        public virtual void AddCustomCachXML(IDecisionRule parentRule, XElement ruleElem)
        {
            ruleElem.Add(GetCacheXML());
        }

        public XElement GetCacheXML()
        {
            var attributeElement = new XElement("Attr",
                new XAttribute("pID", ParameterID),
                new XAttribute("p", ParameterName ?? string.Empty),
                new XAttribute("t", ItemType.ToString()));
            if (DaysLifetime > 0)
            {
                attributeElement.SetAttributeValue("vt", DaysLifetime.ToString(CultureInfo.InvariantCulture));
            }
            if (IsUsingPlaceholderParameter && _placeholderParameter != null)
            {
                attributeElement.SetAttributeValue("cmpP", _placeholderParameter.Name);
            }
            AddCacheXML(attributeElement);
            if (_attributeCacheXML != null)
            {
                attributeElement.Add(new XElement(_attributeCacheXML));
            }
            return attributeElement;
        }

        /// <summary>Writes the operator and values into the attribute's cache element.</summary>
        protected abstract void AddCacheXML(XElement attributeElement);

        /// <summary>A new attribute of the subclass's type holding the subclass's own settings.</summary>
        protected abstract IDecisionAttribute CreateClone();

        /// <summary>A copy (with a new ID) holding the same parameter, name and settings.</summary>
        public IDecisionItem Clone()
        {
            IDecisionAttribute clone = CreateClone();
            clone.Name = Name;
            clone.Description = Description;
            clone.ParameterID = ParameterID;
            clone.IsUserDefined = IsUserDefined;
            clone.DaysLifetime = DaysLifetime;
            clone.ParameterNameOverride = ParameterNameOverride;
            clone.IsNestedDecisionAttribute = IsNestedDecisionAttribute;
            if (_databaseAttribute != null)
            {
                clone.DatabaseAttribute = _databaseAttribute;
            }
            if (_subfilter != null)
            {
                clone.Subfilter = (DocumentDatabaseDecision)_subfilter.Clone();
            }
            clone.IsUsingPlaceholderParameter = IsUsingPlaceholderParameter;
            if (_placeholderParameter != null)
            {
                clone.PlaceholderParameter = _placeholderParameter;
            }
            return clone;
        }

        public virtual void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
        }

        public virtual void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
        }

        public virtual void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
        }

        /// <summary>The placeholder parameter, when the attribute uses one.</summary>
        public ParameterList<IParameter> RuleMetaItems
        {
            get
            {
                var list = new ParameterList<IParameter>();
                if (IsUsingPlaceholderParameter && _placeholderParameter != null)
                {
                    list.Add(_placeholderParameter);
                }
                return list;
            }
        }

        #endregion

        public override Type GetParentCollectionType() => typeof(DecisionRuleBase);

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return ReferenceEquals(_databaseAttribute, depObj) || ReferenceEquals(_placeholderParameter, depObj) || ReferenceEquals(_subfilter, depObj);
        }

        /// <summary>An operator in words: IsGreaterThanOrEqualTo gives "is greater than or equal to".</summary>
        protected static string OperatorText(Enum op)
        {
            return System.Text.RegularExpressions.Regex.Replace(op.ToString(), "(?<!^)([A-Z])", " $1").ToLowerInvariant();
        }

        /// <summary>The number in the invariant form the cache uses.</summary>
        protected static string ToCacheString(double value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>The date in the round-trip form the cache uses.</summary>
        protected static string ToCacheString(DateTime value) => value.ToString("o", CultureInfo.InvariantCulture);
    }
}

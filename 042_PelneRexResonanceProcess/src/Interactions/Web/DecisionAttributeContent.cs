/*
 * A decision attribute that tests what a smart asset has served, and so drives content decisions.
 * The asset is found either by a context name with an optional slot, or by the asset attached to
 * the parent rule. The parent rule can be a content rule or an orchestration rule. Each setter
 * skips unchanged values and raises its own change notification. Most setters also refresh the
 * computed CriterionDescription. A nested criterion, if set, is monitored for edit and validation
 * status, and its description changes are forwarded. CreateClone copies settings and clones the
 * criterion, AddCacheXML writes a TypeDetails element, and ValidationIssues joins the criterion's
 * issues with this attribute's own.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// The asset source is resolved in a fixed order: the context name when UseContext is set,
    /// otherwise the content rule's dynamic content, otherwise the orchestration rule's file asset.
    /// CriterionDescription, AddCacheXML and ValidationIssues all follow this same order, so a
    /// change to one usually needs the same change in the others.
    /// </summary>
    public class DecisionAttributeContent : DecisionAttributeBase
    {
        #region Fields
        private bool _useContext;
        private String _contextName;
        private String _contextSlotName;
        private bool _isSelectingOnIndex = false;
        private bool _isSelectingOnImpressionCount;
        private IDecisionAttribute _decisionCriteron;
        private DecisionAttributeNumericOperator _impressionsOperator;
        /// <summary>
        /// Starts at 1, so a new attribute that switches to impression-count mode compares against
        /// 1 until a value is set.
        /// </summary>
        private int _impressionsValue = 1;
        #endregion

        #region Properties

        [SerializorProperty("uCxt")]
        public bool UseContext
        {
            get { return _useContext; }
            set
            {
                // The equality guard stops an unchanged assignment from raising notifications,
                // revalidation and a description refresh.
                if (_useContext == value)
                {
                    return;
                }

                _useContext = value;
                this.RaisePropertyChanged("UseContext");
                // Validation depends on this flag, because ValidationIssues checks ContextName
                // only while UseContext is on. The validation state is therefore re-raised here.
                this.ValidationStateChanged();

                // CriterionDescription is computed and has no setter, so listeners are told
                // separately that it changed.
                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        [SerializorProperty("cxN")]
        public String ContextName
        {
            get { return _contextName; }
            set
            {
                if (_contextName == value)
                {
                    return;
                }

                _contextName = value;
                this.RaisePropertyChanged("ContextName");
                // A blank ContextName while UseContext is on produces a validation issue, so a
                // change here can alter the validation state.
                this.ValidationStateChanged();

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        [SerializorProperty("cxSN")]
        public String ContextSlotName
        {
            get { return _contextSlotName; }
            set
            {
                if (_contextSlotName == value)
                {
                    return;
                }

                _contextSlotName = value;
                this.RaisePropertyChanged("ContextSlotName");

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        [SerializorProperty("iSI")]
        public bool IsSelectingOnIndex
        {
            get { return _isSelectingOnIndex; }
            set
            {
                if (_isSelectingOnIndex == value)
                {
                    return;
                }

                _isSelectingOnIndex = value;
                this.RaisePropertyChanged("IsSelectingOnIndex");

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        [SerializorProperty("iIC")]
        public bool IsSelectingOnImpressionCount
        {
            get { return _isSelectingOnImpressionCount; }
            set
            {
                if (_isSelectingOnImpressionCount == value)
                {
                    return;
                }

                _isSelectingOnImpressionCount = value;
                this.RaisePropertyChanged("IsSelectingOnImpressionCount");
            }
        }

        /// <summary>
        /// Builds a readable sentence in three parts: a prefix, the criterion text, then the asset.
        /// For example, with no criterion, UseContext on, ContextName "Home" and slot "hero", the
        /// result is "Latest smart asset with context 'Home' ('hero') ", including the trailing
        /// space.
        /// </summary>
        public override String CriterionDescription
        {
            get
            {
                StringBuilder crit = new StringBuilder(128);

                // Impression-count mode builds a throwaway numeric attribute named "Impression
                // count" and uses its description as the prefix. It then appends " when " and the
                // criterion text plus " for " if a criterion is set.
                if (_isSelectingOnImpressionCount)
                {
                    crit.Append(new DecisionAttributeNumeric { Name = "Impression count", Operator = _impressionsOperator, Value = _impressionsValue}.CriterionDescription);
                    crit.Append(" when ");

                    if (_decisionCriteron != null)
                    {
                        crit.Append(_decisionCriteron.CriterionDescription);
                        crit.Append(" for ");
                    }
                }
                else
                {
                    

                    // The two "has served" string operators replace the "Latest " prefix with
                    // their own wording. The block below skips their criterion text. Any other
                    // criterion, or none, gets "Latest ", e.g. "Latest smart asset" when nothing
                    // else is set.
                    if (_decisionCriteron is DecisionAttributeString && (((DecisionAttributeString)_decisionCriteron).Operator == DecisionAttributeStringOperator.HasVisitorServedAny || ((DecisionAttributeString)_decisionCriteron).Operator == DecisionAttributeStringOperator.HasVisitorServedNone))
                    {
                        var op = (DecisionAttributeString)_decisionCriteron;
                        if (op.Operator == DecisionAttributeStringOperator.HasVisitorServedAny)
                        {
                            crit.Append("Has served any result for ");
                        }
                        else
                        {
                            crit.Append("Has served no result for ");
                        }
                    }
                    else
                    {
                        crit.Append("Latest ");
                    }
                    if (_decisionCriteron != null)
                    {
                        var op = _decisionCriteron as DecisionAttributeString;
                        // Repeats the operator test so the criterion's own text is appended only
                        // when the "has served" wording was not used.
                        if (op == null ||(op.Operator != DecisionAttributeStringOperator.HasVisitorServedAny && op.Operator != DecisionAttributeStringOperator.HasVisitorServedNone))
                        {
                            crit.Append(_decisionCriteron.CriterionDescription);
                            crit.Append(" for ");
                        }
                    }
                }

                // The asset part follows the source order. A context name (or just the word
                // context if blank) comes first, with the slot in brackets only when it is
                // non-blank. Next is the content rule's asset name, then the orchestration rule's
                // file asset name, and otherwise the bare words "smart asset".
                if (_useContext)
                {
                    if (!String.IsNullOrWhiteSpace(_contextName))
                    {
                        crit.Append($"smart asset with context '{_contextName}'");
                    }
                    else
                    {
                        crit.Append("smart asset with context");
                    }
                    if (!String.IsNullOrWhiteSpace(_contextSlotName))
                    {
                        crit.Append($" ('{_contextSlotName}') ");
                    }
                }
                else if (this.ParentRule != null && this.ParentRule is ContentDecisionRule && (this.ParentRule as ContentDecisionRule).DynamicContent!=null)
                {
                    crit.Append($"smart asset '{(this.ParentRule as ContentDecisionRule).DynamicContent.Name}'");
                }
                else if (this.ParentRule != null && this.ParentRule is OrchestrationDecisionRule && (this.ParentRule as OrchestrationDecisionRule).FileAsset != null)
                {
                    crit.Append($"smart asset '{(this.ParentRule as OrchestrationDecisionRule).FileAsset.Name}'");
                }
                else
                {
                    crit.Append("smart asset");
                }

                return crit.ToString();
            }
        }

        /// <summary>
        /// Returns the name of the parent rule's asset, checking a content rule before an
        /// orchestration rule. Returns null when neither has one. UseContext is not consulted.
        /// </summary>
        public String DynamicContentFileName
        {
            get
            {
                if (this.ParentRule != null && this.ParentRule is ContentDecisionRule && (this.ParentRule as ContentDecisionRule).DynamicContent != null)
                {
                    return (this.ParentRule as ContentDecisionRule).DynamicContent.Name;
                }
                if (this.ParentRule != null && this.ParentRule is OrchestrationDecisionRule && (this.ParentRule as OrchestrationDecisionRule).FileAsset != null)
                {
                    return (this.ParentRule as OrchestrationDecisionRule).FileAsset.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Replacing the criterion detaches edit-status, validation-status and property-change
        /// handling from the old one before attaching to the new one. A discarded criterion then no
        /// longer affects this object's status or description. Null is allowed and simply leaves
        /// nothing attached.
        /// </summary>
        [SerializorProperty("dC", PropogateSaveStatus = true)]
        public IDecisionAttribute DecisionCriterion
        {
            get { return _decisionCriteron; }
            set
            {
                if (_decisionCriteron == value)
                {
                    return;
                }

                if (_decisionCriteron != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(_decisionCriteron);
                    this.UnmonitorChildObjectValidationStatusEvents(_decisionCriteron);
                    _decisionCriteron.PropertyChanged -= new PropertyChangedEventHandler(_DecisionCriteron_PropertyChanged);
                }

                _decisionCriteron = value;

                if (_decisionCriteron != null)
                {
                    this.MonitorChildObjectEditStatusEvents(_decisionCriteron);
                    this.MonitorChildObjectValidationStatusEvents(_decisionCriteron);
                    _decisionCriteron.PropertyChanged += new PropertyChangedEventHandler(_DecisionCriteron_PropertyChanged);
                }

                this.RaisePropertyChanged("DecisionCriterion");

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        /// <summary>
        /// This description embeds the child's text, so a change in the child's
        /// CriterionDescription is re-raised as a change of this attribute's description. Other
        /// child property changes are ignored here.
        /// </summary>
        private void _DecisionCriteron_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CriterionDescription")
            {
                this.RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("impOp")]
        public DecisionAttributeNumericOperator ImpressionsOperator
        {
            get { return _impressionsOperator; }
            set
            {
                if (_impressionsOperator == value)
                {
                    return;
                }

                _impressionsOperator = value;
                this.RaisePropertyChanged("ImpressionsOperator");

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        [SerializorProperty("val")]
        public int ImpressionsValue
        {
            get { return _impressionsValue; }
            set
            {
                if (_impressionsValue == value)
                {
                    return;
                }

                _impressionsValue = value;
                this.RaisePropertyChanged("ImpressionsValue");

                this.RaisePropertyChanged(this, "CriterionDescription", false);
            }
        }

        public override FactoryItemType ItemType
        {
            get { return FactoryItemType.DynamicContent; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Settings are copied through the public setters, so values that differ from the defaults
        /// raise notifications on the new object as it is built. The criterion is cloned rather
        /// than shared. Assigning it through DecisionCriterion makes the clone monitor its own
        /// copy.
        /// </summary>
        protected override IDecisionAttribute CreateClone()
        {
            var newAttribute = new DecisionAttributeContent()
            {
                Name = this.Name,
                Description = this.Description,
                UseContext = _useContext,
                ContextName = _contextName,
                ContextSlotName = _contextSlotName,
                ImpressionsOperator = _impressionsOperator,
                ImpressionsValue = _impressionsValue,
                IsSelectingOnImpressionCount = _isSelectingOnImpressionCount,
                IsSelectingOnIndex = _isSelectingOnIndex
            };
            if (_decisionCriteron != null)
            {
                newAttribute.DecisionCriterion = (IDecisionAttribute)_decisionCriteron.Clone();
            }
            return newAttribute;
        }

        /// <summary>
        /// Adds one TypeDetails child under attributeElement for the criterion type, the impression
        /// test and the asset reference. The criterion writes its own cache data directly onto
        /// attributeElement, not into TypeDetails.
        /// </summary>
        protected override void AddCacheXML(XElement attributeElement)
        {
            var elemeRule = new XElement("TypeDetails");

            if (_decisionCriteron != null)
            {
                elemeRule.SetAttributeValue("critType", _decisionCriteron.ItemType.ToString());
                _decisionCriteron.SetAttributeCacheXML(attributeElement);
            }

            if (_isSelectingOnImpressionCount)
            {
                // The impression test is stored as a Numeric-typed element with the operator's
                // enum name and the value as text, e.g. value "1" for the default threshold.
                var impElement = new XElement("impCount");
                impElement.SetAttributeValue("type", FactoryItemType.Numeric.ToString());
                impElement.SetAttributeValue("op", _impressionsOperator.ToString());
                impElement.SetAttributeValue("value", _impressionsValue.ToString());
                elemeRule.Add(impElement);
            }

            if(_useContext)
            {
                // In context mode the context name is written even when blank. The slot name is
                // written only when non-empty, with leading and trailing slashes trimmed, so
                // "/hero/" becomes "hero".
                elemeRule.SetAttributeValue("cxN", _contextName);
                if (!String.IsNullOrEmpty(_contextSlotName))
                {
                    elemeRule.SetAttributeValue("sNm", _contextSlotName.Trim('/'));
                }
            }
            else if (this.ParentRule != null && this.ParentRule is ContentDecisionRule && (this.ParentRule as ContentDecisionRule).DynamicContent != null)
            {
                // Outside context mode the asset is referenced by its PublishID as text, not by
                // name as in the description.
                elemeRule.SetAttributeValue("cID", (this.ParentRule as ContentDecisionRule).DynamicContent.PublishID.ToString());
            }
            else if (this.ParentRule != null && this.ParentRule is OrchestrationDecisionRule && (this.ParentRule as OrchestrationDecisionRule).FileAsset != null)
            {
                elemeRule.SetAttributeValue("cID", (this.ParentRule as OrchestrationDecisionRule).FileAsset.PublishID.ToString());
            }

            attributeElement.Add(elemeRule);
        }

        /// <summary>
        /// Starts from the base issues, adds the criterion's issues, then this attribute's own. A
        /// missing name falls back to the shared unnamed label, so each message still identifies
        /// its item.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                List<String> issueStrings = base.ValidationIssues;

                if (_decisionCriteron != null)
                {
                    issueStrings.AddRange(_decisionCriteron.ValidationIssues);
                }
                var name = this.Name;
                if (String.IsNullOrEmpty(name))
                {
                    name = PelneRex.Shared.Globalization.Shared.Unnamed;
                }
                if (_useContext)
                {
                    if (String.IsNullOrWhiteSpace(_contextName))
                    {
                        issueStrings.Add(ValidationIssue.PleaseProvideTheContentContext(name));
                    }
                }
                else if ((this.ParentRule == null || !(this.ParentRule is OrchestrationDecisionRule) || (this.ParentRule as OrchestrationDecisionRule).FileAsset == null) && !(this.ParentRule is ContentDecisionRule && (this.ParentRule as ContentDecisionRule).DynamicContent != null))
                {
                    // Reached when context mode is off and the parent is neither an orchestration
                    // rule with a file asset nor a content rule with dynamic content. These are
                    // the same cases where the description shows just "smart asset".
                    issueStrings.Add("[" + name + "] Please select the smart asset to use");
                }
                else
                {                    
                    // An asset is present here, but an orchestration rule whose file asset is an
                    // inbound message list is still reported as unsupported.
                    OrchestrationDecisionRule rule = this.ParentRule as OrchestrationDecisionRule;                    
                    if (rule != null && rule.FileAsset is Messages.MessageListInbound)
                    {
                        issueStrings.Add("[" + name + "] An advanced smart asset is not supported in this context");
                    }
                }
                // Index selection treats a numeric criterion's value as a list position from 0 to
                // 999 inclusive. For example, -1 or 1000 adds an issue while 0 and 999 pass.
                // Non-numeric criteria skip this check.
                if (_isSelectingOnIndex && _decisionCriteron is DecisionAttributeNumeric)
                {
                    var value = _decisionCriteron as DecisionAttributeNumeric;
                    if (value.Value < 0 || value.Value > 999)
                    {
                        issueStrings.Add(ValidationIssue.PleaseUseAListAssetIndexValueBetween0And999(name));
                    }
                }

                return issueStrings;
            }
        }

        #endregion
    }
}

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A condition that a model's output falls in one of its bands (a value range, a set of values
    /// or a relative date range). ParameterID is the model project's ID. The band's limits become
    /// the realtime conditions (as a band makes them for a document decision), all of which must
    /// hold: they are cached as one group &lt;Rule aoM="And"&gt; of "Attr" elements that read the
    /// visitor value the model's output is kept under (the model's score, or for a recommender the
    /// recommendation at RecommendationRanking).
    /// </summary>
    [Serializable]
    public class DecisionAttributeBand : DecisionAttributeBase
    {
        private IAttributeBand _band = null;
        private ColumnDataType _bandDataType = ColumnDataType.Decimal;
        private int _recommendationRanking = 1;

        public override FactoryItemType ItemType => FactoryItemType.Band;

        [SerializorProperty("band", IsDynamic = true)]
        public IAttributeBand Band
        {
            get { return _band; }
            set
            {
                _band = value;
                RaisePropertyChanged("Band");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>The data type of the model's output, which decides how the band's limits compare.</summary>
        [SerializorProperty("bDT")]
        public ColumnDataType BandDataType
        {
            get { return _bandDataType; }
            set
            {
                if (_bandDataType == value)
                {
                    return;
                }
                _bandDataType = value;
                RaisePropertyChanged("BandDataType");
            }
        }

        /// <summary>For a recommender: which recommendation (1 = the top one) is tested.</summary>
        [SerializorProperty("recRk")]
        public int RecommendationRanking
        {
            get { return _recommendationRanking; }
            set
            {
                if (_recommendationRanking == value)
                {
                    return;
                }
                _recommendationRanking = value;
                RaisePropertyChanged("RecommendationRanking");
            }
        }

        public override string CriterionDescription => Name + " is in band " + (_band?.Name ?? string.Empty);

        public override bool HasCustomCacheXML => true;

        /// <summary>Adds the band's conditions to the rule as one group that must pass.</summary>
        public override void AddCustomCachXML(IDecisionRule parentRule, XElement ruleElem)
        {
            XElement group = GetBandCacheXML(parentRule as ModelScoreDecisionRule);
            if (group != null)
            {
                ruleElem.Add(group);
            }
        }

        /// <summary>
        /// &lt;Rule aoM="And"&gt; holding one "Attr" element for each limit of the band, each reading the
        /// model's output value; null when the band sets no limit.
        /// </summary>
        public XElement GetBandCacheXML(ModelScoreDecisionRule parentRule)
        {
            if (_band == null)
            {
                return null;
            }
            var limits = new DocumentDatabaseDecision { AndOrMode = DecisionRuleAndOr.And };
            _band.AddDocDecisionItem(limits, ParameterName, _bandDataType);
            if (!limits.DecisionItems.Any())
            {
                return null;
            }
            string parameterID = GetOutputParameterID(parentRule?.ModelProject?.Model);
            var group = new XElement("Rule",
                new XAttribute("name", _band.Name ?? string.Empty),
                new XAttribute("aoM", DecisionRuleAndOr.And.ToString()));
            foreach (IDecisionItem item in limits.DecisionItems.OrderBy(i => i.Order))
            {
                XElement elemLimit = item.GetCacheXML();
                elemLimit.SetAttributeValue("pID", parameterID);
                elemLimit.SetAttributeValue("p", ParameterName ?? string.Empty);
                if (DaysLifetime > 0)
                {
                    elemLimit.SetAttributeValue("vt", DaysLifetime.ToString(CultureInfo.InvariantCulture));
                }
                group.Add(elemLimit);
            }
            return group;
        }

        /// <summary>
        /// The ID of the visitor value the band reads: the model's file ID (its score), or for a
        /// recommender that ID with the last two characters replaced by the rank (00 = the top one).
        /// Without the model the attribute's parameter ID.
        /// </summary>
        private string GetOutputParameterID(ModelProject model)
        {
            if (model == null)
            {
                return ParameterID.ToString();
            }
            string fileID = ModelScoreDecisionRule.GetModelFileID(model);
            if (model.ModelType == ModelProjectType.Recommender || model.ModelType == ModelProjectType.ItemToItemRecommender)
            {
                int rank = Math.Max(1, _recommendationRanking);
                return fileID.Substring(0, fileID.Length - 2) + (rank - 1).ToString("X2");
            }
            return fileID;
        }

        /// <summary>Not used: the band writes its own group (AddCustomCachXML).</summary>
        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", "IsEqualTo");
            attributeElement.SetAttributeValue("v", _band?.Name ?? string.Empty);
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeBand
            {
                Band = _band?.Copy(),
                BandDataType = _bandDataType,
                RecommendationRanking = _recommendationRanking
            };
        }
    }
}

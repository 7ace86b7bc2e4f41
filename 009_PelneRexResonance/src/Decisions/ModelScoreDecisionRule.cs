using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A realtime decision rule on the output of a model project: its items are the model's output
    /// bands (DecisionAttributeBand). Its cache XML is the rule's own (&lt;Rule id name aoM&gt; with the
    /// band conditions) followed by the model's details (GetModelXML), from which the realtime server
    /// scores the visitor with the model before the bands are tested.
    /// </summary>
    [Serializable]
    public class ModelScoreDecisionRule : DecisionRuleBase
    {
        private AttributeModelProject _modelProject = null;

        /// <summary>The model attribute whose output the bands are tested against.</summary>
        [SerializorProperty("mdl", IsDynamic = true)]
        public AttributeModelProject ModelProject
        {
            get { return _modelProject; }
            set
            {
                if (ReferenceEquals(_modelProject, value))
                {
                    return;
                }
                _modelProject = value;
                RaisePropertyChanged("ModelProject");
            }
        }

        /// <summary>One band item for each output band of the model.</summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            var items = new List<DecisionAttributeFactoryItem>();
            if (_modelProject?.Model == null)
            {
                return items;
            }
            foreach (IAttributeBand band in _modelProject.Model.OutputBands.OrderBy(b => b.Order))
            {
                items.Add(new DecisionAttributeFactoryItem
                {
                    ID = _modelProject.ModelProjectID,
                    Name = band.Name,
                    Description = band.Description,
                    ItemType = FactoryItemType.Band,
                    Attribute = _modelProject
                });
            }
            return items;
        }

        /// <summary>A band item holds the model's band of the factory item's name; other kinds as the base makes them.</summary>
        public override IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem)
        {
            if (factoryItem.ItemType != FactoryItemType.Band)
            {
                return base.CreateNewDecisionAttribute(factoryItem);
            }
            IAttributeBand band = _modelProject?.Model?.OutputBands.FirstOrDefault(b => b.Name == factoryItem.Name);
            return new DecisionAttributeBand
            {
                Name = factoryItem.Name,
                Description = factoryItem.Description,
                ParameterID = factoryItem.ID,
                IsUserDefined = factoryItem.IsUserDefined,
                DaysLifetime = factoryItem.DaysLifetime,
                Band = band,
                BandDataType = _modelProject?.OutputDataType ?? DatabaseObjects.ColumnDataType.Decimal,
                RecommendationRanking = _modelProject?.RecommendationRank ?? 1
            };
        }

        protected override IDecisionRule CreateClone()
        {
            return new ModelScoreDecisionRule { ModelProject = _modelProject };
        }

        /// <summary>The rule's conditions followed by the details of the model they read.</summary>
        public override XElement GetCacheXML()
        {
            XElement elemRule = base.GetCacheXML();
            XElement elemModel = GetModelXML(_modelProject?.Model);
            if (elemModel != null)
            {
                elemRule.Add(elemModel);
            }
            return elemRule;
        }

        /// <summary>
        /// The realtime description of a model: &lt;ModelDetails modelID type name fileID lookupLocation&gt;
        /// with one &lt;Inp i p [calID]&gt; for each input (the model's field and the parameter that feeds
        /// it). fileID is the visitor value the score is kept under (a recommender keeps its ranked
        /// results under the same ID with the last two characters replaced by the rank). Null for no model.
        /// </summary>
        public static XElement GetModelXML(ModelProject model)
        {
            if (model == null)
            {
                return null;
            }
            var elemModel = new XElement("ModelDetails",
                new XAttribute("modelID", model.APIModelID ?? string.Empty),
                new XAttribute("type", model.ModelType.ToString()),
                new XAttribute("name", model.Name ?? string.Empty),
                new XAttribute("fileID", GetModelFileID(model)),
                new XAttribute("lookupLocation", model.RecommendationLookupLocation.ToString()));
            foreach (ModelAttributeMap map in model.AttributeMaps.Where(m => m != null && !string.IsNullOrEmpty(m.ModelFieldName)))
            {
                var elemInput = new XElement("Inp", new XAttribute("i", map.ModelFieldName));
                if (map.Attribute != null)
                {
                    elemInput.SetAttributeValue("p", map.Attribute.Name);
                    if (map.Attribute is AttributeParameter parameter && parameter.CALID.HasValue)
                    {
                        elemInput.SetAttributeValue("calID", parameter.CALID.Value);
                    }
                }
                elemModel.Add(elemInput);
            }
            return elemModel;
        }

        /// <summary>The ID of the visitor value that holds the model's score: the model project's ID.</summary>
        public static string GetModelFileID(ModelProject model)
        {
            return model.ID.ToString();
        }
    }
}

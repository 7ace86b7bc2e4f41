using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A scorecard: weighted decision rules whose passed weights add up to a visitor's score. Its
    /// cache XML is what the web tier's scorecard reads: &lt;Scorecard id name cacheEnabled dbIdent&gt;
    /// with one &lt;Weight op val&gt;&lt;Rule .../&gt;&lt;/Weight&gt; per line.
    /// </summary>
    [Serializable]
    public class DecisionScorecard : SerializorBase, IPublishable
    {
        [SerializorProperty("w")]
        public List<DecisionScorecardWeight> Weights { get; set; } = new List<DecisionScorecardWeight>();

        /// <summary>The rules the scorecard weighs.</summary>
        public IEnumerable<IDecisionRule> Rules => Weights.Where(w => w.Rule != null).Select(w => w.Rule);

        [SerializorProperty("dbC")]
        public bool IsDatabaseCacheEnabled { get; set; }

        private string? _databaseIdentifier;

        /// <summary>The name the score is kept under in the database; the scorecard's name unless set.</summary>
        [SerializorProperty("dbI")]
        public string DatabaseIdentifier
        {
            get { return string.IsNullOrWhiteSpace(_databaseIdentifier) ? Name : _databaseIdentifier!; }
            set { _databaseIdentifier = value; }
        }

        [SerializorProperty("pubID")]
        public Guid PublishID { get; set; }

        public string PublishedIdentifier => (PublishID == Guid.Empty ? ID : PublishID).ToString();

        public string PublishedObjectType => GetType().Name;

        public string GetPublishMeta() => Name;

        /// <summary>A rule can be weighed in unless it is this scorecard or holds it (a circular reference).</summary>
        public bool CanAddRule(IDecisionRule rule) => rule != null && rule.ID != ID && rule.GetRule(ID) == null;

        public XElement GetCacheXML()
        {
            var elem = new XElement("Scorecard",
                new XAttribute("id", PublishedIdentifier),
                new XAttribute("name", Name ?? string.Empty),
                new XAttribute("cacheEnabled", IsDatabaseCacheEnabled),
                new XAttribute("dbIdent", DatabaseIdentifier ?? string.Empty));
            foreach (DecisionScorecardWeight weight in Weights.Where(w => w.Rule != null))
            {
                elem.Add(new XElement("Weight",
                    new XAttribute("op", weight.EvaluationMode.ToString()),
                    new XAttribute("val", weight.Weight.ToString(CultureInfo.InvariantCulture)),
                    weight.Rule.GetCacheXML()));
            }
            return elem;
        }
    }
}

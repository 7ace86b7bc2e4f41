using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// Rows of other attributes gathered into one XML value per key:
    /// &lt;RootName&gt;&lt;ElementName a="..." b="..."/&gt;...&lt;/RootName&gt;, optionally filtered. The generator
    /// writes it (<see cref="IQueryGenerator.GetAttributeXMLTempTableCreationStrings"/>) where
    /// <see cref="IQueryGenerator.IsAttributeXMLSQLSupported"/>; otherwise it is built into a
    /// temp table column beforehand and read from <see cref="OverrideColumn"/>.
    /// </summary>
    [Serializable]
    public class AttributeXML : AttributeBase
    {
        private ObservableCollection<IAttribute> _attributes = new ObservableCollection<IAttribute>();

        public AttributeXML()
        {
            DataType = ColumnDataType.XML;
        }

        [SerializorProperty("atts")]
        public ObservableCollection<IAttribute> Attributes
        {
            get { return _attributes; }
            set { _attributes = value ?? new ObservableCollection<IAttribute>(); }
        }

        [SerializorProperty("rn")]
        public string RootName { get; set; } = "R";

        [SerializorProperty("en")]
        public string ElementName { get; set; } = "V";

        [SerializorProperty("flt")]
        public SelectionRule? Filter { get; set; }

        /// <summary>The prebuilt column that holds the XML, when it is not generated in the query.</summary>
        public DatabaseColumn? OverrideColumn { get; set; }

        /// <summary>True when one of the attributes is on a database other than <paramref name="databaseID"/>.</summary>
        public bool HasCrossDBAttributes(Guid? databaseID) =>
            _attributes.Any(a => a != null && a is not AttributeConstant && a.DatabaseTable != null && databaseID != null && a.DatabaseTable.DatabaseID != databaseID);

        /// <summary>True when one of the attributes is a model's output, which no query can produce.</summary>
        public bool HasModelProjectAttributes => _attributes.Any(a => a is AttributeModelProject);

        public override bool IsTempTableCreationRequired => OverrideColumn == null;

        public override List<SelectionRule> EmbeddedRules
        {
            get
            {
                var rules = _attributes.Where(a => a != null).SelectMany(a => a.EmbeddedRules).ToList();
                if (Filter != null)
                {
                    rules.Add(Filter);
                }
                return rules;
            }
        }

        public override void GetTempTableCreationStrings(string parentAlias, string tempTableAlias, IQueryGenerator queryGenerator, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter, out string selectSyntax, out string fromSyntax)
        {
            if (OverrideColumn != null)
            {
                base.GetTempTableCreationStrings(parentAlias, tempTableAlias, queryGenerator, parentResolution, isInQueryFunction, preSamplerQueries, tidyUpQueries, tempTableFilter, out selectSyntax, out fromSyntax);
                return;
            }
            queryGenerator.GetAttributeXMLTempTableCreationStrings(this, parentAlias, tempTableAlias, parentResolution, isInQueryFunction, preSamplerQueries, tidyUpQueries, tempTableFilter!, out selectSyntax, out fromSyntax);
        }

        /// <summary>The prebuilt column under <paramref name="alias"/>; without one the XML comes from the temp table syntax.</summary>
        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            if (OverrideColumn == null)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("AttributeXML.DatabaseName (no prebuilt column)");
            }
            string column = OverrideColumn.ShortDBName(queryGenerator);
            return string.IsNullOrEmpty(alias) ? column : alias + "." + column;
        }
    }
}

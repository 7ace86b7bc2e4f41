using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An attribute file that stands for one parameter of a parameter (meta item) list
    /// (AttributeHelper.CreateAttributeConstantFiles keeps one per parameter). Its constant value is
    /// the parameter itself; in a query it is written as the parameter's current value.
    /// </summary>
    [Serializable]
    public class AttributeMetaItem : AttributeConstant
    {
        public AttributeMetaItem()
        {
        }

        public AttributeMetaItem(IParameter parameter)
            : base(parameter?.Name ?? string.Empty, parameter, parameter?.DataType ?? ColumnDataType.String)
        {
        }

        /// <summary>The parameter the attribute stands for; null when the value holds no parameter.</summary>
        public IParameter? ParameterValue => Value as IParameter;

        public bool HasParameter => ParameterValue != null;

        /// <summary>The parameter list the parameter belongs to (the files' AttListID).</summary>
        [SerializorProperty("pplid")]
        public Guid? ParentParameterListID { get; set; }

        /// <summary>The ID of the parameter the file was made for.</summary>
        [SerializorProperty("omid")]
        public Guid OriginalMetaID { get; set; }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            var parameter = ParameterValue;
            if (parameter == null)
            {
                return base.DatabaseName(alias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter);
            }
            return new AttributeConstant(parameter.Value, parameter.DataType).DatabaseName(alias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter);
        }
    }
}

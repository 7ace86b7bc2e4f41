using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An output of a model project (its band, score or recommended field). The value comes from
    /// the model service at run time, so no database query can produce it.
    /// </summary>
    [Serializable]
    public class AttributeModelProject : AttributeBase
    {
        [SerializorProperty("of")]
        public ModelOutputField OutputField { get; set; }

        public override bool IsSupportedInDatabaseQueries => false;

        public override bool IsSupportedInDataSampler => false;

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("AttributeModelProject.DatabaseName");
        }
    }
}

using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// One column of a data sample query, as the query generator builds it: the attribute, its
    /// column expression (DatabaseSyntax), the attribute's own column name (DefaultFieldName), the
    /// unique output name the generator gives it (FieldName) and the expression renamed to that
    /// name in the select list (SelectSyntax). IsOutputField marks the columns written to the
    /// output; the others are only read for ordering or deduplication.
    /// </summary>
    public class DataSamplerAttribute
    {
        public IAttribute? Attribute { get; set; }

        public string? DatabaseSyntax { get; set; }

        public string? DefaultFieldName { get; set; }

        public string? FieldName { get; set; }

        public string? SelectSyntax { get; set; }

        public bool IsOutputField { get; set; }
    }
}

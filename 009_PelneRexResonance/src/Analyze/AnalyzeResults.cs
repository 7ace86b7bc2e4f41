using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// The cells that an analysis returns, one per attribute value (and crosstab value), with
    /// a summary (minimum and maximum) per aggregation. IsFullSet is false when a cap cut the
    /// values short.
    /// </summary>
    [Serializable]
    public class AnalyzeResults : SerializorBase, IClientJobResults
    {
        [SerializorProperty("def")]
        public AnalyzeDefinition Definition { get; set; } = null!;

        [SerializorProperty("full")]
        public bool IsFullSet { get; set; }

        [SerializorProperty("cells")]
        public List<AnalyzeCell> Cells { get; set; } = new List<AnalyzeCell>();

        [SerializorProperty("sums")]
        public List<ResultSummary> ResultSummaries { get; set; } = new List<ResultSummary>();

        /// <summary>The page these cells are, of how many, and the number of cells in all (one page: the results are not paged).</summary>
        [SerializorProperty("page")]
        public int Page { get; set; } = 1;

        [SerializorProperty("pages")]
        public int NumberOfPages { get; set; } = 1;

        [SerializorProperty("ncells")]
        public int NumberOfCells { get; set; }

        public bool IsPagingSupported => false;

        public IClientJobResults? GetResultsForPage(string opsConnection, int pageNumber) => this;

        /// <summary>
        /// One point per cell for the aggregation (no case): the cell's label and its value, the
        /// cell's total count for "Total Count". Cells without that aggregation are left out.
        /// </summary>
        public List<AnalyzeResult> GetResults(string aggregation)
        {
            var results = new List<AnalyzeResult>();
            foreach (AnalyzeCell cell in Cells)
            {
                double? value = null;
                if (string.Equals(aggregation, "Total Count", StringComparison.InvariantCultureIgnoreCase))
                {
                    value = cell.TotalCount;
                }
                else
                {
                    AggregateResult? result = cell.Results.FirstOrDefault(r => string.Equals(r.Aggregation, aggregation, StringComparison.InvariantCultureIgnoreCase));
                    value = result?.Value;
                }
                if (value.HasValue)
                {
                    results.Add(new AnalyzeResult
                    {
                        XValue = cell.Label,
                        ZValue = cell.CrossTabAttributeValue?.ToString(),
                        YValue = value.Value
                    });
                }
            }
            return results;
        }
    }
}

/*
 * Groups ranked product results under one customer id; each entry carries a product id, an integer
 * rank and a double score.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class RecommendResult
    {
        public string CustomerID { get; set; }

        public List<RecommendRankResult> Results { get; set; }
    }

    public class RecommendRankResult
    {
        public string ProductID { get; set; }

        public int Rank { get; set; }

        public double Score { get; set; }
    }
}


/*
 * Plain data classes. DecisionRequest carries the visitor, device, session and content
 * identifiers, attributes, time offset and tracking IDs for one decision. The nested
 * RecommendationRankRequest keeps its rank bounds and ReturnAll nullable, so an unset value can be
 * told apart from zero or false.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class DecisionRequest: IVisitor
{

    public string ContentID { get; set; }

    public string VisitorID { get; set; }

    public string DeviceID { get; set; }

    public string ImpressionID { get; set; }

    public string ParentPagePublishID { get; set; }

    public int ClientTimeOffset { get; set; }

    public bool IsMasterMessage { get; set; }

    public int? ChannelExecutionID { get; set; }
    public string RPContactID { get; set; }

    public List<VisitorAttribute> Attributes { get; set; }

    public string Source { get; set; }
    public RecommendationRankRequest RecommendationRanks { get; set; }

    public string SessionID { get; set; }
}

public class RecommendationRankRequest
{
    public int? MinimumRank { get; set; }
    public int? MaximumRank { get; set; }
    public bool? ReturnAll { get; set; }
}

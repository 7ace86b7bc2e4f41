
/*
 * Data class for a dynamic content request, holding result-count controls, device, impression and
 * publish IDs, a UTC minute offset, visitor attributes, location, tracking IDs and rank bounds.
 * Nullable fields keep an unset value apart from zero or false.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class DynamicContentRequest: ISmartAssetRequest
{
    /// <summary>
    /// If the request is non nested, specifies the max number of items to return; also 0 indicates 'Return all'
    /// If the request is nested, specifies the max number of items to return per match; also 0 indicates 'Return all' per match
    /// </summary>
    public int? NumberOfResults { get; set; }
    /// <summary>
    /// Starts as true on every new instance, so a caller must set it to false to opt out.
    /// </summary>
    public bool ApplyNumberResultsToNested { get; set; } = true;
    public bool ReturnAll { get; set; }

    public string DeviceID { get; set; }

    public string ImpressionID { get; set; }

    public string PublishID { get; set; }

    public int? MinuteOffsetUTC { get; set; }

    /// <summary>
    /// To indicate the context for the get request. i.e HTML, JSON, JSONP, etc.
    /// </summary>
    public string APIContext { get; set; }

    /// <summary>
    /// Is this master message? 
    /// </summary>
    public bool? IsMasterMessage { get; set; }

    public List<VisitorAttribute> Attributes { get; set; }
    public GeolocationCoords Geolocation { get; set; }
    public int? ChannelExecutionID { get; set; }

    public string RPContactID { get; set; }

    public string RequestURL { get; set; }
    public RecommendationRankRequest RecommendationRanks { get; set; }
}

/*
 * Lists region endpoints, each tagged with its region code, display name and sort position.
 * Members have no explicit values, so each one's numeric value is its declaration index from 0 to
 * 23. That index is separate from SortPosition, which follows a display order instead. Inserting a
 * member anywhere but the end shifts the numeric value of every member after it. The sort
 * positions run from 0 to 24 with no duplicates, and 3 is not used.
 */
namespace PelneRex.Plugins.Enums;

public enum AwsRegionEndpoint
{
    [AwsRegionEndPoint("us-east-1","US East (N. Virginia)",0)]
    UsEastVirginia,

    [AwsRegionEndPoint("us-west-1","US West (N. California)",1)]
    UsWestNCalifornia,

    [AwsRegionEndPoint("us-west-2","US West (Oregon)",2)]
    UsWestOregon,
    
    /// <summary>
    /// Numeric value 3 by declaration order, but sort position 11, so a list sorted by SortPosition
    /// places this entry after Stockholm (10).
    /// </summary>
    [AwsRegionEndPoint("eu-west-1","Europe (Ireland)",11)]
    EuWestIreland,

    [AwsRegionEndPoint("ap-northeast-1","Asia Pacific (Tokyo)",14)]
    AsiaPacificTokyo,

    [AwsRegionEndPoint("ap-southeast-1","Asia Pacific (Singapore)",13)]
    AsiaPacificSingapore,

    [AwsRegionEndPoint("ap-southeast-2","Asia Pacific (Sydney)",12)]
    AsiaPacificSydney,

    [AwsRegionEndPoint("sa-east-1","South America (Sao Paulo)",21)]
    SouthAmericaSaoPaulo,

    /// <summary>
    /// Declared ninth, with numeric value 8, yet sort position 4 puts it right after the first
    /// three US regions.
    /// </summary>
    [AwsRegionEndPoint("us-gov-west-1","AWS GovCloud (US-West)",4)]
    UsGovCloudWestOregon,

    [AwsRegionEndPoint("us-east-2","US East (Ohio)",5)]
    UsEastOhio,

    [AwsRegionEndPoint("af-south-1","Africa (Cape Town)",20)]
    AfricaCapeTown,

    [AwsRegionEndPoint("ap-east-1","Asia Pacific (Hong Kong)",15)]
    AsiaPacificHongKong,

    [AwsRegionEndPoint("ap-south-1","Asia Pacific (Mumbai)",18)]
    AsiaPacificMumbai,

    [AwsRegionEndPoint("ap-northeast-3","Asia Pacific (Osaka)",17)]
    AsiaPacificOsakaLocal,

    [AwsRegionEndPoint("ap-northeast-2","Asia Pacific (Seoul)",16)]
    AsiaPacificSeoul,

    [AwsRegionEndPoint("ca-central-1","Canada (Central)",19)]
    CanadaCentral,

    [AwsRegionEndPoint("cn-north-1","China (Beijing)",22)]
    ChinaBeijing,

    [AwsRegionEndPoint("cn-northwest-1","China (Ningxia)",23)]
    ChinaNingxia,

    [AwsRegionEndPoint("eu-central-1","Europe (Frankfurt)",7)]
    EuFrankfurt,

    [AwsRegionEndPoint("eu-west-2","Europe (London)",6)]
    EuLondon,

    [AwsRegionEndPoint("eu-south-1","Europe (Milan)",8)]
    EuMilan,

    [AwsRegionEndPoint("eu-west-3","Europe (Paris)",9)]
    EuParis,

    [AwsRegionEndPoint("eu-north-1","Europe (Stockholm)",10)]
    EuStockholm,

    /// <summary>
    /// The last declared member has numeric value 23 and the highest sort position, 24.
    /// </summary>
    [AwsRegionEndPoint("me-south-1","Middle East (Bahrain)",24)]
    MiddleEastBahrain,
}

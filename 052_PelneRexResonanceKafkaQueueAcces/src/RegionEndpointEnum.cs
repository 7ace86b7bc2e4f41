namespace PelneRex.Resonance.KafkaQueueAccess
{
    /// <summary>
    /// Used to load supported regions at the time of configuring a repository with the script AWS builder
    /// by specifying a enum value it will reduce user error at the time of connecting to AWS
    /// </summary>
    public enum RegionEndpointEnum
    {
        /// <summary>
        /// The US East (Virginia)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 0)]
        US_East_Virginia,
        /// <summary>
        /// The US West (N. California)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 1)]
        US_West_NCalifornia,
        /// <summary>
        /// The US West (Oregon)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 2)]
        US_West_Oregon,
        /// <summary>
        /// The EU (Ireland).
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 11)]
        EU_West_Ireland,

        /// <summary>
        /// The Asia Pacific (Tokyo).
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 14)]
        Asia_Pacific_Tokyo,

        /// <summary>
        /// The Asia Pacific (Singapore).
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 13)]
        Asia_Pacific_Singapore,

        /// <summary>
        /// The Asia Pacific (Sydney).
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 12)]
        Asia_Pacific_Sydney,

        /// <summary>
        /// The South America (Sao Paulo)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 21)]
        SouthAmerica_SaoPaulo,

        /// <summary>
        /// The US GovCloud (US)(West).
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 4)]
        US_GovCloud_West_Oregon,

        /// <summary>
        /// The US East (Ohio)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 5)]
        US_East_Ohio,

        /// <summary>
        /// The Asia Pacific (Mumbai)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 18)]
        Asia_Pacific_Mumbai,

        /// <summary>
        /// The Asia Pacific (Seoul)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 16)]
        Asia_Pacific_Seoul,

        /// <summary>
        /// The Canada (Central)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 19)]
        Canada_Central,

        /// <summary>
        /// The China (Beijing)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 22)]
        China_Beijing,

        /// <summary>
        /// The China (Ningxia)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 23)]
        China_Ningxia,

        /// <summary>
        /// The EU (Frankfurt)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 7)]
        EU_Frankfurt,

        /// <summary>
        /// The EU (London)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 6)]
        EU_London,

        /// <summary>
        /// The EU (Paris)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 9)]
        EU_Paris,

        /// <summary>
        /// The Asia Pacific (Hong Kong)
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 15)]
        Asia_Pacific_HongKong,

        /// <summary>
        /// The Asia Pacific (Osaka)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 17)]
        Asia_Pacific_OsakaLocal,

        /// <summary>
        /// The Africa (CapeTown)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 20)]
        Africa_CapeTown,

        /// <summary>
        /// The EU (Milan)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 8)]
        EU_Milan,

        /// <summary>
        /// The EU (Stockholm)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 10)]
        EU_Stockholm,

        /// <summary>
        /// The Middle East (Bahrain)Endpoint.
        /// </summary>
        [AwsRegionEndPointAttribute(SortPosition = 24)]
        Middle_East_Bahrain,

    }
}

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>   Specifies AWS region endpoints.   </summary>
    public enum RegionEndpointEnum
    {
        /// <summary>   US East (Virginia).   </summary>
        [AwsRegionEndPoint(SortPosition = 0)]
        US_East_Virginia,

        /// <summary>   US West (N. California).   </summary>
        [AwsRegionEndPoint(SortPosition = 1)]
        US_West_NCalifornia,

        /// <summary>   US West (Oregon).   </summary>
        [AwsRegionEndPoint(SortPosition = 2)]
        US_West_Oregon,

        /// <summary>   EU (Ireland).   </summary>
        [AwsRegionEndPoint(SortPosition = 11)]
        EU_West_Ireland,

        /// <summary>   Asia Pacific (Tokyo).   </summary>
        [AwsRegionEndPoint(SortPosition = 14)]
        Asia_Pacific_Tokyo,

        /// <summary>   Asia Pacific (Singapore).   </summary>
        [AwsRegionEndPoint(SortPosition = 13)]
        Asia_Pacific_Singapore,

        /// <summary>   Asia Pacific (Sydney).   </summary>
        [AwsRegionEndPoint(SortPosition = 12)]
        Asia_Pacific_Sydney,

        /// <summary>   South America (São Paulo).   </summary>
        [AwsRegionEndPoint(SortPosition = 21)]
        SouthAmerica_SaoPaulo,

        /// <summary>   AWS GovCloud (US) (Oregon).   </summary>
        [AwsRegionEndPoint(SortPosition = 4)]
        US_GovCloud_West_Oregon,

        /// <summary>   US East (Ohio).   </summary>
        [AwsRegionEndPoint(SortPosition = 5)]
        US_East_Ohio,

        /// <summary>   Asia Pacific (Mumbai). </summary>
        [AwsRegionEndPoint(SortPosition = 18)]
        Asia_Pacific_Mumbai,

        /// <summary>   Asia Pacific (Seoul).   </summary>
        [AwsRegionEndPoint(SortPosition = 16)]
        Asia_Pacific_Seoul,

        /// <summary>   Canada (Central).   </summary>
        [AwsRegionEndPoint(SortPosition = 19)]
        Canada_Central,

        /// <summary>   China (Beijing).   </summary>
        [AwsRegionEndPoint(SortPosition = 22)]
        China_Beijing,

        /// <summary>   China (Ningxia). </summary>
        [AwsRegionEndPoint(SortPosition = 23)]
        China_Ningxia,

        /// <summary>   EU (Frankfurt). </summary>
        [AwsRegionEndPoint(SortPosition = 7)]
        EU_Frankfurt,

        /// <summary>   EU (London).   </summary>
        [AwsRegionEndPoint(SortPosition = 6)]
        EU_London,

        /// <summary>   EU (Paris).   </summary>
        [AwsRegionEndPoint(SortPosition = 9)]
        EU_Paris,

        /// <summary>   Asia Pacific (Hong Kong).   </summary>
        [AwsRegionEndPoint(SortPosition = 15)]
        Asia_Pacific_HongKong,

        /// <summary>   Asia Pacific (Osaka).   </summary>
        [AwsRegionEndPoint(SortPosition = 17)]
        Asia_Pacific_OsakaLocal,

        /// <summary>   Africa (Cape Town). </summary>
        [AwsRegionEndPoint(SortPosition = 20)]
        Africa_CapeTown,

        /// <summary>   EU (Milan).   </summary>
        [AwsRegionEndPoint(SortPosition = 8)]
        EU_Milan,

        /// <summary>   EU (Stockholm).   </summary>
        [AwsRegionEndPoint(SortPosition = 10)]
        EU_Stockholm,

        /// <summary>   Middle East (Bahrain).   </summary>
        [AwsRegionEndPoint(SortPosition = 24)]
        Middle_East_Bahrain,
    }
}

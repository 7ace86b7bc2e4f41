using System.ComponentModel;

namespace PelneRex.Shared.Configuration.Plugins;

/// <summary>
/// Settings record whose property defaults apply when configuration binding supplies no value;
/// init-only properties keep each bound instance fixed after creation. The age bounds default to 18
/// and 65, and nothing here checks that the minimum stays below the maximum. The folder path
/// defaults to an empty string rather than null, so an unset path is seen as empty.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public record FacebookSettings
{
    /// <summary>
    /// Represents the maximum batch limit.
    /// </summary>
    public int BatchLimit { get; init; } = 100;

    /// <summary>
    /// Represents the minimum age for ad target.
    /// </summary>
    public int AdTargetMinimumAge { get; init; } = 18;

    /// <summary>
    /// Represents the maximum age for ad target.
    /// </summary>
    public int AdTargetMaximumAge { get; init; } = 65;

    /// <summary>
    /// Represents the limit on the number of bytes that can be included in each file being upload.
    /// </summary>
    public int BatchFileLimit { get; init; } = 8000;

    /// <summary>
    /// Represents the duration, in milliseconds, that the Facebook API client will wait for web responses.
    /// </summary>
    public int WebTimeout { get; init; } = 20000;

    /// <summary>
    /// Represents the maximum events per batch.
    /// </summary>
    public int OfflineEventBatchUploadLimit { get; init; } = 2000;

    /// <summary>
    /// Represents the limit on the number of custom audience list requests.
    /// </summary>
    public int CustomAudienceListRequestLimit { get; init; } = 100;

    /// <summary>
    /// Represents the limit on the length of a custom audience list.
    /// </summary>
    public int CustomAudienceListLimit { get; init; } = 100;

    /// <summary>
    /// Represents the maximum number of retry attempts for a bulk request.
    /// </summary>
    public int RetryLimit { get; init; } = 10;

    /// <summary>
    /// Represents the duration, in minutes, that data file metadata will be cached locally for.
    /// </summary>
    public int MetadataCacheMinutes { get; init; } = 15;

    /// <summary>
    /// Represents the maximum number of characters a custom audience will have.
    /// </summary>
    public int CustomAudienceMaxCharacters { get; init; } = 50;

    /// <summary>
    /// Represents the folder path where Facebook data files are to be stored.
    /// </summary>
    public string FacebookDataFileFolderPath { get; init; } = string.Empty;
    
    /// <summary>
    /// Represents maximum number of characters allowed for offer and activity names.
    /// </summary>
    public int OfferActivityNamesLengthLimit { get; init; } = 140;
}

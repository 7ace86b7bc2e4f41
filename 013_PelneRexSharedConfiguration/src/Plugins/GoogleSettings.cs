using System.ComponentModel;

namespace PelneRex.Shared.Configuration.Plugins;

/// <summary>
/// Root settings record that exists to nest the Google Ads section; the nested record is created by
/// default so reading it never yields null when configuration omits the section.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public record GoogleSettings
{
    /// <summary>
    /// Represents the settings related to Google Ads.
    /// </summary>
    public GoogleAds GoogleAds { get; init; } = new GoogleAds();
}

/// <summary>
/// Defaults for Customer Match uploads. Both folder paths default to an empty string rather than
/// null when configuration leaves them unset.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public record GoogleAds
{
    /// <summary>
    /// Represents the batch upload limit for Customer Match.
    /// </summary>
    public int CustomerMatchBatchUploadLimit { get; init; } = 1000;

    /// <summary>
    /// Represents the maximum length allowed for uploaded file names.
    /// </summary>
    public int FileNameLength { get; init; } = 38;

    /// <summary>
    /// Represents the maximum length allowed for a file path.
    /// </summary>
    public int MaxFilePathLength { get; init; } = 260;

    /// <summary>
    /// Represents the folder path where Google Customer Match data files are to be stored.
    /// </summary>
    public string CustomerMatchDataFileFolderPath { get; init; } = string.Empty;

    /// <summary>
    /// Represents the root folder path for the upload queue.
    /// </summary>
    public string UploadQueueRootFolder { get; init; } = string.Empty;
}

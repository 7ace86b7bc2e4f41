namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// Some known fields that Marigold export activities with for consistency
/// </summary>
internal static class MarigoldExportActivitySystemNames
{
    //Extra data
    public const string CampId = "camp_id";
    /// <summary>
    /// These names must match the column headers of exported activity files exactly.
    /// </summary>
    public const string StatusId = "status_id";
    public const string LinkName = "link_name";
    public const string CategoryName = "category_name";

    //Date fields
    public const string SendTime = "send_time";
    public const string OpenTime = "open_time";
    public const string ClickTime = "click_time";
    public const string BounceTime = "bounce_time";
    public const string UnsubTime = "unsub_time";

    // Custom fields
    public const string CustomChannelExecutionId = "p_channelexecutionid";
    public const string CustomRPContactId = "p_rpcontactid";

}

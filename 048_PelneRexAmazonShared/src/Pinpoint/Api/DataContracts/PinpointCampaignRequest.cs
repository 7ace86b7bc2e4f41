/*
 * Builds the JSON body for creating a campaign. Because the constructor is private, Create is the
 * way to obtain an instance. Create pairs a message configuration for the given channel type with
 * a schedule that starts immediately and runs once, plus fixed sending limits. Name, description
 * and segment id start out null, so the caller sets them before serializing.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointCampaignRequest
{
    /// <summary>
    /// The constructor is private, so each instance starts with all three parts set.
    /// </summary>
    private PinpointCampaignRequest(
        PinpointCampaignConfiguration campaignConfiguration,
        PinpointCampaignSchedule campaignSchedule,
        PinpointCampaignLimits campaignLimits)
    {
        MessageConfiguration = campaignConfiguration;
        Schedule = campaignSchedule;
        Limits = campaignLimits;
    }

    public static PinpointCampaignRequest Create(
        PinpointCampaignConfigurationType configurationType,
        bool initializeTemplateConfiguration = false)
    {
        var configuration = new PinpointCampaignConfiguration(configurationType);
        // IMMEDIATE and ONCE make the campaign send a single time, right away.
        var schedule = new PinpointCampaignSchedule()
        {
            StartTime = "IMMEDIATE",
            IsLocalTime = false,
            Frequency = "ONCE",
        };
        // Fixed values of 60 for MaximumDuration and 20000 messages per second; Create has no
        // parameter to change them.
        var limits = new PinpointCampaignLimits()
        {
            MaximumDuration = 60,
            MessagesPerSecond = 20000,
        };
        var request = new PinpointCampaignRequest(configuration, schedule, limits);
        // Without the flag, TemplateConfiguration stays null.
        if (initializeTemplateConfiguration)
        {
            request.TemplateConfiguration = PinpointCampaignTemplateConfiguration.Create(configurationType);
        }

        return request;
    }

    [JsonProperty("Name")]
    public string? CampaignName { get; set; }

    [JsonProperty("Description")]
    public string? CampaignDescription { get; set; }

    [JsonProperty("SegmentId")]
    public string? SegmentId { get; set; }

    [JsonProperty("MessageConfiguration")]
    public PinpointCampaignConfiguration? MessageConfiguration { get; set; }

    [JsonProperty("TemplateConfiguration")]
    public PinpointCampaignTemplateConfiguration? TemplateConfiguration { get; set; }

    [JsonProperty("Schedule")]
    public PinpointCampaignSchedule? Schedule { get; set; }

    [JsonProperty("Limits")]
    public PinpointCampaignLimits? Limits { get; set; }
}

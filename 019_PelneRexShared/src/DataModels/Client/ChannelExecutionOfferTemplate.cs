/*
 * Ties a channel execution to an offer and a template by GUID, with major and minor version
 * numbers, creation and modification times, and a latest-row flag.
 */
using System;

namespace PelneRex.Shared.DataModels.Client;

public class ChannelExecutionOfferTemplate
{
    public int OfferTemplateInstanceID { get; set; }
    public int ChannelExecutionID { get; set; }
    public Guid OfferID { get; set; }
    public Guid TemplateID { get; set; }
    public bool IsLatest { get; set; }
    public DateTime Initialized { get; set; }
    public int VersionMajor { get; set; }
    public int VersionMinor { get; set; }
    public DateTime LastModifiedDate { get; set; }

    /// <summary>
    /// Navigation reference to the owning execution, held alongside the ChannelExecutionID key.
    /// </summary>
    public ChannelExecution ChannelDetails { get; set; }
}

/*
 * Describes the settings a Marigold channel holds: service address and credentials, the selected
 * database entity, property and data maps, import folder, dedupe mapping and reply and forward
 * handlers, batch limits, import priority and data fields. It also gives the channel id and
 * returns a clone of the channel.
 */
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

public interface IChannelMarigold
{
    public string ServiceUrl { get; set; }

    public string Username { get; set; }

    public string Password { get; set; }

    public string ClientId { get; set; }

    public bool IsAutoMapDataFieldsEnabled { get; set; }

    /// <summary>
    /// It has only a getter here, so callers of the interface cannot set it.
    /// </summary>
    public bool IsRequiredDataFieldEnabled { get; }

    public DatabaseEntityInfo SelectedDatabaseEntity { get; set; }

    public PropertyMapInfo SelectedPropertyMapInfo { get; set; }

    public DataMapInfo SelectedDataMap { get; set; }

    public BatchImportFolderInfo SelectedBatchImportFolderInfo { get; set; }

    /// <summary>
    /// This is nullable, so a channel may leave the send batch size unset, while MaxBatchImport
    /// always holds a number.
    /// </summary>
    public int? MaxSendBatchSize { get; set; }

    public int MaxBatchImport { get; set; }

    public List<DatabaseEntityFieldInfo> DataFields { get; set; }

    public string GetChannelId();

    public DataImportPriority DataImportPriority { get; set; }

    public AutoReplyHandlerInfo SelectedAutoReplyHandler { get; set; }

    public ForwardHandlerInfo SelectedForwardHandler { get; set; }

    public DedupeMappingInfo SelectedDedupeMappingInfo { get; set; }

    public IChannelMarigold Clone();
}

/*
 * Part of the SendGrid channel action: it sets the templating base's switches and limits from the
 * SendGrid plugin settings and the channel, builds the web client lazily, and writes the pulse
 * message. The fields hold per-run state (link parameters, custom field mapping, table tagging,
 * mail merge and list ids) used elsewhere in the class. ProcessAction must be an
 * ActionChannelExecution whose Channel is a ChannelSendGrid, or the casts below throw.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Serialization;
using System.Diagnostics.CodeAnalysis;
using _ = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
{
    public override bool IsSelectedCountRequired => true;
    public override bool IsOverrideChannelExportSettingsEnabled => true;
    protected override int MaxContactPerPersonalizeContentGeneration => AppSettingsConfig.Plugins.SendGrid.MaxContactPerPersonalizeContentGeneration;
    protected override int MaxReadQueueRetryAttempt => AppSettingsConfig.Plugins.SendGrid.MaxReadQueueRetryAttempt;

    private readonly Dictionary<string, object> _personalizeLinkParameters;
    private readonly List<string?> _customFieldMapping;
    private bool _isCustomTableTaggingEnabled;
    private string _customTableRowSetVar;
    private readonly AttributeSwitchUniqueNameTracker _attributeSwitchUniqueNameTracker = new();
    private Web.SendGridWebAccess? _sendGridWebAccessInstance;
    private IContentManagementConnector? _mailMergeContentManagementConnector;
    private string _mailMergeId;
    private string _listId;

    public const int MaximumBatch = 900000; //allow 2 loops for 1Mil contacts
    public const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";
    public const string TableAssetBeginTag = "<![TABLE_ASSET_CONTENT[";
    public const string AssetEndTag = "]]>";
    public const string MailMergeOutgoingFolderName = "outgoing";
    public const string MailMergeSendQueueFolderName = "SendGridSendQueue";
    private static List<CustomFieldDefinition> _fieldToMap;

    public ActionInstanceSendGrid()
    {
        _personalizeLinkParameters = [];
        _customFieldMapping = [];
        // _fieldToMap is static, so each new instance replaces the list shared by every instance.
        _fieldToMap = [];
    }

    protected Web.SendGridWebAccess SendGridWebAccessInstance
    {
        get
        {
            // Built once on first access and cached, so later calls reuse the same client.
            if (_sendGridWebAccessInstance != null)
            {
                return _sendGridWebAccessInstance;
            }

            var channel = (ChannelSendGrid)((ActionChannelExecution)ProcessAction).Channel;
            _sendGridWebAccessInstance = new Web.SendGridWebAccess(channel, false);
            return _sendGridWebAccessInstance;
        }
    }

    /// <summary>
    /// The number of personalize-content queue readers equals the channel's MaxSendThresholds.
    /// </summary>
    protected override int PersonalizeContentQueueReadersCount => ((ChannelSendGrid)((ActionChannelExecution)ProcessAction!).Channel).MaxSendThresholds;

    protected override string GetPulseMessage()
    {
        var dataflowAction = (ActionChannelExecution)ProcessAction;

        // A positive selected count wins over the row count. For example, row count 500 with
        // selected count 0 reports 500, and selected count 120 reports 120.
        long count = _rowCount;
        if (_SelectedCount > 0)
        {
            count = _SelectedCount;
        }

        // The singular text is used only when the count is exactly 1. The placeholders take count,
        // channel, offer, activity and interaction name, in that order.
        var message = count == 1 ? //loc-cs
            _.EmailHasBeenSentViaChannelByActivityInInteraction
            : _.EmailsHaveBeenSentViaChannelByActivityInInteraction; //loc-cs

        return string.Format(message,
            count,
            dataflowAction.Channel.Name,
            dataflowAction.OfferName,
            dataflowAction.ActivityName,
            ((IProcessInstanceDataflow)ProcessInstance).InteractionName);
    }
}

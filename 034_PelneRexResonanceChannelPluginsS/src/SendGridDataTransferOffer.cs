/*
 * Data transfer offer for the SendGrid channel that enables audience list selection, filling the
 * choices from the account's marketing lists and adding checks for a missing list name or too many
 * attributes.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public class SendGridDataTransferOffer : DataTransferOffer
{
    public override bool IsDataConnectorAudienceListSupported => true;

    public override string DataConnectorAudienceListLabel => Plugins.Globalization.Shared.ListName;

    /// <summary>
    /// The channel must be a ChannelSendGrid, or the cast throws. Returns the names of the
    /// marketing lists fetched through version 3 web access, or an empty list when there are none.
    /// </summary>
    protected override List<string>? RetrieveDataConnectorAudienceLists( IChannel channel )
    {
        var accessV3 = new SendGridWebAccessVersion3( (ChannelSendGrid)channel, false );
        var lists = accessV3.GetMarketingList();

        var items = new List<string>();
        if (lists.Count > 0)
        {
            items.AddRange( lists.Select( x => x.Name )! );
        }

        return items;
    }

    public override List<string> ValidationIssues
    {
        get
        {
            var issues = base.ValidationIssues;
            // The issue is added only when neither an existing list is selected nor a new list
            // name is given.
            if ( string.IsNullOrEmpty( this.SelectedAudienceList )
                && string.IsNullOrEmpty(this.NewAudienceList) )
            {
                issues.Add( PluginValidationIssue.PleaseProvideListName() );
            }

            // sendgrid only supports 120 custom fields max
            if ( this.Attributes.Count > 120 )
            {
                // 121 or more attributes add this issue, while exactly 120 passes.
                issues.Add( PluginValidationIssue.AMaximumOf120FieldsIsAllowed() );
            }

            return issues;
        }
    }
}

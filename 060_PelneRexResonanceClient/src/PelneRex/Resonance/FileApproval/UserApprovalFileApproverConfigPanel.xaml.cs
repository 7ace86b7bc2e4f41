/*
 * Shows, for the current file, how many user approvals its file type needs and which approvers
 * have approved, denied or are still waiting. When the current file changes, OnCurrentFileChanged
 * calls Refresh. Refresh reads the approver configured for the file's type name and the file's
 * approval XML, turns each approver element into an ApproverViewModel and binds the three status
 * groups to their list boxes. Refresh wraps any failure in a UserApprovalException, which
 * OnCurrentFileChanged hands to the UI exception handler instead of letting it propagate. With no
 * file, or no pluginUserGroup element, the three lists are cleared.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.FileApproval;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace PelneRex.Resonance.FileApproval
{
    [ResonancePlugin("e1ef383e-0171-4da7-9cb0-356201a8a7dd", IsAdministrationRequired = false, Type = "FileApproverConfigPanel", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/UserApproval/UserApprovalFileApproverConfigPanel.xaml")]
    /// <summary>
    /// Interaction logic for UserApprovalFileApproverConfigPanel.xaml
    /// </summary>
    public partial class UserApprovalFileApproverConfigPanel : FileApproverConfigPanelBase
    {
        /// <summary>
        /// Backing field for ApprovalDetails, changed only through its setter.
        /// </summary>
        private ApprovalDetails _approvalDetails;

        public UserApprovalFileApproverConfigPanel()
        {
            this.InitializeComponent();
        }

        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.UserApproval; }
        }
        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/confirmation_64.png"; }
        }

        public override Type ObjectType
        {
            get { return typeof(FileApproverUsergroup); }
        }

        public ApprovalDetails ApprovalDetails
        {
            get
            {
                return _approvalDetails;
            }
            set
            {
                // When == reports the new value equal to the stored one, the setter returns early,
                // so no change notification is raised.
                if (_approvalDetails == value)
                {
                    return;
                }
                _approvalDetails = value;
                RaisePropertyChanged("ApprovalDetails");
            }
        }

        protected override void OnCurrentFileChanged()
        {
            try
            {
                this.Refresh();
            }
            catch (Exception ex)
            {
                // Failures from Refresh are reported here with a context label and are not passed
                // back to whatever changed the current file.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override void Refresh()
        {
            try
            {
                if (CurrentFile != null)
                {
                    // The approver is looked up by the file's type name, so the requirement text
                    // reflects the configuration for the type, not anything stored on the file.
                    var approver = global::PelneRex.Resonance.ClientFramework.ClientPlugins.FileTypeApprovers.GetApprover(CurrentFile.TypeName);
                    if (approver is FileApproverUsergroup)
                    {
                        var usergroupApprover = (FileApproverUsergroup)approver;
                        // The count and a plural suffix fill the format string: a count of 2
                        // passes "s", and a count of 1 passes an empty string.
                        RequirementsTextBlock.Text = usergroupApprover.AreAllApproversRequired ?
                            Plugins.Globalization.Shared.AllApproversMustApproveThisFile :
                            string.Format(Plugins.Globalization.Shared.Approver1MustApproveThisFile, usergroupApprover.NumberOfApproversRequired, usergroupApprover.NumberOfApproversRequired != 1 ? "s" : string.Empty);
                    }
                    else
                    {
                        // Any other approver type, including a null result from the lookup, lands
                        // here and shows an error text instead of a requirement.
                        RequirementsTextBlock.Text = Plugins.Globalization.Shared.AnUnexpectedErrorOccurredTheFileApproverConfiguredIsNotTheCorrectType;
                    }

                    // Without a pluginUserGroup element the lists are cleared, while the
                    // requirement text set above stays.
                    if (CurrentFile.ApprovalDetails?.Element("pluginUserGroup") != null)
                    {
                        var approverNodes = CurrentFile.ApprovalDetails.Element("pluginUserGroup")?.Elements("approver");
                        // Approver elements that lack either a status or a user attribute are
                        // dropped before view models are built.
                        var approvers = approverNodes?.Where(elem => elem.Attribute("status") != null && elem.Attribute("user") != null).Select(elem => new ApproverViewModel(elem)).ToArray();
                        // These filters are deferred queries over the array built above, so each
                        // one is evaluated when its list box enumerates it.
                        var approvedApprovers = approvers.Where(vm => vm.Status == ApproverStatus.Approved);
                        var deniedApprovers = approvers.Where(vm => vm.Status == ApproverStatus.Denied);
                        var waitingApprovers = approvers.Where(vm => vm.Status == ApproverStatus.Waiting);

                        CollectionViewHelper.ApplySorting(approvedApprovers, "Username", ListSortDirection.Ascending);
                        CollectionViewHelper.ApplySorting(deniedApprovers, "Username", ListSortDirection.Ascending);
                        CollectionViewHelper.ApplySorting(waitingApprovers, "Username", ListSortDirection.Ascending);

                        ApprovedListBox.ItemsSource = approvedApprovers;
                        DeniedListBox.ItemsSource = deniedApprovers;
                        WaitingListBox.ItemsSource = waitingApprovers;
                    }
                    else
                    {
                        ApprovedListBox.ItemsSource = null;
                        DeniedListBox.ItemsSource = null;
                        WaitingListBox.ItemsSource = null;
                    }
                }
                else
                {
                    RequirementsTextBlock.Text = Plugins.Globalization.Shared.NoFileHasBeenProvided;
                    ApprovedListBox.ItemsSource = null;
                    DeniedListBox.ItemsSource = null;
                    WaitingListBox.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including from the globalization or XML
                // lookups, is rethrown wrapped, keeping the original as the cause.
                throw UserApprovalException.FailedToRefreshDetailsOfUserApprovalPanel(ex);
            }
        }

        protected enum ApproverStatus
        {
            Waiting,
            Approved,
            Denied
        }

        protected class ApproverViewModel
        {
            public ApproverViewModel(XElement element)
            {
                this.Username = XMLHelper.GetAttributeValue(element, "user");
                var approverStatus = XMLHelper.GetAttributeValue(element, "status");
                switch (approverStatus)
                {
                    case "waiting": this.Status = ApproverStatus.Waiting; break;
                    case "denied": this.Status = ApproverStatus.Denied; break;
                    case "approved": this.Status = ApproverStatus.Approved; break;
                    // A status value other than the three known ones, or a missing one, is shown
                    // as Waiting; for example "pending" becomes Waiting.
                    default: this.Status = ApproverStatus.Waiting; break;
                }
                this.Comments = XMLHelper.GetAttributeValue(element, "comments");
                var reqDate = XMLHelper.GetAttributeValue(element, "requestDate");
                // A missing or unparsable date leaves the property null; a parsed value whose
                // DateTimeKind is Unspecified is treated as UTC by ToLocalTime and shifted to
                // local time.
                if (DateTime.TryParse(reqDate, out DateTime reqDateTime))
                {
                    this.RequestDate = reqDateTime.ToLocalTime();
                }
                else
                {
                    this.RequestDate = null;
                }
                var respDate = XMLHelper.GetAttributeValue(element, "respDate");
                // Parsed with the same rule as the request date, so a bad or absent respDate gives
                // null rather than an exception.
                if (DateTime.TryParse(respDate, out DateTime respDateTime))
                {
                    this.ResponseDate = respDateTime.ToLocalTime();
                }
                else
                {
                    this.ResponseDate = null;
                }
            }

            public string Username { get; set; }

            public ApproverStatus Status { get; set; }

            public string Comments { get; set; }

            public DateTime? RequestDate { get; set; }

            public DateTime? ResponseDate { get; set; }
        }
    }
}

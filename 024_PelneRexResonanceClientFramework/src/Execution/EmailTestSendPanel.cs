/*
 * A WPF user control that lets a user test-send an email offer, either to typed addresses or to
 * seed groups, over one or more selected channels. A caller first runs one of the Initialize
 * overloads, which all forward to the ten-argument version. That version refuses unsaved or
 * invalid offers and delivery methods with no test-send channels, stores its inputs in fields,
 * fills the channel and seed group check lists, and picks one of three layouts. Clicking send runs
 * Control_SendTestEmail, which reads the checked items back, validates the recipients and each
 * channel against a copy of the template, and asks for confirmation. It then builds test send
 * definitions per channel, submits them as a single job and records an audit item. Send-time
 * problems go to the InlineValidationIssues property, and finishing or cancelling raises the
 * bubbling PanelFinished routed event.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.MaskedInput;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    /// <summary>
    /// A panel that will allow the user to Test Send the current email offer
    /// </summary>
    public partial class EmailTestSendPanel :
        UserControl,
        INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Set only by Initialize; Control_SendTestEmail later uses it to read its job service for
        /// submission and to add the audit record.
        /// </summary>
        private ClientSession _currentSession;
        /// <summary>
        /// Template under test; its AssociatedOffer supplies the offer ID, name and
        /// VersionControlID that every test send definition and the submitted job carry.
        /// </summary>
        private IOfferTemplate _offerTemplate;
        /// <summary>
        /// When non-null, each channel gets one definition for just this content, and the
        /// confirmation dialog leaves out the multi-part mode line.
        /// </summary>
        private ITextContent? _textContent;
        /// <summary>
        /// Filtered per text content and attached only to the text-part definitions of a multi-part
        /// send; null leaves those definitions without preview parameters.
        /// </summary>
        private List<PreviewParameter>? _textPreviewParameters;
        /// <summary>
        /// Passed whole to standard (non multi-mode) definitions and filtered per HTML content for
        /// the HTML-part definitions of a multi-part send.
        /// </summary>
        private List<PreviewParameter>? _htmlPreviewParameters;
        /// <summary>
        /// Copied onto the job only when the dynamic emails option is checked at send time.
        /// </summary>
        private DynamicContentInstance? _dynamicSendFilter;
        /// <summary>
        /// Upper bound read from the session config "MaxNoDynamicTestSendEmails"; it caps the
        /// dynamic count editor and sets its starting value.
        /// </summary>
        private int _maxDynamicEmailSends;
        /// <summary>
        /// When false, typed addresses are still required to be non-empty but are not checked
        /// address by address.
        /// </summary>
        private bool _validateEmailAddresses;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the controls declared in the markup; the panel has no channels, seed groups or
        /// offer until an Initialize overload is called.
        /// </summary>
        public EmailTestSendPanel()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Returns the unique identifier for the panel finished event
        /// </summary>
        public static readonly RoutedEvent PanelFinishedEvent =
            EventManager.RegisterRoutedEvent("PanelFinished", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EmailTestSendPanel));
        
        /// <summary>
        /// This event is used when the panel has finished its work and is ready to be closed
        /// </summary>
        public event RoutedEventHandler PanelFinished
        {
            // The event bubbles, so a parent container can handle PanelFinished from this panel to
            // close or remove it.
            add { this.AddHandler(PanelFinishedEvent, value); }
            remove { this.RemoveHandler(PanelFinishedEvent, value); }
        }

        /// <summary>
        /// Backing field for the message shown to the user when sending cannot proceed; Initialize
        /// clears it to null.
        /// </summary>
        private string? _inlineValidationIssues;
        /// <summary>
        /// Holds one localized message for a recipient or selection problem, or several lines of
        /// channel validation issues; change notification lets bound UI refresh.
        /// </summary>
        public string? InlineValidationIssues
        {
            get
            {
                return _inlineValidationIssues;
            }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same message twice
                // notifies once.
                if (_inlineValidationIssues != value)
                {
                    _inlineValidationIssues = value;
                    RaisePropertyChanged(nameof(InlineValidationIssues));
                }
            }
        }
        
        /// <summary>
        /// Keeps a single text content and a dynamic send filter, with no preview parameters;
        /// because the text preview parameters are null, the panel opens in the dynamic-only layout
        /// with address validation on.
        /// </summary>
        public bool Initialize(
            ClientSession currentSession, 
            IOfferTemplate offerTemplate, 
            ITextContent? textContent, 
            Channels channels, 
            SeedGroups seedGroups,
            DynamicContentInstance? dynamicSendFilter)
        {
            // Simple send off and address validation on.
            return Initialize(currentSession, offerTemplate, textContent, channels, seedGroups, null, null, dynamicSendFilter, false, true);
        }

        /// <summary>
        /// Passes both preview parameter lists and no text content or filter, which gives the full
        /// layout with single or dynamic choice and seed groups.
        /// </summary>
        public bool Initialize(
            ClientSession currentSession,
            IOfferTemplate offerTemplate,
            Channels channels,
            SeedGroups seedGroups,
            List<PreviewParameter> textPreviewParameters,
            List<PreviewParameter> htmlPreviewParameters)
        {
            // With non-null text preview parameters this reaches the third layout branch.
            return Initialize(currentSession, offerTemplate, null, channels, seedGroups, textPreviewParameters, htmlPreviewParameters, null, false, true);
        }

        /// <summary>
        /// Minimal form: useSimpleSend is true, so the single/dynamic choice is hidden and the user
        /// picks only between typed addresses and seed groups.
        /// </summary>
        public bool Initialize(
            ClientSession currentSession,
            IOfferTemplate offerTemplate,
            Channels channels,
            SeedGroups seedGroups)
        {
            return Initialize(currentSession, offerTemplate, null, channels, seedGroups, null, null, null, true, true);
        }

        /// <summary>
        /// Returns false, after showing an information dialog, when the offer is unsaved, invalid
        /// or has no test-send channels; otherwise it prepares the controls and returns true. Any
        /// exception is wrapped in an ExecutionUserException.
        /// </summary>
        public bool Initialize(
            ClientSession currentSession,
            IOfferTemplate offerTemplate,
            ITextContent? textContent,
            Channels channels,
            SeedGroups seedGroups,
            List<PreviewParameter>? textPreviewParameters,
            List<PreviewParameter>? htmlPreviewParameters,
            DynamicContentInstance? dynamicSendFilter,
            bool useSimpleSend,
            bool validateAddresses)
        {
            // Early returns still pass through the finally block, so the cursor override is
            // cleared to null even when it was never set here.
            try
            {
                // Save some member data
                _currentSession = currentSession;
                // All fields are stored before the checks, so a refused call still replaces any
                // state left from an earlier Initialize on the same panel.
                _offerTemplate = offerTemplate;
                _textContent = textContent;
                _textPreviewParameters = textPreviewParameters;
                _htmlPreviewParameters = htmlPreviewParameters;
                _dynamicSendFilter = dynamicSendFilter;
                // Clears any message from a previous attempt.
                InlineValidationIssues = null;
                _validateEmailAddresses = validateAddresses;

                // Let's make sure the offer has been saved (otherwise we won't have the correct object IDs available)
                if (offerTemplate.AssociatedOffer.PersistanceState != ePersistanceState.Unchanged)
                {
                    // The offer's IDs end up in the test send definitions and the job submission,
                    // so an offer in any persistence state other than Unchanged stops here.
                    RPDialog.Show(Shared.SendTestEmail, Shared.CurrentOfferMustBeSavedBeforeTestEmailsCanBeSent, icon: MessageBoxImage.Information);
                    return false;
                }

                // Make sure the order data is valid
                if (offerTemplate.AssociatedOffer.IsValid == false)
                {
                    // Checked only after the saved-state check, so an unsaved offer reports the
                    // save message even if it is also invalid.
                    RPDialog.Show(Shared.SendTestEmail, Shared.CurrentOfferMustBeValidBeforeTestEmailsCanBeSent, icon: MessageBoxImage.Information);
                    return false;
                }

                // Get a list of the channels and seed lists that will be used for the test sends
                var availableChannels = channels.GetChannelsForTestSend(offerTemplate.DeliveryMethod, true).ToList();
                // Channels come from the template's delivery method; an empty result ends
                // initialization before any control is filled.
                if (availableChannels == null || availableChannels.Count == 0)
                {
                    RPDialog.Show(Shared.SendTestEmail, Shared.ThereAreNoChannelsConfiguredToSendTestEmailMessage, icon: MessageBoxImage.Information);
                    return false;
                }

                // Display Wait cursor
                Mouse.OverrideCursor = Cursors.Wait;

                // Get the maximum number of dynamic sends
                _maxDynamicEmailSends = currentSession.GetConfigValueOrDefault<int>("MaxNoDynamicTestSendEmails");

                // Bind the List Option of available template
                List<ExtendedListItemViewModel> availableChannelsListItems = new List<ExtendedListItemViewModel>();
                // Each channel is wrapped in a check-list view model with the channel object kept
                // in Tag, so the send step can recover it from the checked items.
                foreach (var channel in availableChannels)
                {
                    availableChannelsListItems.Add(new ExtendedListItemViewModel()
                    {
                        Name = channel.Name,
                        Description = channel.Description,
                        Tag = channel,
                        IsChecked = false
                    });
                }
                // Check the only available channel, otherwise bind none as selected
                if (availableChannelsListItems.Count == 1)
                {
                    // With exactly one channel it starts checked; with two or more the user must
                    // check at least one or the send step reports an error.
                    availableChannelsListItems.First().IsChecked = true;
                }

                // Bind the List Option of available templates
                var seedGroupEntries = new List<ExtendedListItemViewModel>();
                // Seed groups are wrapped the same way and all start unchecked; the send step
                // reads their names back from Tag.
                foreach (var seedGroup in seedGroups)
                {
                    seedGroupEntries.Add(new ExtendedListItemViewModel()
                    {
                        Name = seedGroup.Name,
                        Description = seedGroup.Description,
                        Tag = seedGroup,
                        IsChecked = false
                    });
                }

                // Configure moderator information entry controls
                testEmailSingleEmail.IsChecked = true;

                // ItemsSource is a lazy ordered view over the same view model objects, so the send
                // step re-enumerates the same instances and sees the check states the user set.
                this.testSeedGroupsListBox.ItemsSource = seedGroupEntries.OrderBy(seedGroup => seedGroup.Name);
                // Channels are listed alphabetically by name, whatever order the channel query
                // returned.
                this.testChannelsListBox.ItemsSource = availableChannelsListItems.OrderBy(channel => channel.Name);

                // Let's set the value to 10 or less (if the maximum number to be sent is less than 10)
                testEmailMaxDynamicEditor.Value = (double)Math.Min(_maxDynamicEmailSends, 10);

                // Let's set a maximum on the entry controls as well
                MaskedInputExtensions.SetMaximum(testEmailMaxDynamicEditor, _maxDynamicEmailSends);

                // Populate the test email, if it is empty
                if (String.IsNullOrEmpty(testEmailTextBox.Text))
                {
                    // Prefers the user's notification email and falls back to their main email
                    // when it is blank; a value already in the box is kept across repeated
                    // Initialize calls.
                    testEmailTextBox.Text = String.IsNullOrWhiteSpace(currentSession.CurrentUser.NotificationEmail) ? currentSession.CurrentUser.Email : currentSession.CurrentUser.NotificationEmail;
                }

                // Simple send: only the recipient choice between addresses and seed groups is
                // offered, and the dynamic controls stay hidden.
                if (useSimpleSend)
                {
                    // With the dynamic radio hidden, the single-email radio checked above stays
                    // the mode, so the job does not become a dynamic send.
                    testEmailSingleEmail.Visibility = Visibility.Collapsed;
                    testEmailDynamicEmails.Visibility = Visibility.Collapsed;
                    maxDynamicEmailsStackPanel.Visibility = Visibility.Collapsed;
                    simpleSendTextBlock.Visibility = Visibility.Visible;
                    recipientTitleTextBlock.Content = Shared.ChooseRecipientOfMessages;
                    testEmailRadioButton.Visibility = Visibility.Visible;
                    seedListsRadioButton.Visibility = Visibility.Visible;
                    testSeedGroupsListBox.Visibility = Visibility.Visible;
                }
                else if (textPreviewParameters == null)
                {
                    // Without text preview parameters only dynamic sending to typed addresses is
                    // offered: the dynamic option is checked but hidden, and seed groups are
                    // hidden.
                    testEmailSingleEmail.Visibility = Visibility.Collapsed;
                    testEmailDynamicEmails.Visibility = Visibility.Collapsed;
                    // Checking this hidden option makes the send step mark the job as a dynamic
                    // send with the editor's maximum and the stored filter.
                    testEmailDynamicEmails.IsChecked = true;
                    testEmailDynamicEmailTextBlock.Visibility = Visibility.Visible;
                    recipientTitleTextBlock.Content = Shared.EnterRecipientOfMessages;
                    // Address entry is forced as the recipient source because the seed list option
                    // is hidden in this layout.
                    testEmailRadioButton.IsChecked = true;
                    testEmailRadioButton.Visibility = Visibility.Collapsed;
                    seedListsRadioButton.Visibility = Visibility.Collapsed;
                    testSeedGroupsListBox.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Full layout: the user may choose single or dynamic sending and either
                    // addresses or seed groups.
                    testEmailSingleEmail.Visibility = Visibility.Visible;
                    testEmailDynamicEmails.Visibility = Visibility.Visible;
                    testEmailDynamicEmailTextBlock.Visibility = Visibility.Collapsed;
                    recipientTitleTextBlock.Content = Shared.ChooseRecipientOfMessages;
                    testEmailRadioButton.Visibility = Visibility.Visible;
                    seedListsRadioButton.Visibility = Visibility.Visible;
                    testSeedGroupsListBox.Visibility = Visibility.Visible;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Dialog refusals return false without an exception; only unexpected failures
                // reach this wrapper, and the finally block still resets the cursor.
                throw ExecutionUserException.FailedToInitiateSendingTestEmailMessages(ex);
            }
            finally
            {
                // Restore default cursor
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Runs the whole send: it reads the selections, validates the recipients, validates every
        /// checked channel, confirms with the user, builds the definitions and submits one job.
        /// Each validation failure sets InlineValidationIssues and returns before any job or audit
        /// item is created.
        /// </summary>
        private void Control_SendTestEmail()
        {
            // Seed groups are reduced to their names and channels to their channel objects, both
            // taken from the checked view models' Tag values.
            try
            {
                // Extract the selected Seed Groups
                var testSeedGroups = testSeedGroupsListBox.ItemsSource.Cast<ExtendedListItemViewModel>()
                    .Where(viewModel => viewModel.IsChecked)
                    .Select(viewModel => (viewModel.Tag as SeedGroup)?.Name)
                    .ToList();

                // Extract the selected channels
                var testChannels = testChannelsListBox.ItemsSource.Cast<ExtendedListItemViewModel>()
                    .Where(viewModel => viewModel.IsChecked)
                    .Select(viewModel => (IChannel?)viewModel.Tag)
                    .ToList();

                // Ensure that there is something to send the test messages to
                if (testEmailRadioButton.IsChecked == true && String.IsNullOrEmpty(testEmailTextBox.Text))
                {
                    // Only applies when the address option is selected; with seed lists selected
                    // the text box content is ignored here.
                    this.InlineValidationIssues = Shared.PleaseEnterEmailAddressToSendTestEmailMessagesToAndTryAgain;
                    return;
                }

                if (testEmailRadioButton.IsChecked == true && _validateEmailAddresses)
                {
                    // Seed list addresses have already been validated, so we only need to bother if it's a single email send
                    var sendMailAddresses = testEmailTextBox.Text.Split(';');
                    foreach (var sendMailAddress in sendMailAddresses)
                    {
                        if (!ChannelEmailBase.IsEmailAddressValid(sendMailAddress.Trim()))
                        {
                            this.InlineValidationIssues = Shared.PleaseEnterValidEmailAddressAndTryAgain;
                            return;
                        }
                    }
                }
                else if (seedListsRadioButton.IsChecked == true && testSeedGroups.Any() == false)
                {
                    // Seed list sends need at least one checked seed group.
                    this.InlineValidationIssues = Shared.PleaseSelectAtLeastOneSeedGroupToWhichToSendTestEmailMessagesAndTryAgain;
                    return;
                }

                // Create a new Operational Trigger for the specified Channel
                Offer offer = new Offer()
                {
                    Name = Shared.TestSend,
                };

                // A small amount of serialization to make a copy of the offer's email template - this is required so
                // that making a change to the original offer doesn't impact in-progress test sends
                offer.AddOfferTemplate((_offerTemplate.CopySerializorObject() as IOfferTemplate)!);

                // Every checked channel validates the offer built above, which holds a serialized
                // copy of the template; the first channel reporting any issue stops the send and
                // no later channel is checked.
                foreach (var testChannel in testChannels)
                {
                    // Validate the Channel (just as we would prior to system execution)
                    IInteractionActivity interactionActivityToValidate;
                    // The activity type follows the recipient choice: typed addresses use an
                    // operational trigger activity, and seed groups use a plain offer activity.
                    if (testEmailRadioButton.IsChecked == true)
                    {
                        // For an operational trigger (specific email), we'll use Operation Trigger as the targeting node for validation
                        // (otherwise we don't include one)
                        OperationalTriggerActivity operationalActivity = new OperationalTriggerActivity()
                        {
                            Name = Shared.TestSend,
                            Offer = offer
                        };
                        // Only channels that are also IChannelDataflow are attached to the
                        // trigger; others are validated with a trigger that has no channel set.
                        if (testChannel is IChannelDataflow ed)
                        {
                            operationalActivity.Channel = ed;
                        }
                        interactionActivityToValidate = operationalActivity;
                    }
                    else
                    {
                        interactionActivityToValidate = new OfferActivity(offer)
                        {
                            Name = Shared.TestSend   
                        };
                    }

                    // Ask the channel to do a run time validation of the template (the channel will validate the template by
                    // running through each of the content elements within the email template). It will also chec that all
                    // audience fields used by the offer are relevant. Issues are returned as an array of strings that specify the issues
                    var fulfillmentIssues = testChannel.ValidateRuntimeTemplate("Test Send", offer, interactionActivityToValidate);
                    
                    // Validate interaction for this offer and channel
                    if (fulfillmentIssues.Any())
                    {
                        // Build up a large string to report the validation issues
                        StringBuilder message = new StringBuilder(128);
                        // Each issue gets its own line, so issues "A" and "B" show as "A", a line
                        // break, "B" and a trailing line break.
                        foreach (var issue in fulfillmentIssues)
                        {
                            message.AppendLine(issue);
                        }

                        this.InlineValidationIssues = message.ToString();
                        return;
                    }
                }

                // Checked after the loop: with no channels checked, the loop validated nothing and
                // this message is shown instead.
                if (testChannels.Any() == false)
                {
                    this.InlineValidationIssues = Shared.PleaseSelectAtLeastOneChannelToSendTestEmailMessagesAndTryAgain;
                    // After this point every validation has passed and only the user's
                    // confirmation remains.
                    return;
                }

                // Grab the Descriptions
                var sendMessageTo = testEmailTextBox.Text.Trim();
                // Each entry becomes one line in the confirmation dialog's list.
                List<string> description = new List<string>();

                bool isSeedGroupSend = false;
                // Both send shapes show a recipient line; for example three checked seed groups
                // show the seed group format filled with 3.
                if (testEmailRadioButton.IsChecked == true)
                {
                    // Send to specific email addresses
                    description.Add(String.Format("To {0}", sendMessageTo));
                }
                else
                {
                    description.Add(string.Format(Shared.To0SeedGroupSWithFormat, testSeedGroups.Count));
                    isSeedGroupSend = true;
                }

                // Shows the count of checked channels, for example 2 for two checked channels.
                description.Add(string.Format(Shared.On0ChannelSWithFormat, testChannels.Count));

                // The cast requires the template to be an IEmailTemplate; any other template makes
                // it throw, and the outer catch wraps that failure.
                var emailTemplate = (IEmailTemplate)_offerTemplate;
                // The content mode line appears only for multi-mode templates sent without a
                // single text content; an unlisted mode adds no line.
                if (_textContent == null && emailTemplate.SupportsMultiModeTestSends)
                {
                    // This is not a simple send
                    switch (emailTemplate.ContentMode)
                    {
                        case MultiPartMode.HTMLOnly:
                            description.Add(Shared.EmailsWillBeSentForHTMLOnlyContent);
                            break;

                        case MultiPartMode.TextOnly:
                            description.Add(Shared.EmailsWillBeSentForTheTextOnlyContent);
                            break;

                        case MultiPartMode.MultiPart:
                            description.Add(Shared.SeparateEmailsWillBeSentForTextOnlyAndHtmlContent);
                            break;
                    }
                }

                // Display message box to the user
                var result = RPDialog.Show(
                    Shared.ConfirmTestEmailSend, 
                    String.Format(Shared.TestEmailMessageSWillBeSentUsingFollowingWithColon), 
                    description,
                    Shared.ClickOkToSendTestEmailMessage,
                    MessageBoxButton.OKCancel, 
                    icon: MessageBoxImage.Information);
            
                // Did the user confirm the send test (did they click 'OK' or ENTER)
                if (result == MessageBoxResult.OK)
                {
                    // Reached only when the user clicks OK; on Cancel nothing is built or
                    // submitted, but PanelFinished is still raised, so the panel closes either
                    // way.
                    List<TestSendDefinition> testSendDefinitions = new List<TestSendDefinition>();
                    foreach (var channel in testChannels)
                    {
                        // Each definition's subject carries the channel; if the formatted channel
                        // text is F, the suffix is a space followed by F.
                        var curSubjectSuffix = $" {String.Format(Shared.ForChannel0WithWithFormat, channel.Name)}";

                        // Three shapes: templates without multi-mode support get one definition
                        // with the raw HTML preview parameters; a single text content gets one
                        // definition; otherwise the content mode decides between a text and an
                        // HTML definition or both.
                        if (emailTemplate.SupportsMultiModeTestSends == false)
                        {
                            // This is a standard email fulfillment test send
                            TestSendDefinition testDefinition = new TestSendDefinition()
                            {
                                ChannelID = channel.ID,
                                OfferID = _offerTemplate.AssociatedOffer.ID,
                                TemplateID = _offerTemplate.ID,
                                SubjectSuffix = curSubjectSuffix,
                                PreviewParameters = new PreviewParameterCollection(_htmlPreviewParameters)
                            };
                            // Seed group sends carry the checked group names; address sends carry
                            // the trimmed addresses instead.
                            if (isSeedGroupSend)
                            {
                                testDefinition.IsSeedGroupSend = true;
                                testDefinition.SeedGroups = testSeedGroups;
                            }
                            else
                            {
                                var sendMailAddresses = sendMessageTo.Split(';');
                                foreach (var sendMailAddress in sendMailAddresses)
                                {
                                    testDefinition.SendAddresses.Add(sendMailAddress.Trim());
                                }
                            }
                            testSendDefinitions.Add(testDefinition);
                        }
                        else if (_textContent != null)
                        {
                            // This is just a content test send
                            if (_textContent is HTMLContent)
                            {
                                // Wraps the suffix with the content kind, so a suffix of " F"
                                // becomes " [HTML F]" for HTML content and " [Text F]" otherwise.
                                curSubjectSuffix = $" [HTML{curSubjectSuffix}]";
                            }
                            else
                            {
                                curSubjectSuffix = $" [Text{curSubjectSuffix}]";
                            }

                            // This shape sets ContentID to the chosen content and attaches no
                            // preview parameters.
                            TestSendDefinition testDefinition = new TestSendDefinition()
                            {
                                ChannelID = channel.ID,
                                OfferID = _offerTemplate.AssociatedOffer.ID,
                                TemplateID = _offerTemplate.ID,
                                ContentID = _textContent.ID,
                                SubjectSuffix = curSubjectSuffix,
                            };
                            if (isSeedGroupSend)
                            {
                                testDefinition.IsSeedGroupSend = true;
                                testDefinition.SeedGroups = testSeedGroups;
                            }
                            else
                            {
                                var sendMailAddresses = sendMessageTo.Split(';');
                                foreach (var sendMailAddress in sendMailAddresses)
                                {
                                    testDefinition.SendAddresses.Add(sendMailAddress.Trim());
                                }
                            }
                            testSendDefinitions.Add(testDefinition);
                        }
                        else
                        {
                            // Special handling for multi-part email Test Sends
                            // Check if we need to do the Text send
                            if (emailTemplate.ContentMode == MultiPartMode.TextOnly ||
                                emailTemplate.ContentMode == MultiPartMode.MultiPart)
                            {
                                // Text part of a TextOnly or MultiPart template; for example, two
                                // channels in MultiPart mode produce four definitions, one text
                                // and one HTML for each channel.
                                TestSendDefinition testDefinition = new TestSendDefinition()
                                {
                                    ChannelID = channel.ID,
                                    OfferID = _offerTemplate.AssociatedOffer.ID,
                                    TemplateID = _offerTemplate.ID,
                                    ContentID = emailTemplate.TextContent!.ID,
                                    SubjectSuffix = " [Text" + curSubjectSuffix + "]"
                                };
                                // Only the preview parameters that the text content uses are kept.
                                if (_textPreviewParameters != null)
                                {
                                    testDefinition.PreviewParameters = new PreviewParameterCollection(emailTemplate.TextContent!.FilterPreviewParameters(_textPreviewParameters, _offerTemplate));
                                }
                                if (isSeedGroupSend)
                                {
                                    testDefinition.IsSeedGroupSend = true;
                                    testDefinition.SeedGroups = testSeedGroups;
                                }
                                else
                                {
                                    var sendMailAddresses = sendMessageTo.Split(';');
                                    foreach (var sendMailAddress in sendMailAddresses)
                                    {
                                        testDefinition.SendAddresses.Add(sendMailAddress.Trim());
                                    }
                                }
                                testSendDefinitions.Add(testDefinition);
                            }

                            // Check if we need to do the HTML send
                            if (emailTemplate.ContentMode == MultiPartMode.HTMLOnly ||
                                emailTemplate.ContentMode == MultiPartMode.MultiPart)
                            {
                                // HTML part of an HTMLOnly or MultiPart template, built like the
                                // text part but with the HTML content and the HTML preview
                                // parameters.
                                TestSendDefinition testDefinition2 = new TestSendDefinition()
                                {
                                    ChannelID = channel.ID,
                                    OfferID = _offerTemplate.AssociatedOffer.ID,
                                    TemplateID = _offerTemplate.ID,
                                    ContentID = emailTemplate.HTMLContent!.ID,
                                    SubjectSuffix = " [HTML" + curSubjectSuffix + "]"
                                };
                                // Without HTML preview parameters, the definition is left without
                                // any.
                                if (_htmlPreviewParameters != null)
                                {
                                    testDefinition2.PreviewParameters = new PreviewParameterCollection(emailTemplate.HTMLContent!.FilterPreviewParameters(_htmlPreviewParameters, _offerTemplate));
                                }
                                if (isSeedGroupSend)
                                {
                                    testDefinition2.IsSeedGroupSend = true;
                                    testDefinition2.SeedGroups = testSeedGroups;
                                }
                                else
                                {
                                    var sendMailAddresses = sendMessageTo.Split(';');
                                    foreach (var sendMailAddress in sendMailAddresses)
                                    {
                                        testDefinition2.SendAddresses.Add(sendMailAddress.Trim());
                                    }
                                }
                                testSendDefinitions.Add(testDefinition2);
                            }
                        }
                    }

                    // Create a new fulfillment test definition
                    FulfillmentTestDefinition fulfillmentTestDefinition = new FulfillmentTestDefinition()
                    {
                        Name = $"{Shared.SendTestEmailsFor} {_offerTemplate.AssociatedOffer.Name}",
                        TestSendDefinitions = testSendDefinitions,
                    };

                    // The dynamic settings are taken from the controls at send time; with the
                    // option unchecked, the job keeps whatever defaults FulfillmentTestDefinition
                    // has.
                    if (testEmailDynamicEmails.IsChecked == true)
                    {
                        fulfillmentTestDefinition.IsDynamicSendActive = true;
                        // A cleared editor leaves the maximum unset on the job.
                        if (testEmailMaxDynamicEditor.Value != null)
                        {
                            // Math.Round uses round-half-to-even by default, so 2.5 becomes 2, 3.5
                            // becomes 4 and 7.2 becomes 7.
                            fulfillmentTestDefinition.MaximumDynamicSends = Convert.ToInt32(Math.Round(testEmailMaxDynamicEditor.Value.Value));
                        }
                        // The filter is the one passed to Initialize and may be null.
                        fulfillmentTestDefinition.DynamicSendFilter = _dynamicSendFilter;
                    }

                    // The job description names either the number of seed groups or the typed
                    // address text, together with the offer name.
                    if (isSeedGroupSend)
                    {
                        fulfillmentTestDefinition.Description = String.Format(Shared.SendsTestEmailsTo0SeedGroupSFromOfferWithFormat, testSeedGroups.Count, _offerTemplate.AssociatedOffer.Name);
                    }
                    else
                    {
                        fulfillmentTestDefinition.Description = String.Format(Shared.SendsTestEmailsTo0FromOfferWithFormat, sendMessageTo, _offerTemplate.AssociatedOffer.Name);
                    }

                    // The job is filed under the offer's VersionControlID. The audit record is
                    // added only after this call returns, so a failed submission leaves no audit
                    // item and skips PanelFinished.
                    _currentSession.ClientJobService.SubmitJob(
                        _offerTemplate.AssociatedOffer.VersionControlID.Value,
                        fulfillmentTestDefinition,
                        true,
                        true);

                    // Add audit record
                    _currentSession.AddAuditItem(new AuditItemObjectExecution(_offerTemplate.AssociatedOffer, "Test Email"));
                }

                // This is the end of our work for this panel
                RaiseEvent(new RoutedEventArgs(EmailTestSendPanel.PanelFinishedEvent));
            }
            catch (Exception ex)
            {
                // Every failure in the send path is rethrown as an ExecutionPelneRexException, and
                // the click handler catches it.
                throw ExecutionPelneRexException.FailedToSendTestEmail(ex);
            }
        }

        /// <summary>
        /// Exceptions from the send path go to the shared UI exception handler with the "UI Policy"
        /// name instead of leaving this event handler.
        /// </summary>
        private void sendTestButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // After a validation failure the method returns without raising PanelFinished, so
                // the panel stays open showing the message.
                Control_SendTestEmail();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return;
            }
        }

        /// <summary>
        /// Cancelling raises PanelFinished without validating, submitting or auditing anything.
        /// </summary>
        private void cancelTestButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This is the end of our work for this panel
                RaiseEvent(new RoutedEventArgs(EmailTestSendPanel.PanelFinishedEvent));
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return;
            }
        }

        /// <summary>
        /// Runs on every visibility change, both showing and hiding; on a hidden text box focusing
        /// does nothing, and on a shown one the existing text is selected so typing replaces it.
        /// </summary>
        private void TextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is TextBox)
                {
                    (sender as TextBox).Focus();
                    (sender as TextBox).SelectAll();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return;
            }
        }

        /// <summary>
        /// Choosing dynamic emails also selects the address option, so the dynamic count goes with
        /// typed addresses rather than seed groups.
        /// </summary>
        private void testEmailDynamicEmails_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting the address radio leaves the seed group selection unchecked, because
                // radio buttons in the same group clear each other.
                this.testEmailRadioButton.IsChecked = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Used by InlineValidationIssues; with no subscribers the null check skips the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Hosts a WPF designer for Salesforce offer templates. It fills the channel combo box from the
 * session's Salesforce channels, and the campaign, campaign-status and lead-status combo boxes
 * from the template's mapping collections. The SyncToSalesforce command clears the template's
 * campaign fields and shows a wait overlay. It then passes the selected channel to a
 * BackgroundWorker, which runs a connectivity test and fetches lead statuses and campaigns off the
 * UI thread. The completion handler either shows a channel error dialog or writes the fetched
 * lists into the template and rebinds the combo boxes. Dragging a column attribute onto the lead
 * description box embeds it at the caret, and the preview tab renders that content with the sample
 * preview parameters.
 */
using System;
using PelneRex.Resonance.ChannelPlugins.Salesforce;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared.Storage;
using System.Collections.ObjectModel;
using Globalization = PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Salesforce
{
	[ResonancePlugin("09E0674E-C98B-43CB-A946-44B3FBBE2453",
					TitleKey = "PelneRex.Plugins.Globalization.Shared.SalesforceComOfferDesigner",
					IsAdministrationRequired = false,
					Type = "OfferTemplateDesigner",
					XAMLFileName = "/PelneRex.Client;component/SalesforceOfferDesigner.xaml",
					UserInterfaceObjectType =
						"PelneRex.Resonance.ChannelPlugins.Salesforce.SalesforceTemplate, PelneRex.Resonance.Salesforce",
					Icon = "pack://application:,,,/PelneRex.Client;component/images/salesforce.png")]
	public partial class SalesforceOfferDesigner : OfferDesignerBase
	{
		/// <summary>
		/// Handled by CommandBinding_CanExecute and CommandBinding_Executed, which enable it only
		/// while the template has a ChannelID and start the background sync when it runs.
		/// </summary>
		public static RoutedCommand SyncToSalesforce =
			new RoutedCommand("SyncToSalesforce", typeof (SalesforceOfferDesigner));

		/// <summary>
		/// Created once per designer and reused for every sync. A BackgroundWorker throws
		/// InvalidOperationException from RunWorkerAsync if a previous run is still busy, and here
		/// that exception would reach the executed handler's catch.
		/// </summary>
		private readonly BackgroundWorker _salesforceOfferBackgroundWorker;

		public SalesforceOfferDesigner()
		{
			InitializeComponent();
			// A transparent brush, unlike no brush, makes the whole grid area hit-testable for
			// mouse and drag events.
			MainGrid.Background = Brushes.Transparent;

			// Both handlers are attached here, before any command can call RunWorkerAsync.
			_salesforceOfferBackgroundWorker = new BackgroundWorker();
			_salesforceOfferBackgroundWorker.DoWork += SalesforceOfferBackgroundWorker_DoWork;
			_salesforceOfferBackgroundWorker.RunWorkerCompleted += SalesforceOfferBackgroundWorker_RunWorkerCompleted;
		}

		public static string StaticDisplayName
		{
			get { return Globalization.Shared.Salesforce; }
		}

		public static string StaticCategory
		{
			get { return Globalization.Shared.CRM; }
		}

		public static string StaticDeliveryMethod
		{
			get { return "Salesforce.com"; }
		}

		public override string DisplayName
		{
			get { return Globalization.Shared.Salesforce; }
		}

		public override string Icon
		{
			get { return "pack://application:,,,/PelneRex.Client;component/images/salesforce.png"; }
		}

		public override string TemplateName
		{
			get { return "Salesforce.com Template"; }
		}

		/// <summary>
		/// Each new template starts with the localized default name; its channel and campaign
		/// fields are filled in later through the designer.
		/// </summary>
		public override ISerializor CreateNewObjectInstance()
		{
			return new SalesforceTemplate()
			{
				Name = Globalization.Shared.NewSalesforceTemplate
			};
		}

		public override Type ObjectType
		{
			get { return typeof (SalesforceTemplate); }
		}

		public override string Category
		{
			get { return Globalization.Shared.CRM; }
		}

		/// <summary>
		/// The cast yields null for a non-Salesforce template, and SyncSalesforceChannel then binds
		/// only the channel list. Any exception is shown through the shared UI handler instead of
		/// escaping to the host.
		/// </summary>
		public override void Initialise(IOfferTemplate offerTemplate)
		{
			try
			{
				SyncSalesforceChannel(offerTemplate as SalesforceTemplate);
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		private void SyncSalesforceChannel(SalesforceTemplate offerTemplate)
		{
			// The as cast leaves channels null if the session returns some other collection type,
			// and that skips all binding below.
			var channels = PageHost.CurrentSession.GetObjectCollection(typeof (PelneRex.Resonance.Process.Interactions.Channels.Channels), false) as PelneRex.Resonance.Process.Interactions.Channels.Channels;

			// With no channels at all, none of the combo boxes get an ItemsSource, so they stay as
			// they were.
			if (channels != null && channels.Any())
			{
				// Only ChannelSalesforce entries are bound, so the lookups by ChannelID elsewhere
				// in this class search only Salesforce channels.
				var salesForceChannels = new ObservableCollection<ChannelSalesforce>(channels.GetChannels<ChannelSalesforce>(true));
				ChannelComboBox.ItemsSource = salesForceChannels;

				if (offerTemplate != null)
				{
					CampaignComboBox.ItemsSource = offerTemplate.SalesforceCampaignMappings;
					CampaignStatusComboBox.ItemsSource = offerTemplate.SalesforceCampaignStatusMappings;
					LeadStatusComboBox.ItemsSource = offerTemplate.SalesforceLeadStatusMappings;
					// The lead status box follows the flag stored on the template, which
					// ChannelComboBox_SelectionChanged sets from the channel's SalesForceObjectID.
					LeadStatusComboBox.IsEnabled = offerTemplate.IsLeadStatusApplicable;
					// The campaign info section is visible only while the template is marked as a
					// new campaign.
					CampaignInfoSectionStackPanel.Visibility = (offerTemplate.IsNew? Visibility.Visible : Visibility.Collapsed);
				}
			}
		}

		/// <summary>
		/// Shared by the preview tab and the preview-parameter editor so that both show the same
		/// text.
		/// </summary>
		private void UpdateTextContentPreview()
		{
			var offerTemplate = OfferTemplate as SalesforceTemplate;
			if (offerTemplate == null)
				return;

			// The ?. and == true together treat a null parameter list the same as an empty one,
			// and both fall back to the raw content.
			if (CrmOfferDescriptionPreviewParams.PreviewParameters?.Any() == true)
			{
				// Dates in the preview are rendered with the fixed month/day/year pattern,
				// whatever the user's culture.
				TextContentPreview.Text = offerTemplate.Content.GetTextPreview(
					CrmOfferDescriptionPreviewParams.PreviewParameters, "MM/dd/yyyy");
			}
			else
			{
				TextContentPreview.Text = offerTemplate.Content.Content;
			}
		}

		private void CrmOfferDescriptionPreviewParams_OnPreviewValueChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				UpdateTextContentPreview();
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		/// <summary>
		/// Every edit to the lead description asks the template to re-evaluate its validation
		/// state, so the host's validity indicators stay current.
		/// </summary>
		private void LeadDescriptionBox_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				(this.OfferTemplate as ISerializor)?.ValidationStateChanged();
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		/// <summary>
		/// Runs on the UI thread with the dictionary built in
		/// SalesforceOfferBackgroundWorker_DoWork. A missing key gives an empty collection, while a
		/// value of some other type becomes null through the as cast. The list builders return
		/// ObservableCollection instances, so the casts succeed for their results.
		/// </summary>
		private void UpdateSalesforceOfferDesigner(Dictionary<string, System.Collections.IEnumerable> results)
		{
			var offerTemplate = OfferTemplate as SalesforceTemplate;
			if (offerTemplate == null)
				return; 

			if (results.ContainsKey("CampaignList"))
				offerTemplate.SalesforceCampaignMappings = results["CampaignList"] as ObservableCollection<SalesforceCampaignMapping>;
			else
				offerTemplate.SalesforceCampaignMappings = new ObservableCollection<SalesforceCampaignMapping>();

			if (results.ContainsKey("LeadStatusList"))
				offerTemplate.SalesforceLeadStatusMappings = results["LeadStatusList"] as ObservableCollection<SalesforceLeadStatusMapping>;
			else
				offerTemplate.SalesforceLeadStatusMappings = new ObservableCollection<SalesforceLeadStatusMapping>();

			if (results.ContainsKey("CampaignStatusList"))
				offerTemplate.SalesforceCampaignStatusMappings = results["CampaignStatusList"] as ObservableCollection<SalesforceCampaignStatusMapping>;
			else
				offerTemplate.SalesforceCampaignStatusMappings = new ObservableCollection<SalesforceCampaignStatusMapping>();

			// The combo boxes are rebound because the template's collection properties now point
			// to new instances.
			CampaignComboBox.ItemsSource = offerTemplate.SalesforceCampaignMappings;
			CampaignStatusComboBox.ItemsSource = offerTemplate.SalesforceCampaignStatusMappings;
			LeadStatusComboBox.ItemsSource = offerTemplate.SalesforceLeadStatusMappings;

			// An existing status is kept; only a blank or whitespace status becomes the localized
			// Planned value.
			if (string.IsNullOrWhiteSpace(offerTemplate.Status))
				offerTemplate.Status = Globalization.Shared.Planned;

			// Both dates come from separate DateTime.Now calls, so a sync at 10:00 gives a start
			// of 10:00 and an end six days later at about the same time.
			offerTemplate.StartDate = DateTime.Now;
			offerTemplate.EndDate = DateTime.Now.AddDays(6);
		}

		/// <summary>
		/// SelectionChanged bubbles, so this also runs for selectors nested in the tabs. The
		/// IsSelected check means the preview is recomputed only while the preview tab is the
		/// selected one.
		/// </summary>
		private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				if (!PreviewDescriptionTabItem.IsSelected)
					return;
				if (!(OfferTemplate is SalesforceTemplate))
					return;
				UpdateTextContentPreview();
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		private void ChannelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Selection changes raised while the designer is hidden leave the template's campaign
			// data untouched.
			if (!IsVisible)
				return;

			if (OfferTemplate is SalesforceTemplate offerTemplate)
			{
				// Campaign data belongs to the previously selected channel, so every campaign
				// field and list is cleared, and validation is re-run so the cleared fields are
				// checked again.
				offerTemplate.IsNew = false;
				offerTemplate.CampaignName = null;
				offerTemplate.TempCampaignName = null;
				offerTemplate.CampaignId = null;
				offerTemplate.CampaignDescription = null;
				offerTemplate.StartDate = null;
				offerTemplate.EndDate = null;
				offerTemplate.LeadStatus = null;
				offerTemplate.SalesforceCampaignMappings = new ObservableCollection<SalesforceCampaignMapping>();
				offerTemplate.SalesforceCampaignStatusMappings = new ObservableCollection<SalesforceCampaignStatusMapping>();
				offerTemplate.SalesforceLeadStatusMappings = new ObservableCollection<SalesforceLeadStatusMapping>();
				offerTemplate.ValidationStateChanged();

				CampaignComboBox.ItemsSource = null;
				LeadStatusComboBox.ItemsSource = null;

				if (ChannelComboBox.ItemsSource != null)
				{
					// Finds the bound channel whose ID equals the template's ChannelID; if none
					// matches, the lead status settings keep their previous values.
					var channel = ChannelComboBox.ItemsSource.OfType<ChannelSalesforce>().Where(ch => ch.ID == offerTemplate.ChannelID).FirstOrDefault();
					if (channel != null)
					{
						// A SalesForceObjectID of 0 makes lead status applicable, and any other
						// value disables the lead status box.
						offerTemplate.IsLeadStatusApplicable = channel.SalesForceObjectID == 0;
						LeadStatusComboBox.IsEnabled = offerTemplate.IsLeadStatusApplicable;
					}
				}
			}
		}

		private void CampaignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (OfferTemplate is SalesforceTemplate offerTemplate)
			{
				// The case-insensitive comparison means a campaign named "create new campaign" in
				// any casing also gets the localized new campaign name as its temporary name.
				CampaignInfoSectionStackPanel.Visibility = (offerTemplate.IsNew ? Visibility.Visible : Visibility.Collapsed);
				if (offerTemplate.IsNew && "Create New Campaign".Equals(offerTemplate.CampaignName, StringComparison.InvariantCultureIgnoreCase))
					offerTemplate.TempCampaignName = Globalization.Shared.NewCampaign;
			}
		}

		private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Other commands are left unanswered here. For SyncToSalesforce, a non-Salesforce
			// template returns without setting CanExecute, which leaves it false.
			if (e.Command == SyncToSalesforce)
			{
				if (!(OfferTemplate is SalesforceTemplate offerTemplate))
					return;

				e.CanExecute = offerTemplate.ChannelID.HasValue;
			}
		}

		private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				// A non-null command parameter skips the sync entirely.
				if (e.Command == SyncToSalesforce && e.Parameter == null)
				{
					var offerTemplate = OfferTemplate as SalesforceTemplate;
					if (offerTemplate == null)
						return;

					var channel = ChannelComboBox.ItemsSource.OfType<ChannelSalesforce>().Where(ch => ch.ID == offerTemplate.ChannelID).FirstOrDefault();
					// A missing channel raises a user-facing exception, which the catch below
					// shows before anything is cleared or the overlay is shown.
					if (channel is null)
						throw SalesforceUserException.SalesforceChannelIsRequiredForThisAction();

					// - Display wait
					CampaignWaitOverlay.IsWaiting = true;
					CampaignInfoSectionStackPanel.Visibility = Visibility.Collapsed;
					// Applies the same reset as a channel change, so the lists fetched by the
					// worker replace, rather than merge with, any earlier campaign data.
					offerTemplate.IsNew = false;
					offerTemplate.CampaignName = null;
					offerTemplate.TempCampaignName = null;
					offerTemplate.CampaignId = null;
					offerTemplate.CampaignDescription = null;
					offerTemplate.StartDate = null;
					offerTemplate.EndDate = null;
					offerTemplate.LeadStatus = null;
					offerTemplate.SalesforceCampaignMappings = new ObservableCollection<SalesforceCampaignMapping>();
					offerTemplate.SalesforceCampaignStatusMappings = new ObservableCollection<SalesforceCampaignStatusMapping>();
					offerTemplate.SalesforceLeadStatusMappings = new ObservableCollection<SalesforceLeadStatusMapping>();
					CampaignComboBox.ItemsSource = null;
					LeadStatusComboBox.ItemsSource = null;
					if (ChannelComboBox.ItemsSource != null)
					{
						// Only the combo box is enabled or disabled here; the template's
						// IsLeadStatusApplicable flag is not changed on this path.
						LeadStatusComboBox.IsEnabled = channel.SalesForceObjectID == 0;
					}
					
					// - Start background worker
					_salesforceOfferBackgroundWorker.RunWorkerAsync(channel.CopySerializorObject(false));
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		private void LeadDescriptionBox_PreviewDragEnter(object sender, DragEventArgs e)
		{
			try
			{
				// Find the character that the mouse has moved over.
				var position = e.GetPosition(LeadDescriptionBox);
				// With snapping on, the call returns the nearest caret index even when the pointer
				// is between or after characters.
				var characterIndex = LeadDescriptionBox.GetCharacterIndexFromPoint(position, true /* snap to caret position */);

				// If the mouse has moved over the rightmost half of a character we need to
				// adjust the character index and position so that our next insert occurs on the
				// next character.
				var hitPos = LeadDescriptionBox.GetCharacterIndexFromPoint(position, false);
				// With snapping off, the call returns -1 when the point is not on a character. For
				// example, a caret index of 5 with a hit of -1 becomes 6, while index 0 is never
				// moved.
				if (hitPos < 0 && characterIndex > 0)
				{
					characterIndex++;
				}

				// Set the selection to the new start position and length so the caret will
				// move to our insert location and the user can see the exact position of the insert.
				LeadDescriptionBox.SelectionStart = characterIndex;
				// A zero-length selection makes the drop handler's SelectedText assignment insert
				// at this point instead of replacing text.
				LeadDescriptionBox.SelectionLength = 0;
				LeadDescriptionBox.Focus();


                // Only storage items whose TypeName is "Attribute" in any casing can be accepted;
                // every other payload ends with DragDropEffects.None.
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    FileStorageItem file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    if (string.Equals(file?.TypeName, "Attribute", StringComparison.InvariantCultureIgnoreCase))
                    {
                        IAttribute attribute = (IAttribute)this.PageHost.CurrentSession.GetObject(file);

                        // Non-column attributes show a status bar message and return before
                        // Effects or Handled is set.
                        if(!(attribute is AttributeColumn))
                        {
                            UIHelper.SetStatusBarText(Globalization.Shared.ThisTypeOfAttributeCannotBeAddedToContent);
                            return;
                        }

						
						var offerTemplate = OfferTemplate as SalesforceTemplate;
						if (offerTemplate != null && ChannelComboBox.ItemsSource != null)
						{
							var channel = ChannelComboBox.ItemsSource.OfType<ChannelSalesforce>().Where(ch => ch.ID == offerTemplate.ChannelID).FirstOrDefault();
							if (channel != null)
							{
								// Copy is allowed only when no field mapping on the channel has an
								// attribute and a FieldName equal to the dragged item's name; a
								// match falls through to None.
								if (!channel.SalesforceFieldMappings.Where(sfFields => (sfFields.Attribute != null && sfFields.FieldName == file.Name)).Any()) 
								{
									e.Effects = DragDropEffects.Copy;
									e.Handled = true;
									return;
								}
							}
						}
					}
				}

                // Every case that did not return above, including a missing template or channel,
                // refuses the drop and marks the event as handled.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		/// <summary>
		/// Replaces the zero-length selection placed by the drag-enter handler with the token
		/// returned by EmbedObject, so the attribute lands at the caret position.
		/// </summary>
		private void LeadDescriptionBox_PreviewDrop(object sender, DragEventArgs e)
		{
			try
			{
				var offerTemplate = OfferTemplate as SalesforceTemplate;
				if (offerTemplate == null)
					return;

				if (e.Data.GetDataPresent(typeof(FileStorageItem)))
				{
					var file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
					if (string.Equals(file?.TypeName, "Attribute", StringComparison.InvariantCultureIgnoreCase))
					{
						// The wait cursor is cleared in the finally block, so it is also reset
						// when loading the attribute or embedding it throws.
						Mouse.OverrideCursor = Cursors.Wait;
						var attribute = (IAttribute)this.PageHost.CurrentSession.GetObject(file);
						this.LeadDescriptionBox.SelectedText = offerTemplate.Content.EmbedObject(attribute, false);
					}
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}
		/// <summary>
		/// The overlay is hidden first, so it clears on every outcome, including errors. An
		/// Exception result is rethrown here so that it reaches the same UI exception handler as
		/// the other handlers.
		/// </summary>
		private void SalesforceOfferBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// - Hide wait
				CampaignWaitOverlay.IsWaiting = false;

				if (e.Result is Exception)
					throw (Exception)e.Result;

				// - Checks for result
				if (e.Result is string)
				{
					string title = string.Empty;
					string result = (string)e.Result;
					// The prefix tests are case-insensitive, and each matching branch chooses the
					// dialog title from the localized strings.
					if (result.StartsWith("Invalid Channel:", StringComparison.InvariantCultureIgnoreCase))
					{
						title = Globalization.Shared.InvalidChannel;
						// The cut length comes from the localized title, not the matched prefix.
						// For example, a 15-character title removes the first 17 characters: the
						// title plus two more.
						result = result.Substring(title.Length + 2);
					}
					else if (result.StartsWith("Channel Error:", StringComparison.InvariantCultureIgnoreCase))
					{
						title = Globalization.Shared.ChannelError;
						result = result.Substring(title.Length + 2);
					}
					
					// Strings that match neither prefix set no title and are dropped without a
					// dialog.
					if (!string.IsNullOrEmpty(title))
					{
						RPDialog.Show(title, result, MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
					}
					return;
				}
				else if (e.Result is Dictionary<string, System.Collections.IEnumerable>)
				{
					UpdateSalesforceOfferDesigner((Dictionary<string, System.Collections.IEnumerable>)e.Result);
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		/// <summary>
		/// Runs on a worker thread. It touches no controls, only the channel passed as its
		/// argument, and stores any exception in Result instead of letting it surface through
		/// e.Error.
		/// </summary>
		private void SalesforceOfferBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				var channel = e.Argument as ChannelSalesforce;
				if (channel == null)
					throw SalesforcePelneRexException.SalesforceChannelIsMissing();

				// Each status is lowercased before the lookup, and a null status becomes an empty
				// string, which matches neither entry.
				var connectionErrorMsgs = new string[] { "invalid_login", "error" };

				// - Connnectivity test first
				var connectivityStatus = PerformChannelConnectivity(channel, out var salesforceConnectivityStatus);
				if (connectionErrorMsgs.Contains((connectivityStatus ?? string.Empty).ToLower()))
				{
					// The login failure message carries the connectivity result itself, while the
					// generic error message carries the more detailed Salesforce status from the
					// out parameter.
					if ("invalid_login".Equals(connectivityStatus, (StringComparison.InvariantCultureIgnoreCase)))
						e.Result = string.Format(Globalization.Shared.InvalidChannelFailedToSyncDataToSaleforceComDueToFollowingReason, Environment.NewLine, connectivityStatus);
					else if ("error".Equals(connectivityStatus, (StringComparison.InvariantCultureIgnoreCase)))
						e.Result = string.Format(Globalization.Shared.ChannelErrorFailedToSyncDataToSaleforceComDueToFollowingReason, Environment.NewLine, salesforceConnectivityStatus);

					// Returning with a string Result skips the list fetches, and the completion
					// handler turns that string into a dialog.
					return;
				}	
					
				// - Populates collection
				var results = new Dictionary<string, System.Collections.IEnumerable>
				{
					{ "LeadStatusList", GetLeadStatusList(channel) },
					{ "CampaignList", GetCampaignList(channel) },
					{ "CampaignStatusList", GetCampaignStatusList(channel) }
				};

				// The three keys must match those read in UpdateSalesforceOfferDesigner; a missing
				// key there becomes an empty list.
				e.Result = results;
			}
			catch (Exception ex)
			{
				e.Result = ex;
			}
		}

		/// <summary>
		/// Runs the connectivity test with an empty string argument and returns the enum-style
		/// result as text. The out parameter carries the test's Salesforce-specific status for the
		/// generic error message.
		/// </summary>
		private static string PerformChannelConnectivity(ISalesForceChannel channel, out string salesforceConnectivityStatus)
		{
			var channelConnectivity = new ConnectivityTest(channel);
			channelConnectivity.PerformConnectivityTest(string.Empty, out var connectivityResult);
			var result = connectivityResult.ToString();
			salesforceConnectivityStatus = channelConnectivity.SalesforceConnectivityStatus;

			return result;
		}

		/// <summary>
		/// Copies Status, Id and IsConverted from each lead status that the channel reports into a
		/// new mapping object, keeping the channel's order.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<SalesforceLeadStatusMapping> GetLeadStatusList(ChannelSalesforce channel)
		{
			var leadStatusMapping = new ObservableCollection<SalesforceLeadStatusMapping>();
			var leadStatuses = channel.GetChannelSpecificLeadStatus();
			foreach (var item in leadStatuses)
			{
				leadStatusMapping.Add(new SalesforceLeadStatusMapping
				{
					Status = item.Status,
					Id = item.Id,
					IsConverted = item.IsConverted
				});
			}

			return leadStatusMapping;
		}

		/// <summary>
		/// The first entry is always a create-new placeholder with an empty Id, followed by the
		/// channel's campaigns in the order they are returned, with name, status, id and dates
		/// copied.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<SalesforceCampaignMapping> GetCampaignList(ChannelSalesforce channel)
		{
			var campaignMapping = new ObservableCollection<SalesforceCampaignMapping> {
				new SalesforceCampaignMapping
				{
					Name = Globalization.Shared.CreateNewCampaignTitle,
					Id = string.Empty
				}
			};

			var campaigns = channel.GetChannelSpecificCampaign();
			foreach (var item in campaigns)
			{
				campaignMapping.Add(new SalesforceCampaignMapping
				{
					Name = item.Name,
					Status = item.Status,
					Id = item.Id,
					EndDate = item.EndDate,
					StartDate = item.StartDate
				});
			}

			return campaignMapping;
		}

		/// <summary>
		/// Returns a fixed list of two statuses: Id "1" is Planned and Id "2" is In Progress.
		/// </summary>
		public static ObservableCollection<SalesforceCampaignStatusMapping> GetCampaignStatusList(ChannelSalesforce channel)
		{
			var campaignStatusMappingList = new ObservableCollection<SalesforceCampaignStatusMapping>()
			{
				new SalesforceCampaignStatusMapping { Id = "1", CampaignStatusName = "Planned" },
				new SalesforceCampaignStatusMapping { Id = "2", CampaignStatusName = "In Progress" }
			};

			return campaignStatusMappingList;
		}
	}
}

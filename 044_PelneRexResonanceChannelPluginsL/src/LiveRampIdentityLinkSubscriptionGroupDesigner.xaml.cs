/*
 * Edits a subscription group bound to a LiveRamp identity-link channel and fetches its destination
 * accounts in the background. OnInitialise loads the session's LiveRamp channels and selects the
 * one whose ID matches the group's SelectedChannelId. It then marks the group unchanged. The
 * button starts a BackgroundWorker: DoWork calls the API provider for the current LiveRampChannel
 * and keeps only active accounts. RunWorkerCompleted assigns the result to the group in
 * DataContext or reports the captured exception. IsBusy and the overlay text track the fetch, and
 * IgnoreChangedEvent is raised only while OnInitialise runs.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ChannelPlugins.LiveRamp.Api;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
	/// <summary>
	/// Interaction logic for LiveRampIdentityLinkSubscriptionGroupDesigner.xaml
	/// </summary>
	public partial class LiveRampIdentityLinkSubscriptionGroupDesigner
	{
		public LiveRampIdentityLinkSubscriptionGroupDesigner()
		{
			this.InitializeComponent();
			this.IgnoreChangedEvent = false;

			_liveRampBackgroundWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };
			// The handlers are wired once here, so every later RunWorkerAsync reuses them: DoWork
			// runs off the UI thread and RunWorkerCompleted reports back to the thread that
			// started the worker.
			_liveRampBackgroundWorker.DoWork += new DoWorkEventHandler(_liveRampBackgroundWorker_DoWork);
			_liveRampBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_liveRampBackgroundWorker_RunWorkerCompleted);
		}

		private BackgroundWorker _liveRampBackgroundWorker;

		private bool IgnoreChangedEvent { get; set; }

		public override string DisplayName
		{
			get { return "LiveRamp RampID"; }
		}

		public override string Icon
		{
			get { return "pack://application:,,,/PelneRex.Client;component/images/liveramp.png"; }
		}

		public override Type ObjectType
		{
			get { return typeof(LiveRampIdentityLinkSubscriptionGroup); }
		}

		public override string SupportedSubscriptionGroupName
		{
			get { return "LiveRampIdentitySubscriptionGroup"; }
		}

		public override bool IsUsingNewSupported
		{
			get
			{
				return true;
			}
		}

		public override bool IsUseExistingSupported
		{
			get
			{
				return false;
			}
		}

		public override ISerializor CreateNewObjectInstance()
		{
			return new LiveRampIdentityLinkSubscriptionGroup();
		}

		public override void OnInitialise(ISubscriptionGroup subscriptionGroup)
		{
			try
			{
				if (subscriptionGroup is LiveRampIdentityLinkSubscriptionGroup)
				{
					// The finally block clears this flag and the wait cursor even when the channel
					// lookup throws.
					this.IgnoreChangedEvent = true;
					Mouse.OverrideCursor = Cursors.Wait;

					var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
					this.LiveRampChannels = channels.GetChannels<ChannelLiveRampIdentityLink>(false);

					LiveRampIdentityLinkSubscriptionGroup sugroup = subscriptionGroup as LiveRampIdentityLinkSubscriptionGroup;
					// An empty Guid means no channel was saved yet; then no channel or combo
					// selection is made and the persistence state is left as it was.
					if (sugroup.SelectedChannelId != default(Guid))
					{
						// The first channel with a matching ID wins; if none matches,
						// LiveRampChannel keeps its previous value.
						foreach (var liveRampChannel in this.LiveRampChannels)
						{
							if (liveRampChannel.ID == sugroup.SelectedChannelId)
							{
								this.LiveRampChannel = liveRampChannel;
								break;
							}
						}

						// Set selection for our combo box.
						{
							var i = 0;
							// The index is found by walking Items and comparing IDs rather than
							// references; items that are not channels still advance the counter,
							// and no match leaves SelectedIndex unchanged.
							foreach (var channel in ChannelsComboBox.Items)
							{
								if (channel is ChannelLiveRampIdentityLink ch && ch.ID == sugroup.SelectedChannelId)
								{
									ChannelsComboBox.SelectedIndex = i;
									break;
								}
								i++;
							}
						}

						// Runs after the selection has been applied, so the group ends up
						// Unchanged and that status is pushed on through PropogateSaveStatus.
						sugroup.PersistanceState = ePersistanceState.Unchanged;
						sugroup.PropogateSaveStatus();
					}
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
			finally
			{
				this.IgnoreChangedEvent = false;
				Mouse.OverrideCursor = null;
			}
		}

		private List<ChannelLiveRampIdentityLink> _liveRampChannels;

		public List<ChannelLiveRampIdentityLink> LiveRampChannels
		{
			get { return this._liveRampChannels; }
			set
			{
				// Compares references, so PropertyChanged fires only when a different list is
				// assigned.
				if (this._liveRampChannels != value)
				{
					this._liveRampChannels = value;
					this.RaisePropertyChanged("LiveRampChannels");
				}
			}
		}

		private bool _isBusy;
		public bool IsBusy
		{
			get { return _isBusy; }
			set
			{
				// Unlike the other properties, IsBusy raises PropertyChanged on every set, even
				// when the value is the same.
				_isBusy = value;
				this.RaisePropertyChanged("IsBusy");
			}
		}

		private ChannelLiveRampIdentityLink _liveRampChannel;
		public ChannelLiveRampIdentityLink LiveRampChannel
		{
			get { return _liveRampChannel; }
			set
			{
				if (_liveRampChannel != value)
				{
					_liveRampChannel = value;
					this.RaisePropertyChanged("LiveRampChannel");
				}
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				var liveRampIdentityLinkSubscriptionGroup = base.DataContext as LiveRampIdentityLinkSubscriptionGroup;

				if (liveRampIdentityLinkSubscriptionGroup != null)
				{
					// The old accounts are replaced with an empty collection before the fetch, so
					// the list stays empty until the worker completes with results.
					liveRampIdentityLinkSubscriptionGroup.DestinationAccounts = new System.Collections.ObjectModel.ObservableCollection<DestinationAccount>();

					this.IsBusy = true;
					this.CampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingDestinationAccounts;

					// If a fetch is already running, no second one starts; the running job's
					// completion handler resets IsBusy and the overlay.
					if (_liveRampBackgroundWorker.IsBusy)
					{
						return;
					}

					_liveRampBackgroundWorker.RunWorkerAsync(liveRampIdentityLinkSubscriptionGroup);
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}
		/// <summary>
		/// Checking and unchecking both just ask the group to re-evaluate its validation state.
		/// </summary>
		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			var liveRampIdentityLinkSubscriptionGroup = base.DataContext as LiveRampIdentityLinkSubscriptionGroup;
			if (liveRampIdentityLinkSubscriptionGroup != null)
			{
				liveRampIdentityLinkSubscriptionGroup.ValidationStateChanged();
			}
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			var liveRampIdentityLinkSubscriptionGroup = base.DataContext as LiveRampIdentityLinkSubscriptionGroup;
			if (liveRampIdentityLinkSubscriptionGroup != null)
			{
				liveRampIdentityLinkSubscriptionGroup.ValidationStateChanged();
			}
		}

		private void _liveRampBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				this.IsBusy = true;

				if (!(e.Argument is LiveRampIdentityLinkSubscriptionGroup))
				{
					return;
				}

				// The provider is built from the LiveRampChannel property, not from the worker
				// argument, so it uses whichever channel was selected when the work runs.
				var apiProvider = new LiveRampApiProvider(LiveRampChannel);
				var destinationAccounts = apiProvider.GetDestinationAccounts();

				// Returning here leaves Result null, which the completion handler treats as
				// nothing to assign.
				if (destinationAccounts == null || !destinationAccounts.Any())
				{
					return;
				}

				var result = new System.Collections.ObjectModel.ObservableCollection<DestinationAccount>();
				foreach (var destAccount in destinationAccounts)
				{
					// Matches case-insensitively, so "Active" or "ACTIVE" is kept, while
					// "inactive" or "pending" is dropped.
					if (destAccount.Status.Equals("active", StringComparison.InvariantCultureIgnoreCase))
					{
						result.Add(new DestinationAccount { DestinationAccountId = destAccount.AccountId, DestinationAccountName = destAccount.AccountName });
					}
				}

				e.Result = result;
			}
			catch (Exception exception)
			{
				// The exception is stored as the Result rather than rethrown, so the completion
				// handler detects it by type instead of through e.Error.
				e.Result = exception;
			}
		}

		private void _liveRampBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Result != null)
				{
					var liveRampIdentityLinkSubscriptionGroup = base.DataContext as LiveRampIdentityLinkSubscriptionGroup;
					if (liveRampIdentityLinkSubscriptionGroup != null)
					{
						if (e.Result is Exception ex)
						{
							liveRampIdentityLinkSubscriptionGroup.DestinationAccounts.Clear();
							// Rethrown so that the catch below reports it through the shared UI
							// exception handler after the accounts are cleared.
							throw ex;
						}

						if (e.Result is System.Collections.ObjectModel.ObservableCollection<DestinationAccount> destinationAccounts)
						{
							liveRampIdentityLinkSubscriptionGroup.DestinationAccounts = destinationAccounts;
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
			finally
			{
				// Runs on every completion path, so the busy state and overlay text are always
				// reset.
				this.IsBusy = false;
				this.CampaignWaitOverlay.Text = string.Empty;
			}
		}
	}
}

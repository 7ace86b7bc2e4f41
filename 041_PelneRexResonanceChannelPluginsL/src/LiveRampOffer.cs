/*
 * Holds an offer's segment upload settings: the segment name, the target channel, whether to
 * distribute the segment, and which destination accounts receive it. Each setter acts only on a
 * changed value, then raises property change and triggers revalidation. Destination accounts are
 * monitored at both collection and item level, so an edit to any account propagates edit status.
 * The constructor turns off sample and summary files. ValidationIssues adds file-name,
 * segment-name and account-selection rules to the base list.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class LiveRampOffer : DataExtractTemplate
    {
        private bool _isDistributeSegment;
        private string _segmentName;
        private Guid _selectedChannelId;
        private ObservableCollection<DestinationAccount> _destinationAccounts;

        /// <summary>
        /// Yes  (Y/N) – Specify whether you wish to distribute the segment to destination accounts.
        /// </summary>
        [SerializorProperty("iDs")]
        public bool IsDistributeSegment
        {
            get
            {
                return _isDistributeSegment;
            }
            set
            {
                // The equality guard skips notification and revalidation when the value is
                // unchanged; the other setters follow the same pattern.
                if (_isDistributeSegment == value) return;
                _isDistributeSegment = value;
                RaisePropertyChanged(nameof(IsDistributeSegment));

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Segment Name – The name of the segment you are uploading data to.
        /// </summary>
        [SerializorProperty("sGn")]
        public string SegmentName
        {
            get
            {
                return _segmentName;
            }
            set
            {
                if (_segmentName == value) return;
                _segmentName = value;
                RaisePropertyChanged(nameof(SegmentName));

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Channel – Select which LiveRamp channel you wish to upload data to.
        /// </summary>
        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get
            {
                return _selectedChannelId;
            }
            set
            {
                if (_selectedChannelId == value) return;
                _selectedChannelId = value;
                RaisePropertyChanged(nameof(SelectedChannelId));

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// List of selected accounts.
        /// </summary>
        [SerializorProperty("dAn", PropogateSaveStatus = true)]
        public ObservableCollection<DestinationAccount> DestinationAccounts
        {
            get => _destinationAccounts;
            set
            {
                // Moves the collection handler and per-item monitoring from the old collection to
                // the new one; null on either side is skipped.
                if (_destinationAccounts == value) return;
                if (_destinationAccounts != null)
                {
                    _destinationAccounts.CollectionChanged -= _destinationAccounts_CollectionChanged;
                    foreach (DestinationAccount item in _destinationAccounts)
                    {
                        UnmonitorChildObjectEditStatusEvents(item);
                    }
                }
                _destinationAccounts = value;
                if (_destinationAccounts != null)
                {
                    _destinationAccounts.CollectionChanged += _destinationAccounts_CollectionChanged;
                    foreach (DestinationAccount item in _destinationAccounts)
                    {
                        MonitorChildObjectEditStatusEvents(item);
                    }
                }
                RaisePropertyChanged(nameof(DestinationAccounts));

                ValidationStateChanged();
            }
        }
    
        /// <summary>
        /// Only Add and Remove change item monitoring, but every action propagates edit status and
        /// revalidates.
        /// </summary>
        private void _destinationAccounts_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (DestinationAccount item in e.NewItems)
                    {
                        MonitorChildObjectEditStatusEvents(item);
                    }
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems != null)
                {
                    foreach (DestinationAccount item in e.OldItems)
                    {
                        UnmonitorChildObjectEditStatusEvents(item);
                    }
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        public LiveRampOffer()
        {
            // Every offer of this type starts with sample and summary output turned off.
            SuppressSampleFile = true;
            SuppressSummaryFile = true;
        }

        public override string DeliveryMethod => "LiveRamp Onboarding";

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // The file-name rule applies only when overriding and a builder is present;
                // ChannelLiveRamp.IsValidFileName decides which characters pass.
                if (IsDefaultFileNameMaskOverridden &&
                    FileNameTextBuilder != null)
                {
                    if (!ChannelLiveRamp.IsValidFileName(FileNameTextBuilder))
                    {
                        issues.Add(PluginValidationIssue.FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens());
                    }
                }

                if (string.IsNullOrEmpty(SegmentName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheSegmentName());
                }

                if (IsDistributeSegment)
                {
                    // A null collection counts the same as no selection. Example: distribution on
                    // with accounts A and B both unselected adds one issue.
                    if (DestinationAccounts == null || !DestinationAccounts.Any(rec => rec.IsSelected))
                    {
                        issues.Add(PluginValidationIssue.PleaseSelectADestinationAccountToDistributeSegment());
                    }
                }

                return issues;
            }
        }
    }
}

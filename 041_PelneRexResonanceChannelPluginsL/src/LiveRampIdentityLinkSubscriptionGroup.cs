/*
 * Holds the settings of an identity-link subscription group and reports when they change or become
 * invalid. The setters for segment name, distribution flag, selected channel, destination
 * accounts, override flag and file-name builder store a value only when it differs. They then
 * raise property change and trigger revalidation. Destination accounts are watched at two levels,
 * the collection's add and remove events and each account's own edit status, so an edit inside an
 * account also propagates. ValidationIssues extends the base list with the group's own rules,
 * which read the override text, the segment name and the account selection.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class LiveRampIdentityLinkSubscriptionGroup : SubscriptionGroupBase
    {
        private bool _isDistributeSegment;
        private string _segmentName;
        private Guid _selectedChannelId;

        /// <summary>
        /// Replaced only through DestinationAccounts, whose setter moves the change handler and
        /// per-item monitoring from the old collection to the new one.
        /// </summary>
        private ObservableCollection<DestinationAccount> _destinationAccounts;

        // Export target file configuration
        private bool _isDefaultFileNameMaskOverridden;
        /// <summary>
        /// Replaced only through FileNameTextBuilder, which rewires monitoring and the text handler
        /// and sets the placeholder context.
        /// </summary>
        private TextBuilder _fileNameTextBuilder;

        public LiveRampIdentityLinkSubscriptionGroup()
        {
            // Assigned through the property, so the setter already monitors the builder, hooks its
            // text changes and sets its context once.
            FileNameTextBuilder = new TextBuilder();
            // The factory must exist before InitializeFactory below receives it; it is get-only,
            // so the constructor is the only place it can be set.
            PartFactory = new TextPartFactory();

            ExportTargetFileConfiguration.InitializeFactory(PartFactory);
            // Sets the placeholder context again, this time after InitializeFactory has run.
            FileNameTextBuilder.SetContext(ExportTargetFileConfiguration.GetTextContext(
                "[Interaction]",
                "[Trigger]",
                "[Activity]",
                "[Offer]",
                "[Channel]",
                "[Offer channel]",
                "[Execution ID]",
                "[Workflow ID]",
                "[Audience ID]",
                "[TEST]"));

            // Assigned through the property, so this first collection also gets the
            // CollectionChanged handler.
            DestinationAccounts = new ObservableCollection<DestinationAccount>();
        }

        public override string SubTypeName => "LiveRampIdentityLink";

        public override string DeliveryMethod => "LiveRamp RampID";

        public override string SubscriptionGroupLabel => Plugins.Globalization.Shared.LiveRampIdentityLink;

        /// <summary>
        /// Starts from the base list and appends this group's issues. Example: override on with
        /// empty text, no segment name, and distribution on with no account selected adds three
        /// issues: missing override, missing segment name and missing account.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (_isDefaultFileNameMaskOverridden)
                {
                    // The override is read from the builder's live text, not from a stored copy.
                    var filename = FileNameOverride;
                    if (string.IsNullOrEmpty(filename))
                    {
                        issues.Add(ValidationIssue.AFilenameFormatOverrideHasNotBeenProvided());
                    }
                    else if (!ExportTargetFileConfiguration.ValidateFileName(FileNameOverride))
                    {
                        issues.Add(ValidationIssue.TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters());
                    }
                }

                if (string.IsNullOrEmpty(SegmentName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheSegmentName());
                }

                if (IsDistributeSegment)
                {
                    // At least one account must have IsSelected set; the list's size alone does
                    // not count.
                    if (!DestinationAccounts.Any(rec => rec.IsSelected))
                    {
                        issues.Add(PluginValidationIssue.PleaseSelectADestinationAccountToDistributeSegment());
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// The serialization keys iDs, sGn, sCid and dAn are the same ones LiveRampOffer uses for
        /// these settings.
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

        [SerializorProperty("dAn", PropogateSaveStatus = true)]
        public ObservableCollection<DestinationAccount> DestinationAccounts
        {
            get => _destinationAccounts;
            set
            {
                // Unhooks the old collection and its items before hooking the new ones, so a
                // replaced collection no longer drives edit status or validation; null is allowed
                // on either side.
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
        /// Only Add and Remove change which accounts are monitored. Every action, including
        /// Replace, Move and Reset, propagates edit status and revalidates.
        /// </summary>
        private void _destinationAccounts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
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

        #region Export target file configuration

        /// <summary>
        /// If true, the export target filename instructions override the default.
        /// </summary>
        [SerializorProperty("oDFM")]
        public bool IsDefaultFileNameMaskOverridden
        {
            get
            {
                return _isDefaultFileNameMaskOverridden;
            }
            set
            {
                // Revalidates on toggle, because ValidationIssues checks the override text only
                // while this flag is true.
                if (_isDefaultFileNameMaskOverridden == value) return;
                _isDefaultFileNameMaskOverridden = value;
                RaisePropertyChanged(nameof(IsDefaultFileNameMaskOverridden));

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// If overriding the file name, this contains the specific instructions for generating the filename at the time of export.
        /// </summary>
        [SerializorProperty("fN")]
        public TextBuilder FileNameTextBuilder
        {
            get => _fileNameTextBuilder;
            set
            {
                // Moves edit monitoring and the text handler from the old builder to the new one.
                // Any builder assigned here, not only the constructor's, gets the same placeholder
                // context.
                if (_fileNameTextBuilder == value) return;
                if (_fileNameTextBuilder != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_fileNameTextBuilder);
                    _fileNameTextBuilder.PropertyChanged -= _FileNameTextBuilder_PropertyChanged;
                }
                _fileNameTextBuilder = value;
                if (_fileNameTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_fileNameTextBuilder);
                    
                    _fileNameTextBuilder.SetContext(ExportTargetFileConfiguration.GetTextContext(
                "[Interaction]",
                "[Trigger]",
                "[Activity]",
                "[Offer]",
                "[Channel]",
                "[Offer channel]",
                "[Execution ID]",
                "[Workflow ID]",
                "[Audience ID]",
                "[TEST]"));
                    
                    _fileNameTextBuilder.PropertyChanged += _FileNameTextBuilder_PropertyChanged;
                }
                RaisePropertyChanged(nameof(FileNameTextBuilder));

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Only changes to Text matter. They are raised as FileNameOverride changes and trigger
        /// revalidation, since the validation rules read the override text.
        /// </summary>
        private void _FileNameTextBuilder_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TextBuilder.Text))
            {
                RaisePropertyChanged(nameof(FileNameOverride));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Assumes a builder is always assigned; the text is read live, so it always matches the
        /// builder.
        /// </summary>
        public string FileNameOverride => _fileNameTextBuilder!.Text;

        public TextPartFactory PartFactory { get; }

        #endregion
        #region Target audience

        /// <summary>
        /// Unlike the other settings, changing the audience raises property change but does not
        /// revalidate or monitor edit status.
        /// </summary>
        private IDatabaseRule? _targetAudience;

        [SerializorProperty("tAud", IsDynamic = true)]
        public IDatabaseRule? TargetAudience
        {
            get => _targetAudience;
            set
            {
                if (_targetAudience == value) return;
                _targetAudience = value;
                RaisePropertyChanged(nameof(TargetAudience));
            }
        }
        #endregion
    }
}

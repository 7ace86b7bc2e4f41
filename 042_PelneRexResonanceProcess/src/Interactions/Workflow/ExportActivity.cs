/*
 * Defines a workflow activity that exports audience data through a data-extract channel. In the
 * default mode the channel is built from this activity's ExportTemplate and
 * TargetFileConfiguration. When UseDataExtractChannel is true, a user-supplied OverrideChannel is
 * used instead. Most property setters record undo steps, raise change notices and trigger
 * revalidation. BuildActions turns the configuration into one channel-execution action followed by
 * any global control group actions. WriteOfferHistory controls both offer history and whether the
 * run is limited to the current run. Validation checks differ between the two modes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class ExportActivity : FulfillmentActionActivityBase
    {
        /// <summary>
        /// A reusable built-in channel that FulfillmentChannel returns in default mode.
        /// BuildActions builds its own fresh channel instead.
        /// </summary>
        private readonly ChannelDataExtract _dmChannel;

        public ExportActivity()
        {
            // Assigned first so that _targetFileConfiguration already exists and is parented to
            // this activity before it is handed to _dmChannel.
            TargetFileConfiguration = new ExportTargetFileConfiguration();
            _dmChannel = new ChannelDataExtract
            {
                Name = "File Export",
                CallExternalService = false,
                TargetFileConfiguration = _targetFileConfiguration,
                ID = new Guid("fbb441cd-1a1a-4e6d-bf9c-5c1416a476fe")
            };
            _dmChannel.InitializeFulfillmentStates();
            // Defaults are written to the fields directly, so construction leaves no undo entries.
            // The defaults are no files in test mode and offer history on.
            _isExportRequiredInTestMode = false;
            _writeOfferHistory = true;
        }

        /// <summary>
        /// Selects the override mode; it is read by FulfillmentChannel, BuildActions and
        /// validation.
        /// </summary>
        private bool _useDataExtractChannel;

        /// <summary>
        ///     UseDataExtractChannel, if true, allows the user to override the export options.
        /// </summary>
        [SerializorProperty("uDEC")]
        public bool UseDataExtractChannel
        {
            get
            {
                return _useDataExtractChannel;
            }
            set
            {
                if (_useDataExtractChannel == value)
                {
                    return;
                }
                AddUndoRedoAction<bool>("export method", x => UseDataExtractChannel = x, _useDataExtractChannel, value);
                _useDataExtractChannel = value;
                RaisePropertyChanged(nameof(UseDataExtractChannel));
                ValidationStateChanged();
            }
        }

        private ChannelDataExtract _overrideChannel;

        /// <summary>
        ///     OverrideChannel, if not null, is a custom data extract options object that this activity should use.
        /// </summary>
        [SerializorProperty("oc", IsUpdatableFromSession = true)]
        public ChannelDataExtract OverrideChannel
        {
            get
            {
                return _overrideChannel;
            }
            set
            {
                if (_overrideChannel == value)
                {
                    return;
                }
                AddUndoRedoAction("extract channel", x => OverrideChannel = x, _overrideChannel, value);
                _overrideChannel = value;
                RaisePropertyChanged(nameof(OverrideChannel));
                ValidationStateChanged();
            }
        }

        private ExportTemplate _exportTemplate;

        [SerializorProperty("et", IsDynamic = true)]
        public ExportTemplate ExportTemplate
        {
            get
            {
                return _exportTemplate;
            }
            set
            {
                if (_exportTemplate == value)
                {
                    return;
                }
                // Unhooks the old template before hooking the new one. Saving a replaced template
                // then no longer revalidates this activity, and a template is never subscribed
                // twice.
                if (_exportTemplate != null)
                {
                    _exportTemplate.OnSave -= _ExportTemplate_OnSave;
                }
                AddUndoRedoAction<ExportTemplate>("export template", x => ExportTemplate = x, _exportTemplate, value);
                _exportTemplate = value;
                if (_exportTemplate != null)
                {
                    _exportTemplate.OnSave += _ExportTemplate_OnSave;
                }
                RaisePropertyChanged(nameof(ExportTemplate));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Saving the template can change its issues, so this activity's validation state is
        /// refreshed.
        /// </summary>
        private void _ExportTemplate_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        private ExportTargetFileConfiguration _targetFileConfiguration;

        [SerializorProperty("tFC", PropogateSaveStatus = true)]
        public ExportTargetFileConfiguration TargetFileConfiguration
        {
            get
            {
                // Lazily creates a configuration parented to this activity, so the getter never
                // returns null.
                if (_targetFileConfiguration == null)
                {
                    _targetFileConfiguration = new ExportTargetFileConfiguration();
                    _targetFileConfiguration = new ExportTargetFileConfiguration();
                    _targetFileConfiguration.Parent = this;
                }
                return _targetFileConfiguration;
            }
            set
            {
                if (_targetFileConfiguration == value)
                {
                    return;
                }
                // Keeps Parent consistent: the outgoing configuration is detached and the incoming
                // one attached. This setter adds no undo entry and does not revalidate.
                if (_targetFileConfiguration != null)
                {
                    _targetFileConfiguration.Parent = null;
                }
                _targetFileConfiguration = value;

                if (_targetFileConfiguration != null)
                {
                    _targetFileConfiguration.Parent = this;
                }

                RaisePropertyChanged(nameof(TargetFileConfiguration));
            }
        }

        public override IChannel FulfillmentChannel
        {
            get
            {
                // In override mode this returns _overrideChannel, which may be null. Otherwise the
                // current template is copied into the shared built-in channel on every read.
                if (UseDataExtractChannel)
                {
                    return _overrideChannel;
                }
                else
                {
                    this._dmChannel.ExportTemplate = this.ExportTemplate;
                    return this._dmChannel;
                }
            }
        }

        private bool _areDuplicateOnResolutionPermitted;

        [SerializorProperty("aDRP")]
        public bool AreDuplicateOnResolutionPermitted
        {
            get
            {
                return _areDuplicateOnResolutionPermitted;
            }
            set
            {
                if (_areDuplicateOnResolutionPermitted == value)
                {
                    return;
                }
                AddUndoRedoAction<bool>("allow duplicates", x => AreDuplicateOnResolutionPermitted = x, _areDuplicateOnResolutionPermitted, value);
                _areDuplicateOnResolutionPermitted = value;
                RaisePropertyChanged(nameof(AreDuplicateOnResolutionPermitted));
            }
        }

        private bool _isExportRequiredInTestMode;

        /// <summary>
        ///     Denotes if the export should actually create files in test mode.
        /// </summary>
        [SerializorProperty("iERT")]
        public bool IsExportRequiredInTestMode
        {
            get
            {
                return _isExportRequiredInTestMode;
            }
            set
            {
                if (_isExportRequiredInTestMode == value)
                {
                    return;
                }
                AddUndoRedoAction<bool>("create files in test mode", x => IsExportRequiredInTestMode = x, _isExportRequiredInTestMode, value);
                _isExportRequiredInTestMode = value;
                RaisePropertyChanged(nameof(IsExportRequiredInTestMode));
            }
        }

        private bool _writeOfferHistory;

        /// <summary>
        ///     When true (default), the export writes offer history. When false, offer history
        ///     is disabled and the export is limited to the current run.
        /// </summary>
        [SerializorProperty("wOH")]
        public bool WriteOfferHistory
        {
            get
            {
                return _writeOfferHistory;
            }
            set
            {
                if (_writeOfferHistory == value)
                {
                    return;
                }
                AddUndoRedoAction("write offer history", x => WriteOfferHistory = x, _writeOfferHistory, value);
                _writeOfferHistory = value;
                RaisePropertyChanged(nameof(WriteOfferHistory));
                ValidationStateChanged();
            }
        }

        /// <summary>
        ///     Set the value without raising property change or adding to the undo stack.
        /// </summary>
        public void SilentSetWriteOfferHistory(bool value)
        {
            // Changes only the field: there is no undo entry, change notice or revalidation, so
            // the caller must handle any refresh.
            _writeOfferHistory = value;
        }

        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                // The base loads the serialized properties first; the check below then corrects
                // the result.
                base.PropertiesXML = value;

                // Exports saved without the WriteOfferHistory attribute default to writing offer history.

                if (value?.Attribute("wOH") == null)
                {
                    _writeOfferHistory = true;
                }
            }
        }

        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                // Builds a new single-item list holding only this activity on every read.
                return new List<IFulfillmentActivity>
                {
                    this
                };
            }
        }

        public override bool ProducesOfferHistory
        {
            get
            {
                return WriteOfferHistory;
            }
        }

        /// <summary>
        ///     An export that does not write offer history and is not interactive passes its
        ///     dataflow inputs through to its children.
        /// </summary>
        public bool PassesInputToChildren
        {
            get
            {
                // Example: offer history off and not interactive gives true; turning on either
                // flag gives false.
                return !WriteOfferHistory && !IsInteractive;
            }
        }

        /// <summary>
        ///     True when, walking up from <paramref name="activity"/> to the first dataflow
        ///     ancestor, an export that passes its input through is found before any
        ///     fulfillment action activity.
        /// </summary>
        public static bool InheritsInputThroughExport(IInteractionActivity activity)
        {
            // Starts at the parent and stops before the first dataflow activity or at the tree
            // root. A passing export wins if it is met first. A fulfillment action met first
            // returns false, as does reaching either end.
            for (IInteractionActivity p = activity.ParentActivity; p != null && !(p is IDataFlowActivity); p = p.ParentActivity)
            {
                if (p is ExportActivity export && export.PassesInputToChildren)
                {
                    return true;
                }
                if (p is IActionActivity && ((IDataflowInputs)p).IsFulfillmentActivity)
                {
                    return false;
                }
            }
            return false;
        }

        protected override bool IsAutoCreateFulfillmentOptionSupported
        {
            get
            {
                return false;
            }
        }

        public override List<IActionDataflow> BuildActions()
        {
            // In override mode the channel stays null if no OverrideChannel is set, and the offer
            // name stays empty without a template.
            ChannelDataExtract channel = null;
            string offerName = string.Empty;

            if (UseDataExtractChannel)
            {
                channel = _overrideChannel;
                if (_overrideChannel != null && _overrideChannel.ExportTemplate != null)
                {
                    offerName = _overrideChannel.ExportTemplate.Name;
                }
            }
            else
            {
                // We regenerate a DataExtract hack object.
                var dm = new ChannelDataExtract()
                {
                    Name = "File Export",
                    CallExternalService = false,
                    ExportTemplate = this.ExportTemplate,
                    TargetFileConfiguration = this.TargetFileConfiguration,
                    AreDuplicateOnResolutionPermitted = this._areDuplicateOnResolutionPermitted,
                    IsExportRequiredInTestMode = this._isExportRequiredInTestMode,
                };
                channel = dm;
                if (_exportTemplate != null)
                {
                    offerName = _exportTemplate.Name;
                }
            }

            // Both offer-history flags are the inverse of WriteOfferHistory. With history off,
            // history is disabled and the run is limited to the current run. The execution window
            // is always ignored.
            var action = new ActionChannelExecution
            {
                Name = Name,
                ActivityName = Name,
                Channel = channel,
                OriginalActivityName = Name,
                ActivityID = ID,
                IgnoreExecutionWindow = true,
                DisableOfferHistory = !_writeOfferHistory,
                LimitToCurrentRun = !_writeOfferHistory,
            };
            var seedGroups = DataflowSeedGroups;
            // Seed groups are assigned only when present, so otherwise the action keeps its own
            // default.
            if (seedGroups != null)
            {
                action.SeedGroups = seedGroups;
            }
            action.OfferName = offerName;

            // Only override mode gets an explicit DataExtractTemplate. Its file naming and
            // suppression flags come from this activity's TargetFileConfiguration, not from the
            // override channel's.
            if (UseDataExtractChannel)
            {
                var offer = new DataExtractTemplate();
                action.OfferTemplate = offer;

                // use FileNameTextBuilder
                if (_overrideChannel?.TargetFileConfiguration == null ||
                    _overrideChannel.TargetFileConfiguration.ExtractLocationType != eExtractLocation.DatabaseTable)
                {
                    // we will be using the select here as the filename
                    offer.FileNameTextBuilder = TargetFileConfiguration.FileNameTextBuilder;
                    offer.IsDefaultFileNameMaskOverridden = TargetFileConfiguration.IsFileNameMaskRequired;
                }
                else
                {
                    // we will have no output here so leave the extract file an mask
                    // section off all together
                    offer.IsDefaultFileNameMaskOverridden = false;
                }
                // The suppression flags are copied whatever the extract location.
                offer.SuppressSampleFile = TargetFileConfiguration.SuppressSampleFile;
                offer.SuppressSummaryFile = TargetFileConfiguration.SuppressSummaryFile;
            }

            var data = new List<IActionDataflow>
            {
                action
            };
            // The channel action stays first in the list; control group actions are appended after
            // it.
            AppendGlobalControlGroupActions(data);
            return data;
        }

        public override string SubTypeName
        {
            get
            {
                return "Export";
            }
        }

        public override bool HasAssetOutputs
        {
            get
            {
                return true;
            }
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;
                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = "Unnamed activity";
                }
                // Template checks apply only in default mode. In override mode the only check is
                // for a missing OverrideChannel.
                if (!_useDataExtractChannel)
                {
                    if (_exportTemplate == null)
                    {
                        issues.Add(ValidationIssue.ExportTemplateHasNotBeenConfigured(name));
                    }
                    else
                    {
                        if (_exportTemplate.IsExportTemplateOnly)
                        {
                            // There are no fields selected
                            issues.Add(ValidationIssue.ExportTemplateHasNoAttributesConfigured());
                        }
                        // The template's own issues are merged in unchanged.
                        issues.AddRange(_exportTemplate.ValidationIssues);

                        // Validate that an export can only read from the main database
                        if (!_exportTemplate.IsDocumentDatabase)
                        {
                            // Not using a document database for the offer
                            if (_exportTemplate.DatabaseID != null && _exportTemplate.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                            {
                                // Using an auxiliary database
                                issues.Add(ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail(
                                    name));
                            }
                        }
                        // Only applies when the upstream dataflow is a DocumentAudience with a
                        // document offer history definition. The two definition IDs must match.
                        if (_exportTemplate.IsDocumentDatabase && _exportTemplate.DocumentDefinition != null)
                        {
                            // Validate the answers on the exports and offer history mactch
                            var parent = ParentDataflowTemplate;
                            if (parent != null &&
                                parent is DocumentAudience audience &&
                                audience.OfferHistoryDefinition != null &&
                                audience.OfferHistoryDefinition.DocumentDefinition != null &&
                                audience.OfferHistoryDefinition.DocumentDefinition.ID != _exportTemplate.DocumentDefinition.ID)
                            {
                                issues.Add(ValidationIssue.TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience(name));
                            }
                        }
                    }
                }

                if (_useDataExtractChannel && OverrideChannel == null)
                {
                    issues.Add(ValidationIssue.DataExtractChannelHasNotBeenConfiguredWithFormat(name));
                }
                else if (!_useDataExtractChannel)
                {
                    // Target file issues count only in default mode, because override mode reads
                    // its location from the override channel.
                    if (_targetFileConfiguration != null)
                    {
                        issues.AddRange(_targetFileConfiguration.ValidationIssues);
                    }
                }

                return issues;
            }
        }

        /// <summary>
        ///      Validation issues of the export template and the target file configuration only.
        /// </summary>
        public List<string> DataConnectorOnlyValidationIssues
        {
            get
            {
                // Checks the template whatever the mode, using the fixed label "Export Activity".
                // Unlike ActivityOnlyValidationIssues, it skips the document definition
                // comparison.
                var issues = new List<string>();
                string name = "Export Activity";
                if (_exportTemplate == null)
                {
                    issues.Add(ValidationIssue.ExportTemplateHasNotBeenConfigured(name));
                }
                else
                {
                    if (_exportTemplate.IsExportTemplateOnly)
                    {
                        issues.Add(ValidationIssue.ExportTemplateHasNoAttributesConfigured());
                    }
                    issues.AddRange(_exportTemplate.ValidationIssues);

                    if (!_exportTemplate.IsDocumentDatabase)
                    {
                        if (_exportTemplate.DatabaseID != null && _exportTemplate.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            issues.Add(ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail(name));
                        }
                    }
                }

                if (!_useDataExtractChannel && _targetFileConfiguration != null)
                {
                    foreach (var issue in _targetFileConfiguration.ValidationIssues)
                    {
                        // Example: a target file issue "X" is reported as "[Export Activity] X".
                        issues.Add($"[{name}] {issue}");
                    }
                }

                return issues;
            }
        }

        protected override string ReportObjectName
        {
            get
            {
                // Report name and description are empty strings when no template is set.
                if (ExportTemplate == null)
                {
                    return "";
                }
                return ExportTemplate.Name;
            }
        }

        protected override string ReportObjectDescription
        {
            get
            {
                if (ExportTemplate == null)
                {
                    return "";
                }
                return ExportTemplate.Description;
            }
        }
    }
}

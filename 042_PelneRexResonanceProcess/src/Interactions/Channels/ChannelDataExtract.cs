/*
 * Configures a channel that writes selected attributes to an extract target, driven by an
 * ExportTemplate and a TargetFileConfiguration. The template supplies the attribute list, extra
 * rule parameters, the list-synchronisation resolution and the default export settings. The target
 * configuration decides where output goes and feeds validation, dependency checks and the
 * connectivity tester. Setters raise change notifications only when the value changes, and
 * whichever target configuration is current stays subscribed to child edit and validation events.
 * Initialize can bind the template by name from session objects, and the dependency methods carry
 * attribute storage items out with an export and reattach them after load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelDataExtract : ChannelDataflowBase, IChannelDataExtract
    {
        private ExportTemplate _ExportTemplate;
        private ExportTargetFileConfiguration _TargetFileConfiguration;
        /// <summary>
        /// Backs AreDuplicateOnResolutionPermitted and, through it, AllowDuplicatesInFileExports;
        /// false until set.
        /// </summary>
        private bool _AreDuplicateOnResolutionPermitted;
        /// <summary>
        /// Backs IsExportRequiredInTestMode; false until set.
        /// </summary>
        private bool _IsExportRequiredInTestMode;

        public ChannelDataExtract()
            :
            base()
        {
            // Assigned through the property setter, so the new configuration is subscribed to
            // child edit and validation events and a change notification is raised.
            this.TargetFileConfiguration = new ExportTargetFileConfiguration();
            this._AreDuplicateOnResolutionPermitted = false;
            this._IsExportRequiredInTestMode = false;
        }

        /// <summary>
        /// Serialized under the key "et" as a dynamic property; assigning a value equal to the
        /// current one by == returns early with no notification.
        /// </summary>
        [SerializorProperty("et", IsDynamic = true)]
        public ExportTemplate ExportTemplate
        {
            get
            {
                return this._ExportTemplate;
            }

            set
            {
                if (this._ExportTemplate == value)
                {
                    return;
                }

                this._ExportTemplate = value;
                this.RaisePropertyChanged("ExportTemplate");
            }
        }

        /// <summary>
        /// Defines where an extract will be stored. 
        /// </summary>
        [SerializorProperty("tFC", PropogateSaveStatus = true)]
        public ExportTargetFileConfiguration TargetFileConfiguration
        {
            get
            {
                // Lazily creates and subscribes a configuration when the field is null, so reading
                // this property never returns null.
                if (this._TargetFileConfiguration == null)
                {
                    this._TargetFileConfiguration = new ExportTargetFileConfiguration();
                    MonitorChildObjectEditStatusEvents(this._TargetFileConfiguration);
                    MonitorChildObjectValidationStatusEvents(this._TargetFileConfiguration);
                }
                return this._TargetFileConfiguration;
            }

            set
            {
                if (this._TargetFileConfiguration == value)
                {
                    return;
                }

                // The old configuration is unsubscribed before it is replaced, so it stops raising
                // edit and validation events into this channel; assigning null leaves the field
                // null until the getter next recreates it.
                if (this._TargetFileConfiguration != null)
                {
                    UnmonitorChildObjectEditStatusEvents(this._TargetFileConfiguration);
                    UnmonitorChildObjectValidationStatusEvents(this._TargetFileConfiguration);
                }

                this._TargetFileConfiguration = value;

                if (this._TargetFileConfiguration != null)
                {
                    MonitorChildObjectEditStatusEvents(this._TargetFileConfiguration);
                    MonitorChildObjectValidationStatusEvents(this._TargetFileConfiguration);
                }
                
                this.RaisePropertyChanged("TargetFileConfiguration");
            }
        }

        /// <summary>
        /// Reads the field rather than the property, because the getter would create a
        /// configuration and this would then always be true.
        /// </summary>
        public bool IsTargetFileConfigurationNotNull => this._TargetFileConfiguration != null;

        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new DataExtractTemplate();
        }

        public override ParameterList<IParameter> RuleParameters
        {
            get
            {
                // Starts from the base list and appends the template's parameters; with no
                // template the base list is returned unchanged.
                ParameterList<IParameter> retVal = base.RuleParameters;
                if (this._ExportTemplate != null)
                {
                    retVal.AddRange(this._ExportTemplate.Parameters, true);
                }

                return retVal;
            }
        }

        [SerializorProperty("aDRP")]
        public bool AreDuplicateOnResolutionPermitted
        {
            get
            {
                return this._AreDuplicateOnResolutionPermitted;
            }

            set
            {
                if (this._AreDuplicateOnResolutionPermitted == value)
                {
                    return;
                }

                this._AreDuplicateOnResolutionPermitted = value;
                this.RaisePropertyChanged("AreDuplicateOnResolutionPermitted");
            }
        }

        /// <summary>
        /// Duplicates in file exports follow the same flag as AreDuplicateOnResolutionPermitted.
        /// </summary>
        public override bool AllowDuplicatesInFileExports => this._AreDuplicateOnResolutionPermitted;

        public override string DeliveryMethod => "Data Extract";

        /// <summary>
        /// The data-transfer delivery method is the same "Data Extract" string.
        /// </summary>
        public override string DefaultDataTransferDeliveryMethod => this.DeliveryMethod;

        public override bool RequiresTemplate => true;

        public override bool SupportsSeeds => true;

        public override bool SupportsDataSynchronisation => false;

        public override bool IsFileExportRequired => true;

        public override bool RequiresSelectAttributes => true;

        [SerializorProperty("iERT")]
        public bool IsExportRequiredInTestMode
        {
            get
            {
                return this._IsExportRequiredInTestMode;
            }

            set
            {
                if (this._IsExportRequiredInTestMode == value)
                {
                    return;
                }

                this._IsExportRequiredInTestMode = value;
                this.RaisePropertyChanged("IsExportRequiredInTestMode");
            }
        }

        public virtual bool IsFileExportContactIDRequired => false;

        public override bool IsDataTransferActivitySupported => true;

        public override bool IsConnectivityTestSupported => true;

        public override PelneRex.Shared.HealthCheck.IConnectivityTester GetConnectivityTester()
        {
            // The tester receives this channel and reads its TargetFileConfiguration to choose
            // which checks to run.
            return new ConnectivityTesterDataExtract(this);
        }

        /// <summary>
        /// Returns the name unchanged; derived channels can override this.
        /// </summary>
        public virtual string CleanFileNameForChannel(string filename)
        {
            return filename;
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            if (base.HasDependentObject(depObj))
            {
                return true;
            }

            // True if the base reports the dependency, or if the target is an FTP server whose
            // FTPLocation has the same ID as depObj. Example: with ExtractLocationType FTPServer
            // and a matching FTPLocation.ID the result is true; with NetworkPath it is false even
            // if an FTPLocation is still set.
            return this._TargetFileConfiguration?.ExtractLocationType == eExtractLocation.FTPServer
                && this._TargetFileConfiguration.FTPLocation != null
                && this._TargetFileConfiguration.FTPLocation.ID == depObj.ID;
        }

        public override IDatabaseResolution GetListSynchResolution()
        {
            try
            {
                // A document-database template resolves to its DocumentDefinition and any other
                // template to its derived resolution level; with no template the base result is
                // used.
                if (this.ExportTemplate != null)
                {
                    if (this.ExportTemplate.IsDocumentDatabase)
                    {
                        // Determine the document.
                        return this.ExportTemplate.DocumentDefinition;
                    }

                    return this.ExportTemplate.GetDerivedResolutionLevel();
                }
                else
                {
                    return base.GetListSynchResolution();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as a business error and then rethrown with its original
                // stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceExport();
        }

        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(
            string opsConnection,
            IDatabaseResolution resolutionLevel,
            IAttribute contactIDAttribute,
            OfferContext offerContext,
            IAttribute contactKey)
        {
            // Ignores every parameter and returns clones of the template's attributes in template
            // order, so callers can change the list without touching the template. Assumes
            // ExportTemplate is set.
            OrderedCollection<ExportAttribute> attributes = new OrderedCollection<ExportAttribute>();

            foreach (ExportAttribute eAttribute in this.ExportTemplate.Attributes)
            {
                attributes.Add(eAttribute.Clone());
            }

            return attributes;
        }

        protected override ExportTemplate DefaultExportSettings(IDatabaseResolution databaseResolution)
        {
            // Works on a copy so the channel's own template is left as it is, then turns off
            // attribute-name overriding, allows duplicate attributes and clears the attribute
            // list.
            ExportTemplate exportTemplate = (ExportTemplate)this.ExportTemplate.CopySerializorObject(true);
            exportTemplate.OverrideAttributeNaming = false;
            exportTemplate.AreDuplicateAttributesAllowed = true;
            exportTemplate.Attributes = null;
            return exportTemplate;
        }

        public override bool IsFileExportCleanUpRequired => false;

        /// <summary>
        /// True here, and the setter discards its value; derived channels can override it to skip
        /// the template checks in ValidationIssues.
        /// </summary>
        public virtual bool IsExportTemplateRequired
        {
            get { return true; }
            set { }
        }

        #region RuntimeSessionIssues_Internal(), ValidationIssues
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            // Adds one message per template validation issue, formatted with the channel name,
            // only when a template is set and reports itself invalid; a missing template adds
            // nothing here.
            List<string> retVal = base.RuntimeSessionIssues_Internal(sessionObjects);

            // Data Extract template
            if (this.ExportTemplate != null &&
                !this.ExportTemplate.IsValid)
            {
                foreach (string issue in this.ExportTemplate.ValidationIssues)
                {
                    retVal.Add(
                        string.Format(
                            PelneRex.Shared.Globalization.Shared.ExportTemplateAssociatedWithTheChannelHasAValidationWarningWithFormat, this.Name, issue));
                }
            }

            return retVal;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> retVal = base.ValidationIssues;

                // When a template is required, each of these adds an issue: no template, an empty
                // attribute list, or a non-document template whose DatabaseID is set and differs
                // from the main database. A null DatabaseID passes.
                if (this.IsExportTemplateRequired)
                {
                    if (this._ExportTemplate == null)
                    {
                        retVal.Add(PelneRex.Shared.Validation.ValidationIssue.NoExportTemplateHasBeenConfigured());
                    }
                    else
                    {
                        if (this._ExportTemplate.Attributes.Count == 0)
                        {
                            retVal.Add(PelneRex.Shared.Validation.ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate());
                        }

                        if (!this.ExportTemplate.IsDocumentDatabase &&
                            this._ExportTemplate.DatabaseID != null &&
                            this._ExportTemplate.DatabaseID != Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                        {
                            retVal.Add(PelneRex.Shared.Validation.ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel());
                        }
                    }
                }

                // Target configuration issues are appended whenever the field is set, whether or
                // not a template is required.
                if (this._TargetFileConfiguration != null)
                {
                    retVal.AddRange(this._TargetFileConfiguration.ValidationIssues);
                }

                return retVal;
            }
        }
        #endregion
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        #region Initialize
        public override void Initialize(XElement elemConfig, SessionObjects sessionObjects)
        {
            // After base initialisation, an exportTemplateName attribute selects the first
            // ExportTemplate in the session objects with that exact name. If none matches,
            // ExportTemplate becomes null; without the attribute, the current template is kept.
            base.Initialize(elemConfig, sessionObjects);

            // Look for the export template name
            if (elemConfig.Attribute("exportTemplateName") != null)
            {
                string templateName = elemConfig.Attribute("exportTemplateName").Value;
                this.ExportTemplate = sessionObjects.Objects
                    .Where(obj => obj is ExportTemplate && obj.Name == templateName)
                    .Select(obj => (ExportTemplate)obj)
                    .FirstOrDefault();
            }
        }
        #endregion
        #region GetDependencyFileItems, SetDependencyFileItems
        /// <summary>
        /// Used in export to pull items which are not directly bundled in configuration to be included in the export, eg. attribute mapping scheme definitions.
        /// </summary>
        public override List<FileStorageItem> GetDependencyFileItems()
        {
            List<FileStorageItem> retval = base.GetDependencyFileItems();

            if (this.ExportTemplate?.Attributes != null)
            {
                foreach (ExportAttribute attr in this.ExportTemplate.Attributes)
                {
                    // Items are matched by attribute ID, so each storage item is added once.
                    // Example: two export attributes that share one attribute yield a single item.
                    if (attr.Attribute?.StorageItem != null &&
                        !retval.Any(r => r.ID == attr.Attribute.ID))
                    {
                        retval.Add(attr.Attribute.StorageItem);
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Called after deserialization to provide a list of dependency objects.
        /// </summary>
        public override void SetDependencyFileItems(List<FileStorageItem> deps)
        {
            // Nothing is attached when the template or its attribute list is null.
            if (this.ExportTemplate?.Attributes == null)
            {
                return;
            }

            foreach (ExportAttribute attr in this.ExportTemplate.Attributes)
            {
                // Only attributes with no storage item yet are filled, from the first dependency
                // whose ID equals the attribute ID, and the attribute's VersionControlID is copied
                // from that item. Attributes with no match stay as they are.
                if (attr.Attribute != null &&
                    attr.Attribute.StorageItem == null)
                {
                    var storage = deps.FirstOrDefault(d => d.ID == attr.Attribute.ID);
                    if (storage != null)
                    {
                        attr.Attribute.SilentSetStorageItem(storage);
                        attr.Attribute.VersionControlID = storage.VersionControlID;
                    }
                }
            }
        }
        #endregion
    }
}

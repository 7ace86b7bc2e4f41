/*
 * Hosts the designer for a DataTransferOffer: it supplies the plugin's display metadata and a
 * default new offer, lets the user build the offer's export attribute list by drag and drop,
 * reorders or removes entries through routed commands, and loads audience list names on a
 * background worker. Attribute editing always goes through CurrentOfferTemplate, which is
 * OfferTemplate seen as a DataTransferOffer or null. Audience loading runs in three steps:
 * InitializeChannelConfigurations hands the offer and channel objects to the worker, DoWork calls
 * GetDataConnectorAudienceLists off the calling thread, and RunWorkerCompleted puts the returned
 * names into AudienceListComboBox or reports the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Client.OfferDesigner
{
    /// <summary>
    /// Interaction logic for DataTransferOfferDesigner.xaml
    /// </summary>
    [PelneRex.Shared.Plugins.ResonancePlugin(
        "44ed9e9f-d1b3-4f1e-b099-80c47cb923ca",
        Title = "Data Transfer",
        IsAdministrationRequired = false,
        Type = "OfferTemplateDesigner",
        XAMLFileName = "/PelneRex.Client;component/OfferDesigner/DataTransferOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Process.Interactions.Offers.DataTransferOffer, PelneRex.Resonance.Process",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/kernel_data_64.png")]
    public partial class DataTransferOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// A single worker is reused for every audience list load, so a new load can only start
        /// once the previous one has finished.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _loadAudienceListBackgroundWorker;
        /// <summary>
        /// Backing field for IsDataConnectorAudienceListEnabled.
        /// </summary>
        private bool _isDataConnectorAudienceListEnabled;

        /// <summary>
        /// InitializeComponent runs first so that named controls such as exportAttributesList and
        /// AudienceListComboBox exist before anything uses them; the worker handlers are attached
        /// here only once.
        /// </summary>
        public DataTransferOfferDesigner()
        {
            InitializeComponent();
            _loadAudienceListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            _loadAudienceListBackgroundWorker.DoWork += LoadAudienceListBackgroundWorker_DoWork;
            _loadAudienceListBackgroundWorker.RunWorkerCompleted += LoadAudienceListBackgroundWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get { return "Data Transfer"; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/kernel_data_64.png"; }
        }

        public override string TemplateName
        {
            get { return "Data Transfer"; }
        }

        /// <summary>
        /// Returns a fresh offer with a default name for a newly created template.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new DataTransferOffer
            {
                Name = "Data Transfer"
            };
        }

        public override Type ObjectType
        {
            get { return typeof(DataTransferOffer); }
        }

        public override string Category
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.DataOnboarding;
            }
        }

        /// <summary>
        /// The static members return the same strings as their instance counterparts and can be
        /// read without creating the control.
        /// </summary>
        public static string StaticDisplayName
        {
            get { return "Data Transfer"; }
        }

        public static string StaticCategory
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.DataOnboarding;
            }
        }

        public static string StaticDeliveryMethod
        {
            get { return "Data Transfer"; }
        }

        /// <summary>
        /// Raises PropertyChanged only when the value really changes, so bindings are not refreshed
        /// for no reason; within this class it is only ever set to true.
        /// </summary>
        public bool IsDataConnectorAudienceListEnabled
        {
            get
            {
                return _isDataConnectorAudienceListEnabled;
            }
            set
            {
                if (_isDataConnectorAudienceListEnabled == value)
                {
                    return;
                }
                _isDataConnectorAudienceListEnabled = value;
                RaisePropertyChanged("IsDataConnectorAudienceListEnabled");
            }
        }

        /// <summary>
        /// Does nothing unless the definition's OfferSettings is a DataTransferOffer.
        /// </summary>
        public void InitializeChannelConfigurations(ListSynchDefinition listSyncDefinition)
        {
            DataTransferOffer dataTransferOfferTemplate = listSyncDefinition.OfferSettings as DataTransferOffer;
            if (dataTransferOfferTemplate == null)
            {
                return;
            }

            // The worker receives the results of CopySerializorObject rather than the definition's
            // own offer and channel objects.
            ISerializor dataTransferOfferTemplateCopy = dataTransferOfferTemplate.CopySerializorObject();
            // When Channel is null, channelCopy is null too; DoWork then fails its type check and
            // sets no result, so the combo box keeps its current items.
            ISerializor channelCopy = listSyncDefinition.Channel?.CopySerializorObject();
            // If a load is still running, this request is dropped rather than queued, and the
            // combo box will show the earlier load's result.
            if (!this._loadAudienceListBackgroundWorker.IsBusy)
            {
                this._loadAudienceListBackgroundWorker.RunWorkerAsync(new ISerializor[] { dataTransferOfferTemplateCopy, channelCopy });
            }
            // The flag is set right away, before any audience list names have arrived, and
            // regardless of whether the load succeeds.
            if (dataTransferOfferTemplate != null && dataTransferOfferTemplate.IsDataConnectorAudienceListSupported)
            {
                this.IsDataConnectorAudienceListEnabled = true;
            }
        }

        /// <summary>
        /// Null when OfferTemplate is null or is not a DataTransferOffer; the handlers below check
        /// for this before touching Attributes.
        /// </summary>
        private DataTransferOffer CurrentOfferTemplate
        {
            get
            {
                if (OfferTemplate is DataTransferOffer currentOffer)
                {
                    return currentOffer;
                }
                return null;
            }
        }
        /// <summary>
        /// Removes every selected export attribute from the current offer; it does nothing when
        /// there is no offer, no attribute collection or no selection.
        /// </summary>
        private void Control_RemoveSelectedDMAttributes()
        {
            try
            {
                if (this.CurrentOfferTemplate != null && this.CurrentOfferTemplate.Attributes != null && exportAttributesList.SelectedItems.Count > 0)
                {
                    // The selection is copied into a separate list first, because removing items
                    // from Attributes may change SelectedItems while the loop is still going
                    // through it.
                    List<ExportAttribute> attributeSelectionRows = exportAttributesList.SelectedItems.Cast<ExportAttribute>().Select(attribute => attribute).ToList();

                    foreach (ExportAttribute attribute in attributeSelectionRows)
                    {
                        this.CurrentOfferTemplate.Attributes.Remove(attribute);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped in a domain exception and rethrown; CommandBinding_Executed
                // catches it and shows it to the user.
                throw OfferDesignerPelneRexException.FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate(ex);
            }
        }
        #region drag/dop and CurrentOfferTemplateate
        /// <summary>
        /// The Attributes list box is being dragged over. Ensure it's a source we're allowed to accept.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportAttributesList_DragOver(object sender, DragEventArgs e)
        {
            // Copy is offered only when the designer is editable, an offer with an attribute
            // collection is loaded, and the dragged data carries an Attribute or an Export
            // Template; in every other case the effect is None. In both cases the event is marked
            // handled.
            try
            {
                if (IsReadOnly == false && this.CurrentOfferTemplate != null && this.CurrentOfferTemplate.Attributes != null)
                {
                    if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute")
                        || DragDropHelper.DataObjectContainsFileType(e.Data, "Export Template"))
                    {
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
                        return;
                    }
                }

                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The Attribute list was dropped. if a valid DragDrapFile drop the attribute into the lits and add it to CurrentOfferTemplateate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportAttributesList_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop on a read-only designer or without an attribute collection does nothing,
                // apart from the cleanup in the finally block.
                if (IsReadOnly == false)
                {
                    if (this.CurrentOfferTemplate?.Attributes != null)
                    {
                        // The wait cursor is cleared in the finally block on every path, including
                        // the early return and any thrown user message.
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                        var dataModelAttributes = new List<IAttribute>();
                        // IDs of the attributes already on the offer; entries whose Attribute is
                        // null are skipped. Incoming attributes are checked against this list so
                        // that none is added twice.
                        var existingAttributeIDs = new List<Guid>();
                        if (this.CurrentOfferTemplate.Attributes?.Any() == true)
                        {
                            foreach (var attribute in this.CurrentOfferTemplate.Attributes)
                            {
                                if (attribute.Attribute != null)
                                {
                                    existingAttributeIDs.Add(attribute.Attribute.ID);
                                }
                            }
                        }
                        int totalExistingAttributes = 0;
                        bool isExportTemplateDrop = false;
                        
                        // If the data carries both formats, only the Attribute format is read.
                        if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                        {
                            dataModelAttributes.AddRange(DragDropHelper.GetDataObjectSerializorObjects<IAttribute>(e.Data, "Attribute"));
                        }
                        else if (DragDropHelper.DataObjectContainsFileType(e.Data, "Export Template"))
                        {
                            isExportTemplateDrop = true;
                            var exportTemplateObjects = DragDropHelper.GetDataObjectSerializorObjects<ExportTemplate>(e.Data, "Export Template");
                            // An empty or missing template payload simply ends the drop.
                            if (exportTemplateObjects == null || exportTemplateObjects.Any() == false)
                            {
                                return;
                            }

                            // Only the first dragged template is used.
                            var exportTemplate = exportTemplateObjects.First();
                            foreach (var templateAttribute in exportTemplate.Attributes)
                            {
                                // Each template entry counts as not added if it has no attribute,
                                // is already on the offer, or repeats an entry that was already
                                // taken from this template. Example: the offer holds A and the
                                // template lists A, B, B; A and the second B are counted (total 2)
                                // and only B is queued.
                                if (templateAttribute.Attribute == null || existingAttributeIDs.Contains(templateAttribute.Attribute.ID) || dataModelAttributes.Where((att) => att.ID == templateAttribute.Attribute.ID).Any())
                                {
                                    totalExistingAttributes++;
                                    continue;
                                }

                                dataModelAttributes.Add(templateAttribute.Attribute);
                            }
                        }     
                        
                        var attributeName = string.Empty;
                        // Template entries were already filtered, so this check mainly catches
                        // single attributes that already exist. attributeName keeps the name of
                        // the last such duplicate, and that name is the one shown in the message.
                        foreach (var dataModelAttribute in dataModelAttributes)
                        {
                            if (existingAttributeIDs.Contains(dataModelAttribute.ID))
                            {
                                attributeName = dataModelAttribute.Name;
                                totalExistingAttributes++;
                                continue;
                            }

                            // AddAttribute is given the data model attribute and returns the
                            // export entry that is then selected in the list.
                            var exportAttribute = this.CurrentOfferTemplate.AddAttribute(dataModelAttribute);
                            CollectionViewHelper.SelectItem(this.CurrentOfferTemplate.Attributes, exportAttribute);
                        }

                        // The message is thrown only after the loop, so every attribute that was
                        // not a duplicate stays added; the catch below shows it as a UI message.
                        // Example: dropping three attributes of which one exists adds two, then
                        // names the existing one.
                        if (totalExistingAttributes > 0)
                        {
                            // A single-attribute drop reports the attribute by name, while a
                            // template drop reports a count worded as singular or plural.
                            if (isExportTemplateDrop == false)
                            {
                                throw new OfferDesignerUserException(string.Format("'{0}' attribute cannot be added as it already exists or is not supported", attributeName));
                            }
                            if (totalExistingAttributes == 1)
                            {
                                throw new OfferDesignerUserException(string.Format("{0} attribute was not added as it already exists or is not supported", totalExistingAttributes));
                            }
                            else
                            {
                                throw new OfferDesignerUserException(string.Format("{0} attributes were not added as they are already exists or were not supported", totalExistingAttributes));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                // Always remove wait-cursor
                Mouse.OverrideCursor = null;
                // Forces WPF to re-query CanExecute, so the promote, demote and remove commands
                // reflect the new list and selection.
                CommandManager.InvalidateRequerySuggested();
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// e.CanExecute is only ever set to true here; when no branch sets it, the command stays
        /// disabled, including for a read-only designer or a missing offer.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (this.CurrentOfferTemplate != null && !IsReadOnly)
                {
                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        // Promote and demote need exactly one selected ExportAttribute, and the
                        // attribute collection must also allow the move, for example not promoting
                        // the first item.
                        if (exportAttributesList != null && exportAttributesList.SelectedItems.Count == 1 &&
                            exportAttributesList.SelectedItem is ExportAttribute)
                        {
                            var exportAttribute = exportAttributesList.SelectedItem as ExportAttribute;
                            if (this.CurrentOfferTemplate.Attributes.CanPromote(exportAttribute))
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        if (exportAttributesList != null && exportAttributesList.SelectedItems.Count == 1 &&
                            exportAttributesList.SelectedItem is ExportAttribute)
                        {
                            var exportAttribute = exportAttributesList.SelectedItem as ExportAttribute;
                            if (this.CurrentOfferTemplate.Attributes.CanDemote(exportAttribute))
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                    else if (e.Command == ResonanceCommands.RemoveItem)
                    {
                        // Remove accepts any non-empty selection;
                        // Control_RemoveSelectedDMAttributes deals with multiple items.
                        if (exportAttributesList != null && exportAttributesList.SelectedItems.Count > 0)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Carries out the command that CanExecute enabled, working on the current selection of
        /// exportAttributesList.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem || e.Command == ResonanceCommands.DemoteItem)
                {
                    // For promote and demote, the single selected row is moved one step within the
                    // offer's attribute collection.
                    var exportAttributeSelectionRow = exportAttributesList.SelectedItem as ExportAttribute;

                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        this.CurrentOfferTemplate.Attributes.PromoteObject(exportAttributeSelectionRow);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        this.CurrentOfferTemplate.Attributes.DemoteObject(exportAttributeSelectionRow);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    Control_RemoveSelectedDMAttributes();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Runs on the worker thread. It needs an array whose first item is a DataTransferOffer and
        /// whose second is an IChannel; otherwise e.Result stays null and the completion handler
        /// leaves the combo box unchanged.
        /// </summary>
        private void LoadAudienceListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is ISerializor[] arguments && arguments.Length > 1
                && arguments[0] is DataTransferOffer offerTemplate && arguments[1] is IChannel channel))
            {
                return;
            }

            // The result is expected to be a list of names; RunWorkerCompleted applies it only if
            // it really is a List<string>.
            e.Result = offerTemplate.GetDataConnectorAudienceLists(channel);
        }
        /// <summary>
        /// Raised through the context that was current when RunWorkerAsync was called; in WPF that
        /// is the dispatcher if the load was started from the UI thread, which lets this handler
        /// set control properties.
        /// </summary>
        private void LoadAudienceListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The error is checked before e.Result is read, because reading Result after a
                // failed DoWork throws.
                if (e.Error != null)
                {
                    // When an offer is loaded, the message names that offer's audience list label
                    // and keeps the original error as the inner exception.
                    if (this.CurrentOfferTemplate != null)
                    {
                        throw new OfferDesignerUserException(string.Format("Failed to load {0}. {1}",
                                                                           this.CurrentOfferTemplate.DataConnectorAudienceListLabel,
                                                                           e.Error.Message), e.Error);
                    }
                    // The user exception is caught just below and shown through HandleUIException
                    // instead of leaving the handler.
                    throw new OfferDesignerUserException(e.Error.Message);                    
                }

                if (e.Result is List<string> dataConnectorAudienceLists)
                {
                    AudienceListComboBox.ItemsSource = dataConnectorAudienceLists;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}

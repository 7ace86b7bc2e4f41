/*
 * Edits a data extract offer template in a WPF designer: an ordered list of export attributes and
 * a list of digital content files. Routed commands pass through CommandBinding_CanExecute, which
 * enables each one only when the current template is a DataExtractTemplate and the designer is not
 * read-only. CommandBinding_Executed then dispatches to the private action methods. Attributes are
 * added by dropping onto the attribute list. Action failures are wrapped into designer exceptions
 * and reported through AppMessageExceptionHandler with "UI Policy" rather than thrown to WPF.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.Client.OfferDesigner
{
    /// <summary>
    /// Offer designer plugin for data extract offer templates.
    /// </summary>
    [ResonancePlugin("d8e3d3e6-9acb-4bbf-8cc7-1a3d90f51077",
        TitleKey = "PelneRex.Client.Globalization.Shared.DataExtract",
        IsAdministrationRequired = false,
        Type = "OfferTemplateDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/mail_64.png",
        XAMLFileName = "/PelneRex.Client;component/OfferDesigner/DataExtractOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate, PelneRex.Resonance.Process",
        IsDocumentDatabaseEnabled = true)]
    public partial class DataExtractOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Yields OfferTemplate cast to DataExtractTemplate, or null when it is unset or of another
        /// type. Control_AddNewDigitalContent and Control_RemoveSelectedDigitalContent do not
        /// null-check it themselves; they depend on CommandBinding_CanExecute having required it.
        /// </summary>
        private PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate CurrentDMTemplate
        {
            get
            {
                var template = this.OfferTemplate as PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate;
                if (template != null)
                {
                    return template;
                }
                return null;
            }
        }

        #region Routed Commands

        /// <summary>
        /// The AddDigitalContent command used to add digital content to the selected template.
        /// </summary>
        public static RoutedCommand AddDigitalContent = new RoutedCommand();
        /// <summary>
        /// These commands are matched by reference in the CanExecute and Executed handlers.
        /// DownloadDigitalContent expects the content item as its command parameter rather than
        /// using the list selection.
        /// </summary>
        public static RoutedCommand RemoveDigitalContent = new RoutedCommand();
        public static RoutedCommand DownloadDigitalContent = new RoutedCommand();
        #endregion

        #region Metadata overrides
        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>The name of the display.</value>
        public override string DisplayName
        {
            get { return PelneRex.Client.Globalization.Shared.DataExtract; }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public override string Icon
        {
            // Same pack URI as the Icon in the ResonancePlugin attribute; change both together.
            get { return "pack://application:,,,/PelneRex.Client;component/images/mail_64.png"; }
        }

        /// <summary>
        /// Gets the name of the template.
        /// </summary>
        /// <value>The name of the template.</value>
        public override string TemplateName
        {
            // Fixed literal, unlike DisplayName and Category, which come from the localized
            // resources.
            get { return "Data extract template"; }
        }

        /// <summary>
        /// Creates the new object instance.
        /// </summary>
        /// <returns>ISerializor.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            // New templates start with the localized default name; the type created must match
            // ObjectType and the attribute's UserInterfaceObjectType.
            var templateObj = new PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate { Name = PelneRex.Client.Globalization.Shared.NewDataExtractTemplate };
            return templateObj;
        }

        /// <summary>
        /// Gets the type of the object.
        /// </summary>
        /// <value>The type of the object.</value>
        public override Type ObjectType
        {
            get { return typeof(PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate); }
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public override string Category
        {
            get { return PelneRex.Client.Globalization.Shared.General; }
        }

        /// <summary>
        /// Gets the static name of the display.
        /// </summary>
        /// <value>The static name of the display.</value>
        public static string StaticDisplayName
        {
            get { return PelneRex.Client.Globalization.Shared.DataExtract; }
        }

        /// <summary>
        /// Gets the static category.
        /// </summary>
        /// <value>The static category.</value>
        public static string StaticCategory
        {
            get { return PelneRex.Client.Globalization.Shared.General; }
        }

        /// <summary>
        /// Static only, with no instance counterpart among the overrides here.
        /// </summary>
        public static string StaticDeliveryMethod
        {
            get { return "Data Extract"; }
        }
        #endregion

        public DataExtractOfferDesigner()
        {
            InitializeComponent();
            // A Transparent brush, unlike a null background, makes the grid hit-testable over its
            // whole area, so mouse and drag input reach it even where no child is drawn.
            this.mainGrid.Background = Brushes.Transparent;
        }

        #region Private Action Methods
        /// <summary>
        /// Downloads and opens the given digital content.
        /// </summary>
        /// <param name="content">The content.</param>
        private void Control_DownloadDigitalContent(IDigitalContent content)
        {
            try
            {
                // Only DigitalContentFile items can be fetched and opened; any other
                // IDigitalContent produces a user exception instead.
                var file = content as DigitalContentFile;
                if (file != null)
                {
                    DigitalAssetHelper.DownloadAndOpenFileAttachment(PageHost.CurrentSession, file);
                }
                else
                {
                    throw OfferDesignerUserException.SelectedFileCannotBeDownloadedAndPreviewed();
                }

            }
            catch (UserException)
            {
                // Exceptions already of type UserException pass through unchanged so their message
                // reaches the user; anything else is wrapped as a download failure.
                throw;
            }
            catch (Exception exc)
            {

                throw OfferDesignerUserException.FailedToDownloadAndOpenFile(exc);

            }
        }

        /// <summary>
        /// Removes the selected export attributes from the current template.
        /// </summary>
        private void Control_RemoveSelectedDMAttributes()
        {
            try
            {
                // Does nothing when the template or its attribute collection is missing, or when
                // nothing is selected.
                if (CurrentDMTemplate != null
                    && CurrentDMTemplate.Attributes != null)
                {
                    if (this.exportAttributesList.SelectedItems.Count > 0)
                    {
                        // Copies the selection first, because removing from Attributes while
                        // enumerating SelectedItems could change that selection mid-loop if the
                        // list is bound to the collection. Cast throws if any selected item is not
                        // an ExportAttribute, and the catch below wraps that failure.
                        List<ExportAttribute> attributesToRemove = new List<ExportAttribute>(from attribute in this.exportAttributesList.SelectedItems.Cast<ExportAttribute>()
                                                                                             select attribute);

                        foreach (var attribute in attributesToRemove)
                        {
                            this.CurrentDMTemplate.Attributes.Remove(attribute);
                        }

                    }
                }
            }
            catch (Exception exc)
            {

                // Unlike the other actions, this catch wraps every exception, including user
                // exceptions.
                throw OfferDesignerPelneRexException.FailedToRemoveSelectedAttributesFromDirectMailTemplate(exc);
            }
        }

        /// <summary>
        /// Adds a new digital content file to the current template.
        /// </summary>
        private void Control_AddNewDigitalContent()
        {
            try
            {
                // The helper fills this empty object; it is added to Content only when the helper
                // returns true, otherwise it is discarded.
                var selectFile = new DigitalContentFile();
                if (DigitalAssetHelper.AttachDigitalContentFile(PageHost.CurrentSession, selectFile))
                {
                    this.CurrentDMTemplate.Content.Add(selectFile);
                }

            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exc)
            {

                throw OfferDesignerUserException.FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate(exc);

            }
        }

        /// <summary>
        /// Removes the selected digital content from the current template.
        /// </summary>
        private void Control_RemoveSelectedDigitalContent()
        {
            try
            {
                if (this.CurrentDMTemplate.Content != null)
                {
                    // Only the single SelectedItem is removed, even if the list allows several
                    // selections.
                    IDigitalContent digitalContent = this.contentListBox.SelectedItem as IDigitalContent;
                    if (digitalContent != null)
                    {
                        this.CurrentDMTemplate.Content.Remove(digitalContent);
                    }
                }
            }
            catch (Exception exc)
            {

                throw OfferDesignerUserException.FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate(exc);
            }
        }

        /// <summary>
        /// Shows a Move effect only when the template is editable, has an attribute collection and
        /// the payload carries the "Attribute" format; every other case gets None.
        /// </summary>
        private void exportAttributesList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (!this.IsReadOnly)
                {
                    if (this.CurrentDMTemplate != null && this.CurrentDMTemplate.Attributes != null)
                    {
                        if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                        {
                            e.Effects = DragDropEffects.Move;
                            // Marked handled in both branches so default drag processing does not
                            // replace the chosen effect.
                            e.Handled = true;
                            return;
                        }

                    }
                }
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception exc)
            {
                // Errors are reported here rather than rethrown, because this runs inside WPF's
                // drag-and-drop event dispatch.
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        private void exportAttributesList_Drop(object sender, DragEventArgs e)
        {

            try
            {
                // Repeats the DragOver checks, since a drop can still arrive when the effect was
                // None.
                if (!this.IsReadOnly)
                {
                    if (this.CurrentDMTemplate != null && this.CurrentDMTemplate.Attributes != null)
                    {
                        //only accept Attributes drop (no source docs)
                        if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                        {
                            // Wait cursor covers deserializing and adding the attributes; the
                            // finally block always resets it, even when a step throws.
                            Mouse.OverrideCursor = Cursors.Wait;
                            List<IAttribute> attributes = DragDropHelper.GetDataObjectSerializorObjects<IAttribute>(e.Data, "Attribute");
                            foreach (IAttribute attr in attributes)
                            {
                                // Goes through the template's AddAttribute rather than adding to
                                // the Attributes collection directly.
                                this.CurrentDMTemplate.AddAttribute(attr);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
            finally
            {
                // Forces WPF to re-run CanExecute after the attribute list may have changed, so
                // commands such as RemoveItem, PromoteItem and DemoteItem reflect the new state
                // without waiting for further input.
                CommandManager.InvalidateRequerySuggested();
                Mouse.OverrideCursor = null;
            }

        }

        #endregion

        #region Command Manager Calls
        /// <summary>
        /// Handles the CanExecute event of the CommandBinding control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute stays at its default false unless a branch sets it. A null template or a
            // read-only designer therefore disables every command here, and commands not listed
            // are left disabled.
            try
            {
                if (this.CurrentDMTemplate != null && !this.IsReadOnly)
                {
                    if (e.Command == DataExtractOfferDesigner.AddDigitalContent)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == DataExtractOfferDesigner.RemoveDigitalContent && (this.contentListBox.SelectedItem is IDigitalContent))
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == DataExtractOfferDesigner.DownloadDigitalContent && e.Parameter is IDigitalContent)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        // Promote and demote need exactly one selected ExportAttribute and the
                        // collection's own CanPromote or CanDemote answer for it. For example, a
                        // multi-selection of two items leaves the command disabled.
                        if (this.exportAttributesList != null && this.exportAttributesList.SelectedItems.Count == 1 && this.exportAttributesList.SelectedItem is ExportAttribute)
                        {
                            ExportAttribute expAttr = this.exportAttributesList.SelectedItem as ExportAttribute;
                            if (this.CurrentDMTemplate.Attributes.CanPromote(expAttr))
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        if (this.exportAttributesList != null && this.exportAttributesList.SelectedItems.Count == 1 && this.exportAttributesList.SelectedItem is ExportAttribute)
                        {
                            ExportAttribute expAttr = this.exportAttributesList.SelectedItem as ExportAttribute;
                            if (this.CurrentDMTemplate.Attributes.CanDemote(expAttr))
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                    else if (e.Command == ResonanceCommands.RemoveItem)
                    {
                        // RemoveItem serves two targets: a content item passed as the parameter,
                        // or one or more selected attributes when no such parameter is given.
                        if (e.Parameter is PelneRex.Shared.ContentManagement.IDigitalContent ||
                            (this.exportAttributesList != null && this.exportAttributesList.SelectedItems.Count > 0))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the Executed event of the CommandBinding control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Dispatches by command identity; each action's exceptions, wrapped or not, end in
                // the handler below rather than propagating.
                if (e.Command == DataExtractOfferDesigner.AddDigitalContent)
                {
                    Control_AddNewDigitalContent();
                }
                else if (e.Command == DataExtractOfferDesigner.RemoveDigitalContent)
                {
                    Control_RemoveSelectedDigitalContent();
                }
                else if (e.Command == DataExtractOfferDesigner.DownloadDigitalContent)
                {
                    // Cast is guarded only by CanExecute, which enabled this command solely for an
                    // IDigitalContent parameter.
                    Control_DownloadDigitalContent((IDigitalContent)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.PromoteItem || e.Command == ResonanceCommands.DemoteItem)
                {
                    var mailTemp = this.OfferTemplate as PelneRex.Resonance.Process.Interactions.Offers.DataExtractTemplate;
                    // Single selection, as CanExecute required for both promote and demote.
                    ExportAttribute exportAttribute = this.exportAttributesList.SelectedItem as ExportAttribute;
                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        mailTemp.Attributes.PromoteObject(exportAttribute);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        mailTemp.Attributes.DemoteObject(exportAttribute);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // A content parameter is removed directly, without the wrapping that
                    // Control_RemoveSelectedDigitalContent applies; otherwise all selected
                    // attributes are removed.
                    var content = e.Parameter as PelneRex.Shared.ContentManagement.IDigitalContent;
                    if (content != null)
                    {
                        this.CurrentDMTemplate.Content.Remove(content);
                    }
                    else
                    {
                        Control_RemoveSelectedDMAttributes();
                    }
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        #endregion
    }
}

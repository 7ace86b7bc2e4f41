/*
 * A WPF designer page for editing an outbound delivery offer: choosing its text content, keeping
 * its ordered list of export attributes, and previewing the content. Initialise loads the offer's
 * content from the current session into the chooser. A choice made in the chooser is written back
 * into the offer, and the preview is rebuilt. Attributes are added by dropping storage items whose
 * type name is "Attribute", and are promoted, demoted or removed through routed commands that
 * CommandBinding_CanExecute enables from the list's selection. UpdatePreview runs on page load,
 * template change, parameter edits, refresh clicks and content choice, and the event handlers
 * report exceptions through the UI exception handler.
 */
namespace PelneRex.Resonance.OutboundDeliveryClient
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.OfferDesigner;
    using PelneRex.Resonance.OutboundDelivery;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    [ResonancePlugin(
        "AAC11C3E-D8EF-484B-8B5B-FBA5D889D1F7",
        TitleKey = "Shared.OutboundDelivery",
        IsAdministrationRequired = false,
        Type = "OfferTemplateDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/mail_next_64.png",
        XAMLFileName = "/PelneRex.Client;component/OutboundDeliveryOfferDesigner.xaml",
        UserInterfaceObjectType = " PelneRex.Resonance.OutboundDelivery.OutboundDeliveryOffer,  PelneRex.Resonance.OutboundDelivery",
        IsDocumentDatabaseEnabled = true)]
    public partial class OutboundDeliveryOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Null when there is no template or it is not an OutboundDeliveryOffer, so callers reach
        /// it through null-conditional access.
        /// </summary>
        private OutboundDeliveryOffer? CurrentDMTemplate => this.OfferTemplate as OutboundDeliveryOffer;

        public OutboundDeliveryOfferDesigner()
        {
            this.InitializeComponent();

            // Clears the grid's background so whatever lies behind the page shows through.
            this.MainGrid.Background = System.Windows.Media.Brushes.Transparent;
        }

        public override string DisplayName
        {
            get
            {
                return Shared.OutboundDelivery;
            }
        }

        public override string Icon
        {
            get
            {
                // Matches the Icon path in the plugin attribute above, so both should change
                // together.
                return "pack://application:,,,/PelneRex.Client;component/images/mail_next_64.png";
            }
        }

        public override string TemplateName
        {
            get
            {
                return Shared.OutboundDelivery;
            }
        }

        public override ISerializor? CreateNewObjectInstance()
        {
            // A new offer starts with only a default name, so it has no content and the preview
            // stays empty until content is chosen.
            return new OutboundDeliveryOffer()
            {
                Name = "New Outbound Delivery Offer",
            };
        }

        public override Type ObjectType
        {
            get
            {
                // Must name the same type that CreateNewObjectInstance builds and that the plugin
                // attribute gives as UserInterfaceObjectType.
                return typeof(OutboundDeliveryOffer);
            }
        }

        public override string Category
        {
            get
            {
                return Shared.General;
            }
        }

        /// <summary>
        /// The static properties return the same strings as their instance counterparts, so the
        /// values can be read without creating a page.
        /// </summary>
        public static string StaticDisplayName
        {
            get
            {
                return Shared.OutboundDelivery;
            }
        }

        public static string StaticCategory
        {
            get
            {
                return Shared.General;
            }
        }

        public static string StaticDeliveryMethod
        {
            get
            {
                return Shared.OutboundDelivery;
            }
        }

        public override void Initialise(IOfferTemplate offerTemplate)
        {
            // The base runs first; the direct cast after it throws InvalidCastException for a
            // template of another type, while a null template casts to null and the
            // null-conditional check skips it.
            base.Initialise(offerTemplate);
            var dmTemplate = (OutboundDeliveryOffer)offerTemplate;

            if (dmTemplate?.OutboundDeliveryContent != null)
            {
                // The content is fetched again by ID from the session rather than taken from the
                // offer's stored reference; if the fetch fails, GetUpdatedObject returns null and
                // the chooser is set to null.
                var content = this.GetUpdatedObject(dmTemplate.OutboundDeliveryContent!.ID);
                this.ContentChooser.ChosenItem = content;
            }
        }

        protected override void OnOfferTemplateChanged(IOfferTemplate? oldValue)
        {
            // The previous template is not needed, because the preview is rebuilt from the current
            // one.
            this.UpdatePreview();
        }

        private void Control_RemoveSelectedDMAttributes()
        {
            try
            {
                // Does nothing when there is no offer, no attribute list or no selection.
                if (this.CurrentDMTemplate?.Attributes != null)
                {
                    if (this.ExportAttributesList.SelectedItems.Count > 0)
                    {
                        // ToList copies the selection first, so that removals from the attributes,
                        // which the list may be showing, do not change SelectedItems during the
                        // loop.
                        var selectedAttributes = from attribute in this.ExportAttributesList.SelectedItems.Cast<ExportAttribute>().ToList() select attribute;

                        foreach (var attribute in selectedAttributes)
                        {
                            this.CurrentDMTemplate.Attributes.Remove(attribute);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is wrapped and rethrown; CommandBinding_Executed, the caller here,
                // catches it and reports it.
                throw OutboundDeliveryPelneRexException.FailedToRemoveSelectedAttributes(ex);
            }
        }

        /// <summary>
        /// Gets the supplied object from the resonance server, otherwise returns null
        /// </summary>
        private ISerializor? GetUpdatedObject(Guid id)
        {
            ISerializor? s = null;
            try
            {
                // On failure the exception is reported to the user and null is returned, so
                // callers must handle a null result.
                s = this.PageHost.CurrentSession.GetObject(id);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            return s;
        }

        #region export attribute list control

        private void ExportAttributesList_DragOver(
            object sender,
            DragEventArgs e)
        {
            try
            {
                // The copy effect is offered only when the template is an offer with an attribute
                // list and the dragged data carries a FileStorageItem whose TypeName is exactly
                // "Attribute"; the comparison is ordinal and case-sensitive.
                if (this.OfferTemplate is OutboundDeliveryOffer dmTemplate &&
                    dmTemplate.Attributes != null &&
                    e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem?)e.Data.GetData(typeof(FileStorageItem));
                    if (file != null && string.Equals(file.TypeName, "Attribute"))
                    {
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
                        return;
                    }
                }

                // Every other drag is refused, and it is marked handled so other handlers do not
                // change the effect.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
                return;
            }
        }

        private void ExportAttributesList_Drop(
            object sender,
            DragEventArgs e)
        {
            try
            {
                // The same checks as in DragOver run again, because the drop handler is called
                // whatever effect the drag showed.
                if (this.CurrentDMTemplate?.Attributes != null &&
                    e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem?)e.Data.GetData(typeof(FileStorageItem));
                    if (file != null && string.Equals(file.TypeName, "Attribute"))
                    {
                        // A wait cursor is shown while the attribute loads from the session; the
                        // finally block clears it on success, failure or early return.
                        Mouse.OverrideCursor = Cursors.Wait;
                        // The cast throws if the stored object is not an IAttribute; the catch
                        // below reports that as a UI error and nothing is added.
                        var attribute = (PelneRex.Resonance.Attribute.IAttribute)this.PageHost.CurrentSession.LoadObject(file.ID);

                        this.CurrentDMTemplate.AddAttribute(attribute);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// CanExecute stays false unless a branch sets it. Promote and demote need exactly one
        /// selected ExportAttribute that the collection can move, and remove needs at least one
        /// selected item. For example, with two items selected, remove is enabled but promote and
        /// demote are not.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    if (this.CurrentDMTemplate != null)
                    {
                        var lv = this.ExportAttributesList;
                        if (lv != null)
                        {
                            var itemCount = lv.SelectedItems;
                            if (itemCount != null)
                            {
                                if (itemCount.Count == 1)
                                {
                                    var attribute = lv.SelectedItem as ExportAttribute;
                                    if (attribute != null)
                                    {
                                        if (this.CurrentDMTemplate.Attributes.CanPromote(attribute))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if (this.CurrentDMTemplate != null)
                    {
                        var lv = this.ExportAttributesList;
                        if (lv != null)
                        {
                            var itemCount = lv.SelectedItems;
                            if (itemCount != null)
                            {
                                if (itemCount.Count == 1)
                                {
                                    var attribute = lv.SelectedItem as ExportAttribute;
                                    if (attribute != null)
                                    {
                                        if (this.CurrentDMTemplate.Attributes.CanDemote(attribute))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (this.CurrentDMTemplate != null)
                    {
                        var lv = this.ExportAttributesList;
                        if (lv != null)
                        {
                            var itemCount = lv.SelectedItems;
                            if (itemCount != null)
                            {
                                if (itemCount.Count > 0)
                                {
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Promote and demote act on the single selected item; CanExecute has already
                // ensured exactly one is selected.
                if (e.Command == ResonanceCommands.PromoteItem ||
                    e.Command == ResonanceCommands.DemoteItem)
                {
                    var selectedAttribute = this.ExportAttributesList.SelectedItem as ExportAttribute;

                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        (this.OfferTemplate as DataExtractTemplate)?.Attributes.PromoteObject(selectedAttribute);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        (this.OfferTemplate as DataExtractTemplate)?.Attributes.DemoteObject(selectedAttribute);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Exceptions wrapped by the removal method are caught and reported below.
                    this.Control_RemoveSelectedDMAttributes();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion

        #region Content

        /// <summary>
        /// Every change to a preview parameter value rebuilds the preview, so the sample text
        /// follows each edit.
        /// </summary>
        private void ContentPreviewParams_PreviewValueChanged(
            object sender,
            RoutedEventArgs e)
        {
            try
            {
                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Shows the offer's content with the sample values of the preview parameters: HTML content
        /// in the browser, any other text content in the text box. The parameter editor follows the
        /// content; it is handed a new source only when the content changed, since a new source
        /// rebuilds its parameter list.
        /// </summary>
        private void UpdatePreview()
        {
            // Null when there is no template, when the template is not an OutboundDeliveryOffer,
            // or when no content is chosen.
            var content = (this.OfferTemplate as OutboundDeliveryOffer)?.OutboundDeliveryContent;
            if (!ReferenceEquals(this.ContentTextPreviewParams.SourceContent, content))
            {
                this.ContentTextPreviewParams.OfferTemplate = this.OfferTemplate;
                this.ContentTextPreviewParams.SourceContent = content;
            }

            // HTML content is shown only in the browser, and any other content only in the text
            // box. Exactly one of the two is visible after each call.
            if (content is HTMLContent htmlContent)
            {
                this.ContentPreview.Visibility = Visibility.Collapsed;
                this.HTMLPreviewBrowser.Visibility = Visibility.Visible;
                this.HTMLPreviewBrowser.SetHTML(htmlContent, this.ContentTextPreviewParams.PreviewParameters);
            }
            else
            {
                this.HTMLPreviewBrowser.Visibility = Visibility.Collapsed;
                this.ContentPreview.Visibility = Visibility.Visible;
                // With no content the text box is cleared, and GetTextPreview is not called.
                this.ContentPreview.Text = content == null ? string.Empty : this.ContentTextPreviewParams.GetTextPreview();
            }
        }

        private void RefreshContentPreview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The cast to ITextContent throws for a chosen item of another type, and the catch reports
        /// it. A null NewValue clears the offer's content. The preview is rebuilt even when there
        /// is no template.
        /// </summary>
        private void ContentChooser_ChosenItemChanged(object sender, RoutedPropertyChangedEventArgs<ISerializor> e)
        {
            try
            {
                if (this.OfferTemplate != null)
                {
                    ((OutboundDeliveryOffer)this.OfferTemplate).OutboundDeliveryContent = (ITextContent)e.NewValue!;
                }
                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion

        private void ThisPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Builds the first preview once the page is loaded and its controls exist.
                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}

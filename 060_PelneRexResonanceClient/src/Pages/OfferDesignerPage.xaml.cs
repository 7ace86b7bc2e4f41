/*
 * Shows an offer's templates as tabs, each holding the designer that a plugin supplies for that
 * template's type. Plugins are fetched in background initialisation. The completion step then
 * fills the plugin picker and creates, opens or shows an offer, depending on which page parameter
 * is present. Whenever the current offer changes, the open designers are told they are closing and
 * the tabs are rebuilt from the offer's template list; a template whose type matches no plugin
 * gets a placeholder tab instead. Adding or removing a template changes both the offer and the tab
 * control, and saves and page closes are passed on to every designer.
 */
namespace PelneRex.Resonance.Client.Pages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.OfferDesigner;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Help;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Security;
    using PelneRex.Shared.Storage;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// The offer designer (Pages/OfferDesignerPage.xaml, which the offer file type's design, create
    /// ("createOffer") and open ("loadOffer") options name): it opens, creates and saves an offer
    /// through SerializorClientPage and shows each of the offer's templates in a tab, in the designer
    /// of the "OfferTemplateDesigner" plugin whose object type is the template's type; a template is
    /// added from the list of those plugins (OfferTemplatePluginViewModel) with the object its
    /// designer creates.
    /// </summary>
    public partial class OfferDesignerPage : OfferClientPage
    {
        /// <summary>
        /// Starts empty, and a null result from the helper is also replaced by an empty list, so
        /// later lookups never meet a null list.
        /// </summary>
        private List<PluginInfo> _plugins = new List<PluginInfo>();

        public OfferDesignerPage()
        {
            this.InitializeComponent();
            this.PageTitle = Shared.OfferDesigner;
            this.ItemName = Shared.Offer;
            this.ItemTypeName = "Offer";
        }

        public override string XamlFilename => "pack://application:,,,/PelneRex.Client;component/Pages/OfferDesignerPage.xaml";

        public override string ContextualHelpPageName => HelpUrls.OfferDesigner;

        public override bool CanUserAccess(User user) => user.HasPermission("Offer - Design");

        /// <summary>
        /// Only tabs whose content is a designer count. Placeholder tabs for missing plugins hold a
        /// TextBlock and are skipped, so the lifecycle calls below never reach them.
        /// </summary>
        private IEnumerable<OfferDesignerBase> Designers => this.templatesTabControl.Items.OfType<TabItem>().Select(tab => tab.Content).OfType<OfferDesignerBase>();

        protected override void OnBackgroundInitialisation()
        {
            // A null result from the helper becomes an empty list, so OnInitialisationCompleted
            // can project it without a check.
            _plugins = ClientPluginHelper.GetPlugins(this.CurrentSession, "OfferTemplateDesigner") ?? new List<PluginInfo>();
        }

        protected override void OnInitialisationCompleted()
        {
            try
            {
                // Picker entries are sorted by Title, and ToList fixes them into a list so the
                // ComboBox does not run the query again.
                this.templatePluginsComboBox.ItemsSource = _plugins.Select(plugin => new OfferTemplatePluginViewModel(plugin)).OrderBy(viewModel => viewModel.Title).ToList();
                // Sets the hint for the page's state before any of the branches below picks an
                // offer.
                this.UpdateTemplatesText();

                // Parameters may be null. An empty dictionary then matches no branch, and the page
                // opens with no offer.
                var parameters = this.Parameters ?? new Dictionary<string, object>();
                // The checks run in order, so a create key beats load, load beats a storage item,
                // and a storage item beats a view item when several keys are given.
                if (parameters.ContainsKey("createOffer") || parameters.ContainsKey("createNewItem"))
                {
                    this.Control_CreateNewItem();
                }
                else if (parameters.ContainsKey("loadOffer"))
                {
                    this.Control_OpenItem();
                }
                else if (parameters.TryGetValue("openStorageItem", out var file) && file is FileStorageItem storageItem)
                {
                    // The loaded object must be an Offer. Anything else, or a null load, raises
                    // the page's could-not-open user exception.
                    this.CurrentItem = this.CurrentSession.LoadObject(storageItem.ID) as Offer ?? throw PageUserException.OfferCouldntBeOpenedInDesigner();
                }
                else if (parameters.TryGetValue("viewItem", out var item) && item is Offer offer)
                {
                    this.SetCurrentItem(offer);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToInitializeOfferDesigner(ex);
            }
        }

        protected override Offer OnCreateNewItem(string parameter, out bool saveAfterCreate)
        {
            // A new offer is not saved at once; the caller learns this through saveAfterCreate
            // being false.
            saveAfterCreate = false;
            return new Offer { Name = Shared.NewOffer };
        }

        protected override void OnCurrentItemChanged()
        {
            try
            {
                // Designers are found through the tabs, so the outgoing offer's designers must be
                // closed before the tabs are cleared, or they could no longer be reached.
                foreach (var designer in this.Designers)
                {
                    designer.OnDesignerClosed();
                }

                this.templatesTabControl.Items.Clear();
                var missing = false;
                // A null offer gives an empty loop, which leaves no tabs.
                foreach (var template in this.CurrentItem?.OfferTemplateList ?? Enumerable.Empty<IOfferTemplate>())
                {
                    // A template matches the first plugin whose declared object type equals the
                    // template's exact runtime type. A subclass does not match its base type's
                    // plugin.
                    var plugin = _plugins.FirstOrDefault(info => GetObjectType(info) == template.GetType());
                    if (plugin != null)
                    {
                        // LoadPlugin is called once per template, even when two templates share a
                        // plugin.
                        this.AddDesignerTab(ClientPluginHelper.LoadPlugin<OfferDesignerBase>(plugin), template);
                    }
                    else
                    {
                        missing = true;
                        // The placeholder keeps the template visible under its name but has no
                        // designer, so removing it falls back to looking the template up by
                        // header.
                        this.templatesTabControl.Items.Add(new TabItem { Header = template.Name, Content = new TextBlock { Text = Shared.MissingOfferDesigners, Margin = new Thickness(6) } });
                    }
                }

                // One status-bar warning covers all unmatched templates.
                if (missing)
                {
                    UIHelper.SetWarningStatusBarText(Shared.ThisOfferContainsTemplatesThatAreNotCurrentlyInstalled);
                }

                this.UpdateTemplatesText();
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToInitializeOfferTemplateDesignersForCurrentOffer(ex);
            }
        }

        protected override void OnCurrentItemSaved()
        {
            foreach (var designer in this.Designers)
            {
                designer.OnAssociatedOfferSaved();
            }
        }

        protected override void OnBeforePageClosed(CancelEventArgs e, bool useRecoveryStorage)
        {
            // e.Cancel is neither read nor set here; every designer is simply told it is closing.
            foreach (var designer in this.Designers)
            {
                designer.OnDesignerClosed();
            }
        }

        /// <summary>The template type the plugin designs (its UserInterfaceObjectType), or null when it cannot be resolved.</summary>
        private static Type? GetObjectType(PluginInfo plugin) =>
            string.IsNullOrWhiteSpace(plugin.UserInterfaceObjectType) ? null : Type.GetType(plugin.UserInterfaceObjectType.Trim());

        /// <summary>
        /// PageHost, the parameters and OfferTemplate are set before Initialise, so the designer
        /// has them during it; its tab is then appended and selected.
        /// </summary>
        private void AddDesignerTab(OfferDesignerBase designer, IOfferTemplate template)
        {
            designer.PageHost = this.PageHost;
            // When the page has no parameters, the designer gets an empty dictionary instead of
            // null.
            designer.ParentPageParameters = this.Parameters ?? new Dictionary<string, object>();
            designer.OfferTemplate = template;
            designer.Initialise(template);
            // An unnamed template is headed with the designer's display name. Removal still works
            // because it reads the template from the designer, not from the header.
            var tab = new TabItem { Header = string.IsNullOrEmpty(template.Name) ? designer.DisplayName : template.Name, Content = designer };
            this.templatesTabControl.Items.Add(tab);
            // Each tab is selected as it is added, so after a rebuild the last template's tab is
            // the one shown.
            tab.IsSelected = true;
        }

        private void UpdateTemplatesText()
        {
            // The hint appears only when an offer is open and has no tabs. Placeholder tabs count,
            // so an offer whose templates are all missing shows no hint.
            this.noTemplatesTextBlock.Text = this.CurrentItem != null && this.templatesTabControl.Items.Count == 0
                ? Shared.PleaseAddAtLeastOneDeliveryMethodToStartDesigningThisOffer
                : string.Empty;
            this.noTemplatesTextBlock.Visibility = string.IsNullOrEmpty(this.noTemplatesTextBlock.Text) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void addTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens without an open offer and a picked plugin.
                if (this.CurrentItem == null || this.templatePluginsComboBox.SelectedItem is not OfferTemplatePluginViewModel viewModel)
                {
                    return;
                }

                OfferDesignerBase designer;
                // A load failure gets its own wrapping exception here before the outer handler
                // reports it.
                try
                {
                    designer = ClientPluginHelper.LoadPlugin<OfferDesignerBase>(viewModel.PluginInfo);
                }
                catch (Exception ex)
                {
                    throw PagePelneRexException.FailedToAddNewOfferDesignerTabBasedOnPluginProvided(ex);
                }

                // The plugin's new object must implement the template interface; otherwise the
                // error names the plugin by its Title.
                var template = designer.CreateNewObjectInstance() as IOfferTemplate
                    ?? throw PagePelneRexException.OfferDesignerPluginDidNotCreateValidIoffertemplateInstance(viewModel.Title);
                // A template the plugin left unnamed takes TemplateName, or DisplayName when
                // TemplateName is empty too.
                if (string.IsNullOrEmpty(template.Name))
                {
                    template.Name = string.IsNullOrEmpty(designer.TemplateName) ? designer.DisplayName : designer.TemplateName;
                }

                // The template is added to the offer before AddDesignerTab initialises its
                // designer.
                this.CurrentItem.AddOfferTemplate(template);
                this.AddDesignerTab(designer, template);
                this.UpdateTemplatesText();
            }
            catch (Exception ex)
            {
                // Any failure, including the wrapped ones above, goes to the UI exception handler
                // under the "UI Policy" policy instead of leaving the click handler.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void removeTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentItem != null && this.templatesTabControl.SelectedItem is TabItem tab)
                {
                    var designer = tab.Content as OfferDesignerBase;
                    // A designer tab gives its own template. For a placeholder tab, the template
                    // is looked up by the header, which is the template's name.
                    var template = designer?.OfferTemplate ?? this.CurrentItem.GetOfferTemplate(tab.Header as string);
                    if (template != null)
                    {
                        // The designer is closed before its template leaves the offer; placeholder
                        // tabs have no designer, hence the null-conditional call.
                        designer?.OnDesignerClosed();
                        this.CurrentItem.RemoveOfferTemplate(template);
                        this.templatesTabControl.Items.Remove(tab);
                        this.UpdateTemplatesText();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

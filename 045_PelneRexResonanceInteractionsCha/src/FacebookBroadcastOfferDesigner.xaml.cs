/*
 * Code-behind for a WPF offer designer that edits a FacebookBroadcastTemplate; the attribute on
 * the class marks it as an offer template designer plugin. Routed command handlers decide which
 * list commands are enabled, then add or remove carousel cards, slideshow images or
 * lookalike-audience countries on the template, depending on its BroadcastActionType. Bindable
 * properties hold the chosen Facebook channel and call-to-action values, and once
 * _isTemplateLoaded is true they copy each choice into the sub-template for the active action
 * type. A cancellable BackgroundWorker is built in the constructor and wired to handlers for its
 * work and completion.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.OfferDesigner;
    using PelneRex.Resonance.Interactions.Channels;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Printing;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    [PelneRex.Shared.Plugins.ResonancePlugin(
        "e4fb7dc2-9430-405e-99ac-7f9d42c052a6",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookBroadcastOfferDesigner",
        IsAdministrationRequired = false,
        Type = "OfferTemplateDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookBroadcastOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookBroadcastTemplate, PelneRex.Resonance.Facebook",
        Icon = "/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Created once per designer instance and reused; WorkerSupportsCancellation lets
        /// CancelAsync be called on it without throwing.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        /// <summary>
        /// Typed template that the channel and call-to-action setters and the lookalike country
        /// commands write into, separate from the OfferTemplate that the command handlers test.
        /// </summary>
        private FacebookBroadcastTemplate _template;

        public FacebookBroadcastOfferDesigner()
        {
            // InitializeComponent runs first so the XAML-named list boxes used by the command
            // handlers exist before anything else is set up.
            this.InitializeComponent();

            _facebookBackgroundWorker = new BackgroundWorker()
            {
                WorkerSupportsCancellation = true,
            };
            // The handlers are attached here, once, so every later RunWorkerAsync call reaches the
            // same DoWork and completion code.
            _facebookBackgroundWorker.DoWork += this.FacebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += this.FacebookBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Gates every setter's write into _template: while false, the channel and call-to-action
        /// setters only store their value and raise change notification.
        /// </summary>
        private bool _isTemplateLoaded = false;

        #region Event commands

        /// <summary>
        /// Decides whether a bound command is enabled; the event args start with CanExecute false,
        /// so every early return below leaves the command disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // With no Facebook broadcast template loaded, every command in this binding stays
            // disabled.
            if (!(this.OfferTemplate is FacebookBroadcastTemplate))
            {
                return;
            }

            // A RemoveItem without a parameter has nothing to remove, so it is left disabled.
            if (e.Command == ResonanceCommands.RemoveItem && e.Parameter == null)
            {
                return;
            }
            else if (e.Command == ResonanceCommands.AddSelectedValues)
            {
                // Adding countries needs at least one country picked in the source list, for
                // example two selected gives 2 > 0 and enables the button.
                e.CanExecute = this.CountriesListBox.SelectedItems.Count > 0;
            }
            else if (e.Command == ResonanceCommands.RemoveSelectedValues)
            {
                e.CanExecute = this.SelectedCountriesListBox.SelectedItems.Count > 0;
            }
            else
            {
                // Every other command routed here, including AddNewItem and RemoveItem with a
                // parameter, is enabled.
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Carries out the commands enabled above; marketing templates handle card and image
        /// commands, lookalike templates handle country commands, and other action types do
        /// nothing.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            FacebookBroadcastTemplate template = this.OfferTemplate as FacebookBroadcastTemplate;
            if (template == null)
            {
                return;
            }

            if (template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                var campaignTemplate = template.MarketingTemplate;

                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // When both UseCarouselAd and UseSlideshowAd are set, the carousel branch wins
                    // because it is tested first.
                    if (campaignTemplate.UseCarouselAd)
                    {
                        // The carousel and its card collection are created lazily, so the first
                        // AddNewItem on a fresh template still succeeds.
                        if (campaignTemplate.CarouselAd == null)
                        {
                            campaignTemplate.CarouselAd = new CarouselAd();
                        }
                        if (campaignTemplate.CarouselAd.LinkObjects == null)
                        {
                            campaignTemplate.CarouselAd.LinkObjects = new ObservableCollection<CarouselCard>();
                        }
                        var carouselCard = new CarouselCard();
                        // Each card gets the template through SetTemplate and starts with the
                        // campaign StoreURL as its link, which the user can then change.
                        carouselCard.SetTemplate(template);
                        carouselCard.Link = campaignTemplate.StoreURL;
                        campaignTemplate.CarouselAd.LinkObjects.Add(carouselCard);
                    }
                    else if (campaignTemplate.UseSlideshowAd)
                    {
                        if (campaignTemplate.SlideshowAd == null)
                        {
                            // A new slideshow is created together with an empty AdPlacement rather
                            // than leaving that property unset.
                            campaignTemplate.SlideshowAd = new SlideshowAd()
                            {
                                AdPlacement = new AdPlacement()
                            };
                        }
                        if (campaignTemplate.SlideshowAd.SlideshowImages == null)
                        {
                            campaignTemplate.SlideshowAd.SlideshowImages = new ObservableCollection<SlideshowImage>();
                        }
                        var slideshowImage = new SlideshowImage();
                        slideshowImage.SetTemplate(template);
                        campaignTemplate.SlideshowAd.SlideshowImages.Add(slideshowImage);
                    }
                }

                // RemoveItem carries the item to drop as its parameter; the same
                // carousel-before-slideshow order picks the collection.
                if (e.Command == ResonanceCommands.RemoveItem && e.Parameter != null)
                {
                    if (campaignTemplate.UseCarouselAd)
                    {
                        // The as cast turns a parameter of another type into null, and Remove then
                        // finds nothing unless the collection holds a null entry.
                        var carouselCard = e.Parameter as CarouselCard;
                        campaignTemplate.CarouselAd.LinkObjects.Remove(carouselCard);
                    }
                    else if (campaignTemplate.UseSlideshowAd)
                    {
                        var slideshowImage = e.Parameter as SlideshowImage;
                        campaignTemplate.SlideshowAd.SlideshowImages.Remove(slideshowImage);
                    }
                }
            }

            if (template.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
            {
                // Countries move from CountriesListBox into the lookalike template's
                // SelectedCountries.
                if (e.Command == ResonanceCommands.AddSelectedValues)
                {
                    // Add selected items to SelectedCountries.
                    foreach (Country selectedItem in CountriesListBox.SelectedItems)
                    {
                        // Check if the country is already exist in SelectedCountryList.
                        if(_template.LookalikeTemplate.SelectedCountries.All(rec => rec.CountryCode != selectedItem.CountryCode))
                        {
                            // The lookalike list is reached through the _template field, not
                            // through the local template read from OfferTemplate.
                            _template.LookalikeTemplate.SelectedCountries.Add(selectedItem);
                        }
                    }

                    // Clear selected items in CountriesListbox.
                    CountriesListBox.UnselectAll();
                }

                // Removal is also matched by CountryCode, so a different Country instance with the
                // same code is still removed.
                if(e.Command == ResonanceCommands.RemoveSelectedValues)
                {
                    // The selected codes are copied into a list first, so the loop no longer reads
                    // the list box's SelectedItems while countries are being removed.
                    var selectedCodes = SelectedCountriesListBox.SelectedItems
                        .Cast<Country>()
                        .Select(selectedItem => selectedItem.CountryCode)
                        .ToList();
                    foreach (var countryCode in selectedCodes)
                    {
                        // FirstOrDefault yields null when no country has that code, and
                        // Remove(null) then removes nothing unless a null entry is present.
                        var countryToRemove = _template.LookalikeTemplate.SelectedCountries
                            .FirstOrDefault(rec => rec.CountryCode == countryCode);
                        _template.LookalikeTemplate.SelectedCountries.Remove(countryToRemove);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Unlike the properties below, the setter raises IsBusy on every assignment, even when the
        /// value does not change.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                this.RaisePropertyChanged("IsBusy");
            }
        }
        private bool _isBusy;

        public List<ChannelFacebookBroadcast> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }
            set
            {
                // The early return compares list references, so assigning a new list with the same
                // channels still raises the notification.
                if (_facebookChannels == value)
                {
                    return;
                }
                _facebookChannels = value;
                this.RaisePropertyChanged("FacebookChannels");
            }
        }
        private List<ChannelFacebookBroadcast> _facebookChannels;

        /// <summary>
        /// The channel chosen in the designer; once the template is loaded, the setter also copies
        /// it into the sub-template for the current action type.
        /// </summary>
        public ChannelFacebookBroadcast FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }
            set
            {
                if (_facebookChannel == value)
                {
                    return;
                }
                _facebookChannel = value;

                // Before a template is loaded, only the backing field changes and the notification
                // below is raised.
                if (_isTemplateLoaded)
                {
                    // All three sub-templates first refresh SelectedChannelName from the channel
                    // they already hold, so these names reflect the channel from before this
                    // assignment.
                    if (_template.PostTemplate.Channel != null)
                    {
                        _template.PostTemplate.SelectedChannelName = _template.PostTemplate.Channel.Name;
                    }
                    if (_template.MarketingTemplate.Channel != null)
                    {
                        _template.MarketingTemplate.SelectedChannelName = _template.MarketingTemplate.Channel.Name;
                    }
                    if (_template.LookalikeTemplate.Channel != null)
                    {
                        _template.LookalikeTemplate.SelectedChannelName = _template.LookalikeTemplate.Channel.Name;
                    }

                    // Clearing the selection to null leaves every sub-template's channel as it is.
                    if (value != null)
                    {
                        if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
                        {
                            // Channels are compared by ID; when the sub-template has no channel
                            // yet, ?.ID gives null, which differs from the new ID, so the channel
                            // is assigned.
                            if (_template.PostTemplate.Channel?.ID != value.ID)
                            {
                                _template.PostTemplate.Channel = value;
                            }
                        }

                        if (_template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                        {
                            if (_template.MarketingTemplate.Channel?.ID != value.ID)
                            {
                                _template.MarketingTemplate.Channel = value;
                            }
                        }

                        if (_template.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
                        {
                            if (_template.LookalikeTemplate.Channel?.ID != value.ID)
                            {
                                _template.LookalikeTemplate.Channel = value;
                            }
                        }
                    }
                }

                // Raised whether or not the template is loaded, so bindings see every accepted
                // change.
                this.RaisePropertyChanged("FacebookChannel");
            }
        }
        private ChannelFacebookBroadcast _facebookChannel;

        public CallToActionType SelectedCallToAction
        {
            get
            {
                return _selectedCallToAction;
            }
            set
            {
                if (_selectedCallToAction == value)
                {
                    return;
                }
                _selectedCallToAction = value;

                // The campaign call to action is written only for marketing templates that are
                // loaded; otherwise the choice stays on this designer.
                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // The four campaign call-to-action properties all write this one field, so the
                    // last one set wins; setting ForConversion and then ForLinkClicks leaves the
                    // link-clicks value.
                    _template.MarketingTemplate.Campaign.CallToActionType = value;
                }

                this.RaisePropertyChanged("SelectedCallToAction");
            }
        }

        private CallToActionType _selectedCallToAction;

        public CallToActionType SelectedCallToActionForConversion
        {
            get
            {
                return _selectedCallToActionForConversion;
            }
            set
            {
                if (_selectedCallToActionForConversion == value)
                {
                    return;
                }
                _selectedCallToActionForConversion = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Shares Campaign.CallToActionType with the other three campaign selectors, so
                    // it overwrites whatever they stored.
                    _template.MarketingTemplate.Campaign.CallToActionType = value;
                }

                this.RaisePropertyChanged("SelectedCallToActionForConversion");
            }
        }

        private CallToActionType _selectedCallToActionForConversion;

        public CallToActionType SelectedCallToActionForLinkClicks
        {
            get
            {
                return _selectedCallToActionForLinkClicks;
            }
            set
            {
                if (_selectedCallToActionForLinkClicks == value)
                {
                    return;
                }
                _selectedCallToActionForLinkClicks = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Same target field as the other campaign selectors; only the property name
                    // raised for binding differs.
                    _template.MarketingTemplate.Campaign.CallToActionType = value;
                }

                this.RaisePropertyChanged("SelectedCallToActionForLinkClicks");
            }
        }

        private CallToActionType _selectedCallToActionForLinkClicks;

        public CallToActionType SelectedCallToActionForVideoViews
        {
            get
            {
                return _selectedCallToActionForVideoViews;
            }
            set
            {
                if (_selectedCallToActionForVideoViews == value)
                {
                    return;
                }
                _selectedCallToActionForVideoViews = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Also overwrites Campaign.CallToActionType, which keeps one value for the
                    // campaign whichever selector is used.
                    _template.MarketingTemplate.Campaign.CallToActionType = value;
                }

                this.RaisePropertyChanged("SelectedCallToActionForVideoViews");
            }
        }

        private CallToActionType _selectedCallToActionForVideoViews;

        public CallToActionType SelectedCarouselAdCallToAction
        {
            get
            {
                return _selectedCarouselAdCallToAction;
            }
            set
            {
                if (_selectedCarouselAdCallToAction == value)
                {
                    return;
                }
                _selectedCarouselAdCallToAction = value;

                // For carousels the choice is stored as text: its ToString() result is written to
                // CarouselAd.CallToAction.
                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // This write expects CarouselAd to exist already; AddNewItem in carousel mode
                    // creates it.
                    _template.MarketingTemplate.CarouselAd.CallToAction = value.ToString();
                }

                this.RaisePropertyChanged("SelectedCarouselAdCallToAction");
            }
        }

        private CallToActionType _selectedCarouselAdCallToAction;

        public CallToActionType SelectedCarouselAdCallToActionForConversion
        {
            get
            {
                return _selectedCarouselAdCallToActionForConversion;
            }
            set
            {
                if (_selectedCarouselAdCallToActionForConversion == value)
                {
                    return;
                }
                _selectedCarouselAdCallToActionForConversion = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Shares CarouselAd.CallToAction with the other three carousel selectors, so
                    // the most recent assignment is the one kept.
                    _template.MarketingTemplate.CarouselAd.CallToAction = value.ToString();
                }

                this.RaisePropertyChanged("SelectedCarouselAdCallToActionForConversion");
            }
        }
        
        private CallToActionType _selectedCarouselAdCallToActionForConversion;

        public CallToActionType SelectedCarouselAdCallToActionForLinkClicks
        {
            get
            {
                return _selectedCarouselAdCallToActionForLinkClicks;
            }
            set
            {
                if (_selectedCarouselAdCallToActionForLinkClicks == value)
                {
                    return;
                }
                _selectedCarouselAdCallToActionForLinkClicks = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Same string conversion and target as the other carousel selectors.
                    _template.MarketingTemplate.CarouselAd.CallToAction = value.ToString();
                }

                this.RaisePropertyChanged("SelectedCarouselAdCallToActionForLinkClicks");
            }
        }

        private CallToActionType _selectedCarouselAdCallToActionForLinkClicks;

        public CallToActionType SelectedCarouselAdCallToActionForVideoViews
        {
            get
            {
                return _selectedCarouselAdCallToActionForVideoViews;
            }
            set
            {
                if (_selectedCarouselAdCallToActionForVideoViews == value)
                {
                    return;
                }
                _selectedCarouselAdCallToActionForVideoViews = value;

                if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    // Like the other carousel selectors, this overwrites CarouselAd.CallToAction
                    // with the text of the chosen value.
                    _template.MarketingTemplate.CarouselAd.CallToAction = value.ToString();
                }

                this.RaisePropertyChanged("SelectedCarouselAdCallToActionForVideoViews");
            }
        }

        private CallToActionType _selectedCarouselAdCallToActionForVideoViews;

        private bool _syncSelectedExistingCampaign = false;

        private bool _syncSelectedExistingAdSet = false;

        private bool _updateConditionalPageFiles = false;

        private bool _ignoreEndDateSelectionChanged = false;

        private bool _dontRaisePropertyChanged = false;

        private bool _dontRaiseExistingCampaignPropertyChanged = false;

        private bool _dontRaiseExistingAdSetPropertyChanged = false;

        private bool _eventsRegistered = false;

        private bool _correctCallToAction;
    }
}

/*
 * Backs a WPF offer designer for a Facebook app-ad template: it holds the template being edited
 * and exposes channels, campaigns, ad sets, events, offers and page posts as bindable properties
 * that raise change notifications. The channel, existing-campaign and existing-ad-set setters copy
 * each selection into the template, so Initialise must have supplied a template before any of them
 * runs. Picking an existing campaign can reload the ad sets when the template already has a
 * channel and a page and is set to use an existing ad set. One BackgroundWorker carries the
 * background work, and CreateNewObjectInstance swaps it for a fresh worker if it is still running.
 */
#nullable disable
using Microsoft.Win32;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using static PelneRex.Plugins.Globalization.Shared;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookMarketingOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "815B5596-687B-45F4-802E-471B6FE3976D",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookMarketingOfferDesigner",
        IsAdministrationRequired = false,
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/FacebookMarketingOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAppAdTemplate, PelneRex.Resonance.Facebook",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Replaced in CreateNewObjectInstance while busy, so code holding this reference must not
        /// assume it lives for the whole designer.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        private bool _syncSelectedExistingCampaign;
        private bool _syncSelectedExistingAdSet;
        private bool _updateConditionalPageFiles;
        private bool _ignoreEndDateSelectionChanged;
        private bool _dontRaisePropertyChanged;
        private bool _dontRaiseExistingCampaignPropertyChanged;
        private bool _dontRaiseExistingAdSetPropertyChanged;
        private bool _eventsRegistered = false;
        private bool _correctCallToAction = false;
        /// <summary>
        /// Assigned only in Initialise; setters and OnAssociatedOfferSaved dereference it directly,
        /// so they need Initialise to have run with a FacebookAppAdTemplate first.
        /// </summary>
        private FacebookAppAdTemplate _appAdTemplate;

        private List<ChannelFacebookMarketing> _facebookMarketingChannels;
        private ChannelFacebookMarketing _facebookMarketingChannel;

        private List<Campaign> _campaigns;
        private Campaign _existingCampaign;

        private List<AdSet> _adSets;
        private AdSet _existingAdSet;

        private ObservableCollection<Event> _events;
        private ObservableCollection<Offer> _offers;
        private ObservableCollection<PagePost> _pagePosts;
        private bool _isBusy = false;
        private bool _isButtonBusy = false;
        private bool _isMobile = false;

        /// <summary>
        /// A null Background makes the three grids transparent. The worker gets its handlers and
        /// cancellation support here; CreateNewObjectInstance repeats the same setup for
        /// replacement workers.
        /// </summary>
        public FacebookMarketingOfferDesigner()
        {
            InitializeComponent();
            this.MainGrid.Background = null;
            this.AdSetGrid.Background = null;
            this.CreativeGrid.Background = null;
            _facebookBackgroundWorker = new BackgroundWorker();
            _facebookBackgroundWorker.WorkerSupportsCancellation = true;
            _facebookBackgroundWorker.DoWork += _facebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += _facebookBackgroundWorker_RunWorkerCompleted;
            // Raises PropertyChanged even though the field is already false, so bindings start
            // from a known value.
            this.IsMobile = false;
        }

        public List<ChannelFacebookMarketing> FacebookMarketingChannels
        {
            get { return _facebookMarketingChannels; }
            set
            {
                // Reference comparison: assigning the same list instance raises nothing, and
                // changing the list's contents in place never notifies bindings.
                if (_facebookMarketingChannels == value)
                {
                    return;
                }

                _facebookMarketingChannels = value;
                this.RaisePropertyChanged(nameof(this.FacebookMarketingChannels));
            }
        }

        public ChannelFacebookMarketing FacebookMarketingChannel
        {
            get { return _facebookMarketingChannel; }
            set
            {
                if (_facebookMarketingChannel == value)
                {
                    return;
                }

                _facebookMarketingChannel = value;
                // Kept in step with the template, so the saved template carries the same channel
                // the designer shows.
                _appAdTemplate.FacebookMarketingChannel = value;
                this.RaisePropertyChanged(nameof(this.FacebookMarketingChannel));
            }
        }

        public List<Campaign> Campaigns
        {
            get { return _campaigns; }
            set
            {
                if (_campaigns == value)
                {
                    return;
                }

                _campaigns = value;
                this.RaisePropertyChanged(nameof(this.Campaigns));
            }
        }

        public Campaign ExistingCampaign
        {
            get { return _existingCampaign; }
            set
            {
                if (_existingCampaign == value)
                {
                    return;
                }

                _existingCampaign = value;
                // The template is updated before GetAdSets runs, so any ad-set reload happens with
                // the new campaign already stored.
                _appAdTemplate.ExistingCampaign = value;

                // All three conditions must hold. For example, with a channel and a page set but
                // UseExistingAdSet false, AdSets keeps its previous list.
                if (_appAdTemplate?.FacebookMarketingChannel != null
                    && _appAdTemplate.FacebookPage != null
                        && _appAdTemplate.UseExistingAdSet)
                {
                    this.GetAdSets();
                }

                // Raised after the optional ad-set reload, so listeners see the campaign change
                // after any reload has started.
                this.RaisePropertyChanged(nameof(this.ExistingCampaign));
            }
        }

        public List<AdSet> AdSets
        {
            get { return _adSets; }
            set
            {
                if (_adSets == value)
                {
                    return;
                }

                _adSets = value;
                this.RaisePropertyChanged(nameof(this.AdSets));
            }
        }

        public AdSet ExistingAdSet
        {
            get { return _existingAdSet; }
            set
            {
                if (_existingAdSet == value)
                {
                    return;
                }

                _existingAdSet = value;
                // Stores the selection on the template without triggering any reload.
                _appAdTemplate.ExistingAdSet = value;
                this.RaisePropertyChanged(nameof(this.ExistingAdSet));
            }
        }

        public ObservableCollection<Event> Events
        {
            get { return _events; }
            set
            {
                if (_events == value)
                {
                    return;
                }

                _events = value;
                this.RaisePropertyChanged(nameof(this.Events));
            }
        }

        public ObservableCollection<Offer> Offers
        {
            get { return _offers; }
            set
            {
                if (_offers == value)
                {
                    return;
                }

                _offers = value;
                this.RaisePropertyChanged(nameof(this.Offers));
            }
        }

        public ObservableCollection<PagePost> PagePosts
        {
            get { return _pagePosts; }
            set
            {
                if (_pagePosts == value)
                {
                    return;
                }

                _pagePosts = value;
                this.RaisePropertyChanged(nameof(this.PagePosts));
            }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // Unlike the list setters, this has no equality check, so each assignment raises
                // PropertyChanged even when the value is unchanged. IsButtonBusy and IsMobile
                // behave the same way.
                _isBusy = value;
                this.RaisePropertyChanged(nameof(this.IsBusy));
            }
        }

        public bool IsButtonBusy
        {
            get { return _isButtonBusy; }
            set
            {
                _isButtonBusy = value;
                this.RaisePropertyChanged(nameof(this.IsButtonBusy));
            }
        }

        public bool IsMobile
        {
            get { return _isMobile; }
            set
            {
                _isMobile = value;
                this.RaisePropertyChanged(nameof(this.IsMobile));
            }
        }

        public override string DisplayName
        {
            // FacebookMarketing comes from the statically imported globalization class, so the
            // name follows the current localisation.
            get { return FacebookMarketing; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
        }

        /// <summary>
        /// A fixed literal, not a localised value.
        /// </summary>
        public override string TemplateName { get { return "Facebook Marketing Template"; } }

        public override ISerializor CreateNewObjectInstance()
        {
            // A worker still running is not reused: its completion handler is detached so that its
            // result never reaches this designer. It is then disposed and replaced by a worker set
            // up the same way as in the constructor.
            if (_facebookBackgroundWorker.IsBusy)
            {
                _facebookBackgroundWorker.RunWorkerCompleted -= _facebookBackgroundWorker_RunWorkerCompleted;
                _facebookBackgroundWorker.Dispose();
                _facebookBackgroundWorker = new BackgroundWorker();
                _facebookBackgroundWorker.WorkerSupportsCancellation = true;
                _facebookBackgroundWorker.DoWork += _facebookBackgroundWorker_DoWork;
                _facebookBackgroundWorker.RunWorkerCompleted += _facebookBackgroundWorker_RunWorkerCompleted;
            }

            // Clears the busy flag directly because the replaced worker's completion handler,
            // which is now detached, will not run.
            this.IsBusy = false;

            // Returns a new template but does not store it in _appAdTemplate; that happens only
            // when it is passed to Initialise.
            return new FacebookAppAdTemplate
            {
                Name = NewFacebookMarketingTemplate
            };
        }

        public override Type ObjectType { get { return typeof(FacebookAppAdTemplate); } }

        public override string Category
        {
            get { return Social; }
        }

        /// <summary>
        /// Static copies of the display name and category that can be read without creating a
        /// designer.
        /// </summary>
        public static string StaticDisplayName
        {
            get { return FacebookMarketing; }
        }

        public static string StaticCategory
        {
            get { return Social; }
        }

        public static string StaticDeliveryMethod { get { return "Facebook Marketing"; } }

        /// <summary>
        /// After the base handling, marks the template's associated offer as Unchanged and
        /// propagates that save status. The cast to OfferTemplateBase is what gives access to
        /// AssociatedOffer.
        /// </summary>
        public override void OnAssociatedOfferSaved()
        {
            base.OnAssociatedOfferSaved();

            ((OfferTemplateBase)_appAdTemplate).AssociatedOffer.PersistanceState = ePersistanceState.Unchanged;
            ((OfferTemplateBase)_appAdTemplate).AssociatedOffer.PropogateSaveStatus();
        }

        /// <summary>
        /// Only a FacebookAppAdTemplate is taken; any other template type leaves _appAdTemplate as
        /// it was.
        /// </summary>
        public override void Initialise(IOfferTemplate offerTemplate)
        {
            try
            {
                if (offerTemplate is FacebookAppAdTemplate offerTemplate2)
                {
                    _appAdTemplate = offerTemplate2;
                    if (_appAdTemplate.CarouselAd?.LinkObjects != null)
                    {
                        // Points each carousel link object back to this template, so loaded links
                        // refer to the instance being edited.
                        foreach (var linkObject in _appAdTemplate.CarouselAd.LinkObjects)
                        {
                            linkObject.SetTemplate(_appAdTemplate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is rethrown wrapped in the plugin's
                // designer-initialisation exception, with the original as its cause.
                throw PelneRex.Plugins.Exceptions.FacebookPelneRexException.FailedToInitializeTheFacebookMarketingOfferDesigner(ex);
            }
            finally
            {
                // Runs on success and on failure, so any override cursor is always cleared once
                // initialisation ends.
                Mouse.OverrideCursor = null;
            }
        }
    }
}

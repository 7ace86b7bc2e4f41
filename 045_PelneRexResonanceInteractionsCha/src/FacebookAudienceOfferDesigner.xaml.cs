/*
 * Drives the designer for a Facebook audience offer template. It loads Facebook audience channels
 * from the current session and keeps the chosen channel in step across the combo box, the
 * designer's bound properties and the template. It also seeds default field-to-header mappings for
 * custom-audience and offline-event uploads. A button click packs a RequestAction and hands it to
 * a BackgroundWorker. DoWork fetches data either straight from an authorized channel or through an
 * offline configuration job, and RunWorkerCompleted writes fetched custom audiences back into both
 * the designer and the template or reports the error. The typed template is cached in _template by
 * OnOfferTemplateChanged and the Loaded handler, and SetChannel and both worker handlers do
 * nothing until it is set.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.OfferDesigner;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Newtonsoft.Json;
    using System.Collections.ObjectModel;

    [ResonancePlugin("95436E27-0D2E-4C02-A1B2-B3D8E63B6512",
        IsAdministrationRequired = false,
        IsDocumentDatabaseEnabled = true,
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        Type = "OfferTemplateDesigner",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookAudienceOfferDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookAudienceOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAudienceTemplate, PelneRex.Resonance.Facebook")]
    public partial class FacebookAudienceOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Built in the constructor and rebuilt by CreateNewObjectInstance while a fetch is
        /// running; every instance gets the same DoWork and RunWorkerCompleted wiring.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        /// <summary>
        /// Typed copy of OfferTemplate shared by SetChannel, Button_Click and the worker handlers;
        /// it stays null until a FacebookAudienceTemplate has been assigned or the control has
        /// loaded.
        /// </summary>
        private FacebookAudienceTemplate _template;

        private bool _isDataConnector;
        /// <summary>
        /// Copied from the template in OnOfferTemplateChanged; unlike the other setters this one
        /// raises a notification even when the value does not change.
        /// </summary>
        public bool IsDataConnector
        {
            get
            {
                return this._isDataConnector;
            }

            set
            {
                this._isDataConnector = value;
                RaisePropertyChanged("IsDataConnector");
            }
        }

        private bool _isBusy;
        /// <summary>
        /// Set true when a fetch starts and cleared in RunWorkerCompleted's finally block, and also
        /// in CreateNewObjectInstance when a running worker is abandoned.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }

            set
            {
                this._isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        private bool _isButtonBusy;
        /// <summary>
        /// True only while the Loaded handler runs; the equality guard stops repeated notifications
        /// for an unchanged value.
        /// </summary>
        public bool IsButtonBusy
        {
            get
            {
                return this._isButtonBusy;
            }

            set
            {
                if (this._isButtonBusy == value)
                {
                    return;
                }

                this._isButtonBusy = value;
                RaisePropertyChanged("IsButtonBusy");
            }
        }

        private List<ChannelFacebookAudience> _facebookChannels;
        /// <summary>
        /// Filled from the session's Channels collection. The equality check is by reference, so
        /// reassigning the same list raises no notification.
        /// </summary>
        public List<ChannelFacebookAudience> FacebookChannels
        {
            get
            {
                return this._facebookChannels;
            }

            set
            {
                if (this._facebookChannels == value)
                {
                    return;
                }

                this._facebookChannels = value;
                RaisePropertyChanged("FacebookChannels");
            }
        }

        private ChannelFacebookAudience _facebookChannel;
        /// <summary>
        /// Besides holding the selection, the setter pushes the channel into the template once the
        /// control has loaded.
        /// </summary>
        public ChannelFacebookAudience FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }

            set
            {
                if (this._facebookChannel == value)
                {
                    return;
                }

                // A null value is ignored, so the selection can't be cleared through this
                // property. SetChannel relies on this: a failed lookup keeps the previous channel.
                if (value != null)
                {
                    // The field and its notification are updated before the template check, so
                    // they change even when OfferTemplate is not a FacebookAudienceTemplate.
                    this._facebookChannel = value;
                    RaisePropertyChanged("FacebookChannel");

                    var template = this.OfferTemplate as FacebookAudienceTemplate;
                    if (template == null)
                    {
                        return;
                    }

                    // Before Loaded the template is left untouched, which lets
                    // OnOfferTemplateChanged restore the saved selection without wiping the
                    // template's stored audiences.
                    if (this.IsLoaded && this._facebookChannel != null)
                    {
                        template.FacebookChannel = this._facebookChannel;
                        if (template.FacebookChannel != null)
                        {
                            // The stored name is the fallback key that OnOfferTemplateChanged
                            // matches on when no channel has the saved ID.
                            template.CustomAudienceTemplate.SelectedChannelName = template.FacebookChannel.Name;
                        }
                        // In the modes that work on existing audiences (Append, Delete: this version's
                        // counterpart of the other version's Replace), changing the channel discards
                        // audiences fetched for the previous channel. An already-empty list is left
                        // alone, which avoids a redundant change notification.
                        if (template.CustomAudienceTemplate.CustomAudienceOperation != CustomAudienceMode.New)
                        {
                            if (this.CustomAudiences == null || this.CustomAudiences.Count > 0)
                            {
                                // Template and designer get two separate empty lists here, whereas
                                // RunWorkerCompleted makes them share a single list instance.
                                template.CustomAudienceTemplate.CustomAudiences = new List<CustomAudience>();
                                this.CustomAudiences = new List<CustomAudience>();
                            }
                        }
                    }
                }
            }
        }

        private List<CustomAudience> _customAudiences;
        /// <summary>
        /// Compared by reference, so adding to the current list in place raises no notification;
        /// callers assign a new list instead.
        /// </summary>
        public List<CustomAudience> CustomAudiences
        {
            get { return this._customAudiences; }
            set
            {
                if (this._customAudiences == value)
                {
                    return;
                }

                this._customAudiences = value;
                this.RaisePropertyChanged("CustomAudiences");
            }
        }

        /// <summary>
        /// Wires the worker once; CreateNewObjectInstance repeats exactly this setup when it
        /// replaces the worker.
        /// </summary>
        public FacebookAudienceOfferDesigner()
        {
            InitializeComponent();

            this._facebookBackgroundWorker = new BackgroundWorker();
            this._facebookBackgroundWorker.WorkerSupportsCancellation = true;
            this._facebookBackgroundWorker.DoWork += this.FacebookBackgroundWorker_DoWork;
            this._facebookBackgroundWorker.RunWorkerCompleted += this.FacebookBackgroundWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.FacebookAudienceName; }
        }

        public override string Icon
        {
            get
            {
                // Same pack URI as the Icon value in the ResonancePlugin attribute on this class.
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
            }
        }
        
        public override string TemplateName
        {
            // A fixed literal, not a localized resource like DisplayName.
            get { return "Facebook Audience Template"; }
        }

        /// <summary>
        /// Runs when a new template is created. If a fetch is still in flight, the old worker's
        /// completion handler is detached before disposal, so that fetch's result never lands in
        /// the new template.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            if (this._facebookBackgroundWorker.IsBusy)
            {
                this._facebookBackgroundWorker.RunWorkerCompleted -= this.FacebookBackgroundWorker_RunWorkerCompleted;
                this._facebookBackgroundWorker.Dispose();

                this._facebookBackgroundWorker = new BackgroundWorker();
                this._facebookBackgroundWorker.WorkerSupportsCancellation = true;
                this._facebookBackgroundWorker.DoWork += this.FacebookBackgroundWorker_DoWork;
                this._facebookBackgroundWorker.RunWorkerCompleted += this.FacebookBackgroundWorker_RunWorkerCompleted;
            }

            // Cleared here because the detached completion handler, whose finally block normally
            // resets it, will no longer run.
            this.IsBusy = false;
            return new FacebookAudienceTemplate { Name = Shared.NewFacebookAudienceTemplate };
        }

        public override Type ObjectType
        {
            get { return typeof(FacebookAudienceTemplate); }
        }

        public override string Category
        {
            get
            {
                return Shared.DataOnboarding;
            }
        }

        /// <summary>
        /// Static counterparts of the display name, category and delivery method, readable without
        /// creating the designer.
        /// </summary>
        public static string StaticDisplayName
        {
            get
            {
                return Shared.FacebookAudienceName;
            }
        }

        public static string StaticCategory
        {
            get
            {
                return Shared.DataOnboarding;
            }
        }

        public static string StaticDeliveryMethod
        {
            get
            {
                return "Facebook Audience";
            }
        }

        /// <summary>
        /// Runs when a different template is assigned. It reloads the channel list, restores the
        /// saved channel selection for custom-audience templates and copies template state into the
        /// bound properties.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                var template = this.OfferTemplate as FacebookAudienceTemplate;
                if (template == null)
                {
                    return;
                }

                this._template = template;

                // The wait cursor is cleared in the finally block, which also runs on any
                // exception.
                Mouse.OverrideCursor = Cursors.Wait;

                var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
                // Passes true to GetChannels, where the Loaded handler passes false.
                this.FacebookChannels = channels.GetChannels<ChannelFacebookAudience>(true);

                if (this._template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                {
                    var customAudienceTemplate = this._template.CustomAudienceTemplate;
                    // An empty ID means no channel was saved, so the current selection is kept.
                    if (customAudienceTemplate.SelectedChannelId != Guid.Empty)
                    {
                        // Each channel is tested for an ID match and then a name match before
                        // moving on. An earlier channel matching only by name therefore wins over
                        // a later one matching by ID: with channels [A named "X", B with the saved
                        // ID] and a saved name "X", A is chosen.
                        foreach (ChannelFacebookAudience channel in this.FacebookChannels)
                        {
                            if (channel.ID == customAudienceTemplate.SelectedChannelId)
                            {
                                // Goes through the property setter, so once the control has loaded
                                // this also updates the template and may clear fetched audiences.
                                this.FacebookChannel = channel;
                                break;
                            }
                            else if (channel.Name == customAudienceTemplate.SelectedChannelName)
                            {
                                this.FacebookChannel = channel;
                                break;
                            }
                        }

                        // Repeats the same ID-or-name match on the combo box items to find the
                        // position SelectedIndex needs. An item that is not a
                        // ChannelFacebookAudience throws on the cast and ends up in the catch
                        // block.
                        var i = 0;
                        foreach (ChannelFacebookAudience name in this.ChannelsComboBox.Items)
                        {
                            if (name.ID == customAudienceTemplate.SelectedChannelId)
                            {
                                this.ChannelsComboBox.SelectedIndex = i;
                                break;
                            }
                            else if (name.Name == customAudienceTemplate.SelectedChannelName)
                            {
                                this.ChannelsComboBox.SelectedIndex = i;
                                break;
                            }

                            i++;
                        }
                    }
                }
                else if (this._template.AudienceActionType == FacebookAudienceActionType.OfflineEvent)
                {
                    var offlineEventTemplate = this._template.OfflineEventTemplate;
                }

                this.IsDataConnector = template.IsDataConnector;
                // Designer and template now hold the same list instance.
                this.CustomAudiences = template.CustomAudienceTemplate.CustomAudiences;
                
                // Assigning a template marks its associated offer as edited and pushes that save
                // state onward.
                if (this._template.AssociatedOffer != null)
                {
                    this._template.AssociatedOffer.PersistanceState = ePersistanceState.Edited;
                    this._template.AssociatedOffer.PropogateSaveStatus();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, so a failed load leaves the designer partly
                // filled.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally 
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Re-resolves FacebookChannel from the template's saved channel ID and then selects the
        /// combo box entry with the same name. The ID lookup has no name fallback. If no ID
        /// matches, FirstOrDefault gives null, the setter ignores it, and the combo box is set from
        /// the previously selected channel.
        /// </summary>
        private void SetChannel()
        {
            try
            {
                // Before loading, the combo box items and the template are not ready to be
                // matched.
                if (!this.IsLoaded)
                {
                    return;
                }

                if (this.ChannelsComboBox == null)
                {
                    return;
                }

                var cBox = this.ChannelsComboBox;

                if (this._template == null)
                {
                    return;
                }

                if (this._template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                {
                    var customAudienceTemplate = this._template.CustomAudienceTemplate;

                    // Throws ArgumentNullException if FacebookChannels has not been filled yet;
                    // the catch block reports it.
                    this.FacebookChannel = this.FacebookChannels.FirstOrDefault(rec => rec.ID == customAudienceTemplate.SelectedChannelId);

                    cBox = this.ChannelsComboBox; 
                }
                
                if (this.FacebookChannel == null)
                {
                    return;
                }

                var index = 0;
                // Matching is by name, so when two channels share a name the first one in the
                // combo box is selected.
                foreach (ChannelFacebookAudience name in cBox.Items)
                {
                    if (name.Name == this.FacebookChannel.Name)
                    {
                        cBox.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                // Rethrows after reporting, so the calling selection-changed handler receives the
                // exception as well.
                throw;
            }
        }

        /// <summary>
        /// Fills the channel list and supplies default field mappings on first load. Mappings are
        /// only created when missing, so mappings saved with the template survive reloads.
        /// </summary>
        private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var template = this.OfferTemplate as FacebookAudienceTemplate;
                if (template != null)
                {
                    this.IsButtonBusy = true;
                    this._template = template;

                    var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
                    this.FacebookChannels = channels.GetChannels<ChannelFacebookAudience>(false);

                    var customAudienceTemplate = this._template.CustomAudienceTemplate;
                    if (customAudienceTemplate.CustomerData == null)
                    {
                        customAudienceTemplate.CustomerData = this.PopulateCustomerData();
                    }
                    // The template's audiences are only adopted when the designer has none yet, so
                    // a list already set by OnOfferTemplateChanged or a fetch is kept.
                    if (CustomAudiences == null && customAudienceTemplate.CustomAudiences != null)
                    {
                        CustomAudiences = customAudienceTemplate.CustomAudiences;
                    }

                    var offlineEventTemplate = this._template.OfflineEventTemplate;
                    if (offlineEventTemplate.CustomerData == null)
                    {
                        offlineEventTemplate.CustomerData = this.PopulateOfflineEventCustomerData();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Reset in finally so the flag clears even when loading fails.
                this.IsButtonBusy = false;
            }
        }

        /// <summary>
        /// Builds the 15 default custom-audience mappings, each pairing a localized field name with
        /// an upload column header. The "APPUID" and "PAGEUID" headers are looked up in
        /// AttributeChooser_OnChosenAttributeChanged, so changing them affects the app and page ID
        /// requirement flags.
        /// </summary>
        private ObservableCollection<CustomAudienceData> PopulateCustomerData()
        {
            var customerData = new ObservableCollection<CustomAudienceData>();
            customerData.Add(new CustomAudienceData { FieldName = Shared.EmailAddress, FieldHeader = "EMAIL" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.PhoneNumber, FieldHeader = "PHONE" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.MobileAdvertiserID, FieldHeader = "MADID" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.FirstName, FieldHeader = "FN" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.Surname, FieldHeader = "LN" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.ZIPPostcode, FieldHeader = "ZIP" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.City, FieldHeader = "CT" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.CountyRegion, FieldHeader = "ST" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.Country, FieldHeader ="COUNTRY" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.Birthday, FieldHeader ="DOBD" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.BirthMonth, FieldHeader ="DOBM" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.YearOfBirth, FieldHeader ="DOBY" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.Gender, FieldHeader = "GEN" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.FacebookApplicationUserID, FieldHeader = "APPUID" });
            customerData.Add(new CustomAudienceData { FieldName = Shared.FacebookPageUserID, FieldHeader = "PAGEUID" });

            return customerData;
        }

        /// <summary>
        /// Builds the 20 default offline-event mappings. The first four are marked IsEventData and
        /// the rest are customer identifiers. None is marked IsCustomData, so
        /// CommandBinding_Executed never removes them and CanDeleteField stays false when they are
        /// selected.
        /// </summary>
        private ObservableCollection<OfflineEventData> PopulateOfflineEventCustomerData()
        {
            var customerData = new ObservableCollection<OfflineEventData>();
            customerData.Add(new OfflineEventData { FieldName = Shared.EventName, FieldHeader = "event_name", IsEventData = true });
            customerData.Add(new OfflineEventData { FieldName = Shared.EventTime, FieldHeader = "event_time", IsEventData = true });
            customerData.Add(new OfflineEventData { FieldName = Shared.PurchasedAmount, FieldHeader = "value", IsEventData = true });
            customerData.Add(new OfflineEventData { FieldName = Shared.PurchasedCurrency, FieldHeader = "currency", IsEventData = true });
            customerData.Add(new OfflineEventData { FieldName = Shared.EmailAddress, FieldHeader = "em" });
            customerData.Add(new OfflineEventData { FieldName = Shared.PhoneNumber, FieldHeader = "ph" });
            customerData.Add(new OfflineEventData { FieldName = Shared.Gender, FieldHeader = "ge" });
            customerData.Add(new OfflineEventData { FieldName = Shared.BirthYear, FieldHeader = "doby" });
            customerData.Add(new OfflineEventData { FieldName = Shared.BirthMonth, FieldHeader = "dobm" });
            customerData.Add(new OfflineEventData { FieldName = Shared.BirthDayWithSpace, FieldHeader = "dobd" });
            customerData.Add(new OfflineEventData { FieldName = Shared.LastName, FieldHeader = "ln" });
            customerData.Add(new OfflineEventData { FieldName = Shared.FirstName, FieldHeader = "fn" });
            customerData.Add(new OfflineEventData { FieldName = Shared.FirstNameInitial, FieldHeader = "fi" });
            customerData.Add(new OfflineEventData { FieldName = Shared.City, FieldHeader = "ct" });
            customerData.Add(new OfflineEventData { FieldName = Shared.USStates, FieldHeader = "st" });
            customerData.Add(new OfflineEventData { FieldName = Shared.LimitedDataUse, FieldHeader = "ldu" });
            customerData.Add(new OfflineEventData { FieldName = Shared.ZipCode, FieldHeader = "zp" });
            customerData.Add(new OfflineEventData { FieldName = Shared.Country, FieldHeader = "country" });
            customerData.Add(new OfflineEventData { FieldName = Shared.MobileAdvertiserID, FieldHeader = "madid" });
            customerData.Add(new OfflineEventData { FieldName = Shared.LeadIDFromLeadAds, FieldHeader = "lead_id" });

            return customerData;
        }

        /// <summary>
        /// Starts a fetch for the selected channel. If _template is still null, the first line
        /// throws and the catch block reports it.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._template.FacebookChannel == null)
                {
                    return;
                }

                // The worker receives whatever CopySerializorObject returns for the channel whose
                // ID matches FacebookChannel. If none matches, FacebookChannel stays unset on the
                // action, DoWork produces no result and RunWorkerCompleted only clears the busy
                // state.
                var action = new RequestAction();
                foreach (ChannelFacebookAudience channel in this.FacebookChannels)
                {
                    if (channel.ID == this.FacebookChannel.ID)
                    {
                        action.FacebookChannel = channel.CopySerializorObject();
                        break;
                    }
                }

                if (this._template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                {
                    // The template's audiences are emptied before fetching, while the designer's
                    // CustomAudiences keeps the old list until the worker completes.
                    this._template.CustomAudienceTemplate.CustomAudiences = new List<CustomAudience>();
                    this.CampaignWaitOverlay.Text = Shared.RetrievingCustomAudiences;

                    action.ActionType = RequestActionType.GetCustomAudiences;
                }

                this.IsBusy = true;

                if (this._facebookBackgroundWorker.IsBusy)
                {
                    return;
                }

                // The action is both the worker's argument and, once DoWork sets it as e.Result,
                // the carrier of results and errors.
                this._facebookBackgroundWorker.RunWorkerAsync(action);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When any control inside a list row gets focus, UIHelper selects that row.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = e.OriginalSource as FrameworkElement;
                if (item != null)
                {
                    UIHelper.SelectListRow(item);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Recomputes whether an app ID or page ID is required: the flag is true exactly when an
        /// attribute is mapped to the "APPUID" or "PAGEUID" row, compared without regard to case.
        /// Edit status and validation are refreshed in every action type.
        /// </summary>
        private void AttributeChooser_OnChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<IAttribute> e)
        {
            try
            {
                var template = this.OfferTemplate as FacebookAudienceTemplate;
                if (template == null)
                {
                    return;
                }

                if (template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                {
                    // Throws if CustomerData was never filled by the Loaded handler; the catch
                    // block reports it.
                    foreach (CustomAudienceData customerData in template.CustomAudienceTemplate.CustomerData)
                    {
                        if (string.Equals(customerData.FieldHeader, "APPUID", StringComparison.InvariantCultureIgnoreCase))
                        {
                            template.CustomAudienceTemplate.IsAppIdRequired = customerData.FieldAttribute != null;
                        }
                        if (string.Equals(customerData.FieldHeader, "PAGEUID", StringComparison.InvariantCultureIgnoreCase))
                        {
                            template.CustomAudienceTemplate.IsPageIdRequired = customerData.FieldAttribute != null;
                        }
                    }
                }

                template.PropogateEditStatus();
                template.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A change of action type changes which part of the template SetChannel reads, so the
        /// selection is re-synced.
        /// </summary>
        private void FacebookActionTypeComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                this.SetChannel();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread. Results and errors are passed back through e.Result on the
        /// RequestAction instead of being thrown, and any other exception is stored in e.Result for
        /// RunWorkerCompleted to rethrow.
        /// </summary>
        private void FacebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.IsBusy = true;

                if (this._template != null)
                {
                    var action = e.Argument as RequestAction;
                    if (action != null)
                    {
                        var channel = action.FacebookChannel as ChannelFacebookAudience;
                        if (channel != null)
                        {
                            // Set before any remote call so that the catch block can attach a
                            // parsed Facebook error to the same action.
                            e.Result = action;

                            // There are three paths: an authorized channel without offline
                            // authentication is queried directly; an unauthorized one without
                            // offline authentication gets a connection error; otherwise the
                            // request goes through the offline configuration job.
                            if (channel.IsAuthorized && !channel.IsOfflineAuthentication)
                            {
                                if (this._template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                                {
                                    action.Result.CustomAudiences = channel.GetCustomAudiences();
                                }

                                if (this._template.AudienceActionType == FacebookAudienceActionType.OfflineEvent)
                                {
                                    action.Result.OfflineEvents = channel.GetOfflineEvents();
                                }                                
                                return;
                            }
                            else if (!channel.IsOfflineAuthentication)
                            {
                                action.ErrorMessage = Shared.CannotConnectToFacebook;
                                return;
                            }

                            // Process offline facebook authentication
                            var offlineResults = ClientJobHelper.PerformOfflineConfiguration(this.PageHost.CurrentSession, 
                                channel.ID, action.ActionType.ToString(), null, channel.Name);
                            // A job error message ends processing, and the results on the action
                            // are left unset.
                            if (!string.IsNullOrEmpty(offlineResults.ErrorMessage))
                            {
                                action.ErrorMessage = offlineResults.ErrorMessage;
                                return;
                            }

                            // An empty body leaves the result lists unset; a non-empty body must
                            // be JSON matching the list type for the current action type.
                            if (string.IsNullOrEmpty(offlineResults.ResultBody) == false)
                            {
                                if (this._template.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                                {
                                    action.Result.CustomAudiences = JsonConvert.DeserializeObject<List<CustomAudience>>(offlineResults.ResultBody);
                                }

                                if (this._template.AudienceActionType == FacebookAudienceActionType.OfflineEvent)
                                {
                                    action.Result.OfflineEvents = JsonConvert.DeserializeObject<List<OfflineEvent>>(offlineResults.ResultBody);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the exception message parses as a Facebook error with display text, and
                // e.Result already holds the action, the text becomes the action's error message.
                // Otherwise the exception itself replaces e.Result.
                var facebookError = new FacebookError();
                if (facebookError.ParseError(ex.Message) && !string.IsNullOrEmpty(facebookError.GetDisplayError()))
                {
                    var action = e.Result as RequestAction;
                    if (action != null)
                    {
                        action.ErrorMessage = facebookError.GetDisplayError();
                        return;
                    }
                }

                e.Result = ex;
            }
        }

        /// <summary>
        /// Runs after DoWork finishes, whatever the outcome. Exceptions from the result and error
        /// messages on the action are both routed into the catch block, which shows the message in
        /// the status bar and reports it.
        /// </summary>
        private void FacebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                var ex = e.Result as Exception;
                if (ex != null)
                {
                    throw ex;
                }

                if (this._template != null)
                {
                    var action = e.Result as RequestAction;
                    if (action != null)
                    {
                        if (!string.IsNullOrEmpty(action.ErrorMessage))
                        {
                            if (action.ActionType == RequestActionType.GetCustomAudiences)
                            {
                                // On a failed audience fetch, designer and template both get the
                                // same empty list, so no audiences from an earlier channel stay
                                // visible.
                                this.CustomAudiences = new List<CustomAudience>();
                                this._template.CustomAudienceTemplate.CustomAudiences = this.CustomAudiences;
                            }

                            throw FacebookUserException.WithMessage(action.ErrorMessage);
                        }

                        if (action.ActionType == RequestActionType.GetCustomAudiences)
                        {
                            // On success, designer and template share the fetched list instance.
                            this.CustomAudiences = action.Result.CustomAudiences;
                            this._template.CustomAudienceTemplate.CustomAudiences = this.CustomAudiences;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UIHelper.SetStatusBarText(ex.Message);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs in every case, so the busy state and both overlay texts are cleared even
                // after an error.
                this.IsBusy = false;
                this.CampaignWaitOverlay.Text = string.Empty;
                this.OfflineEventWaitOverlay.Text = string.Empty;
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Commands can only execute when raised from a Button; any other source leaves
                // CanExecute at its default of false.
                if (e.OriginalSource is Button)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only acts in offline-event mode. Added rows go to the top of the list as custom entries
        /// with an empty field name, and only entries marked IsCustomData can be removed, so the
        /// default mappings stay in place.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // A direct cast, so a template of another type throws InvalidCastException, which
                // the catch block reports.
                var template = (FacebookAudienceTemplate)this.OfferTemplate;

                if (template.AudienceActionType == FacebookAudienceActionType.OfflineEvent)
                {
                    var offlineEventTemplate = template.OfflineEventTemplate;
                    if (e.Command == ResonanceCommands.AddNewItem)
                    {
                        offlineEventTemplate.CustomerData.Insert(0, new OfflineEventData { FieldName = string.Empty, IsCustomData = true });
                    }

                    if (e.Command == ResonanceCommands.RemoveItem)
                    {
                        var item = e.Parameter as OfflineEventData;
                        if (item != null && item.IsCustomData)
                        {
                            offlineEventTemplate.CustomerData.Remove(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enables field deletion only when the selected offline-event row is a custom entry.
        /// Something only happens when AddedItems is an object array.
        /// </summary>
        private void CustomerDataListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var template = (FacebookAudienceTemplate)this.OfferTemplate;

            if (e.AddedItems != null)
            {
                var selectedItems = e.AddedItems as object[];
                if (selectedItems != null)
                {
                    var item = selectedItems.FirstOrDefault() as OfflineEventData;
                    if (item != null)
                    {
                        // Rows are matched by FieldName, so with several rows of the same name the
                        // first one decides CanDeleteField. New custom rows all start with an
                        // empty name, for example.
                        foreach (OfflineEventData itemInList in template.OfflineEventTemplate.CustomerData)
                        {
                            if (itemInList.FieldName == item.FieldName)
                            {
                                template.OfflineEventTemplate.CanDeleteField = itemInList.IsCustomData;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}

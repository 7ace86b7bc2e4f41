/*
 * Offer designer for a FacebookOfflineEventTemplate. It lists the Facebook offline event channels
 * from the client session and fetches the chosen channel's offline events on a BackgroundWorker.
 * On load it gives the template the default customer-data rows if it has none, and shows any
 * offline events already cached on the template. When the template changes, it restores the saved
 * channel selection and marks the offer edited. Button_Click starts the worker, DoWork calls
 * FacebookChannel.GetOfflineEvents, and the completion handler stores the list on both the
 * template and OfflineEvents. _template is the shared state set by Loaded and
 * OnOfferTemplateChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    [ResonancePlugin("111FB064-2CD0-4759-A64B-E23B3F84B4F9",TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookOfflineEventOfferDesigner", IsDocumentDatabaseEnabled = true, IsAdministrationRequired = false, Type = "", XAMLFileName = "/PelneRex.Client;component/FacebookOfflineEventOfferDesigner.xaml", Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png", UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookOfflineEventTemplate, PelneRex.Resonance.Facebook")]
    public partial class FacebookOfflineEventOfferDesigner : OfferDesignerBase
    {
        #region Fields

        /// <summary>
        /// Replaced by CreateNewObjectInstance whenever it is still running, so it can hold a
        /// different instance over the designer's lifetime.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        /// <summary>
        /// Set in OfferDesignerBase_Loaded and OnOfferTemplateChanged; Button_Click and the
        /// completion handler read it.
        /// </summary>
        private FacebookOfflineEventTemplate _template;
        private bool _isBusy;
        /// <summary>
        /// Set to true on load; no code in this class sets it back to false.
        /// </summary>
        private bool _isButtonBusy;
        private List<ChannelFacebookOfflineEvent> _facebookChannels;
        private ChannelFacebookOfflineEvent _facebookChannel;
        private List<OfflineEvent> _offlineEvents;

        #endregion

        #region Constructors

        public FacebookOfflineEventOfferDesigner()
        {
            InitializeComponent();
            MainGrid.Background = null;
            
            _facebookBackgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};
            _facebookBackgroundWorker.DoWork += _facebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += _facebookBackgroundWorker_RunWorkerCompleted;
                        
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unlike the other properties, this raises PropertyChanged on every set, even when the
        /// value is unchanged. DoWork also sets it, on the worker thread.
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
                RaisePropertyChanged("IsBusy");
            }
        }

        public bool IsButtonBusy
        {
            get { return _isButtonBusy; }
            set
            {
                if (_isButtonBusy == value)
                {
                    return;
                }
                _isButtonBusy = value;
                RaisePropertyChanged("IsButtonBusy");
            }
        }

        /// <summary>
        /// The equality check compares references. Assigning the same list instance again raises no
        /// notification, even if its contents changed.
        /// </summary>
        public List<ChannelFacebookOfflineEvent> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }
            set
            {
                if (_facebookChannels == value)
                {
                    return;
                }
                _facebookChannels = value;
                RaisePropertyChanged("FacebookChannels");
            }
        }
        public ChannelFacebookOfflineEvent FacebookChannel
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
                RaisePropertyChanged("FacebookChannel");
            }
        }

        /// <summary>
        /// Reference comparison as with FacebookChannels. The completion handler assigns a new list
        /// each time, so that case always notifies.
        /// </summary>
        public List<OfflineEvent> OfflineEvents
        {
            get { return _offlineEvents; }
            set
            {
                if (_offlineEvents == value)
                {
                    return;
                }
                _offlineEvents = value;
                RaisePropertyChanged("OfflineEvents");
            }
        }

        public override string DisplayName
        {
            get
            {
                return Shared.FacebookOfflineEvent;
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
            }
        }

        /// <summary>
        /// Fixed string, not a localized resource.
        /// </summary>
        public override string TemplateName
        {
            get
            {
                return "Facebook Offline Event Template";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// If a fetch is still running, its completion handler is detached and the worker is
        /// replaced. The running DoWork is not stopped; its result is simply no longer applied, so
        /// stale events cannot land on the new template.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            if (_facebookBackgroundWorker.IsBusy)
            {
                _facebookBackgroundWorker.RunWorkerCompleted -= _facebookBackgroundWorker_RunWorkerCompleted;
                _facebookBackgroundWorker.Dispose();
                _facebookBackgroundWorker = new BackgroundWorker
                {
                    WorkerSupportsCancellation = true
                };
                _facebookBackgroundWorker.DoWork += _facebookBackgroundWorker_DoWork;
                _facebookBackgroundWorker.RunWorkerCompleted += _facebookBackgroundWorker_RunWorkerCompleted;
            }
            // Clears the busy state that the abandoned fetch would otherwise have reset on
            // completion.
            IsBusy = false;

            return new FacebookOfflineEventTemplate
            {
                Name = Shared.NewFacebookOfflineEventTemplate,
            };
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(FacebookOfflineEventTemplate);
            }
        }

        public override string Category
        {
            get
            {
                return Shared.DataOnboarding;
            }
        }

        /// <summary>
        /// Static counterparts of DisplayName and Category that can be read without creating the
        /// designer.
        /// </summary>
        public static string StaticDisplayName
        {
            get
            {
                return Shared.FacebookOfflineEvent;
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
                return "Facebook Offline Event";
            }
        }

        protected override void OnOfferTemplateChanged(Process.Interactions.Offers.IOfferTemplate oldValue)
        {
            try
            {
                // If OfferTemplate is not a FacebookOfflineEventTemplate, _template keeps whatever
                // it held before.
                FacebookOfflineEventTemplate facebookOfflineEventTemplateTemplate = OfferTemplate as FacebookOfflineEventTemplate;
                if (facebookOfflineEventTemplateTemplate != null)
                {
                    _template = facebookOfflineEventTemplateTemplate;

                    var offlineEventName = _template.UseExisting;
                }
                // Wait cursor while channels load; the finally block restores it on both success
                // and failure.
                Mouse.OverrideCursor = Cursors.Wait;
                var channels = (Process.Interactions.Channels.Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Process.Interactions.Channels.Channels), false);
                FacebookChannels = channels.GetChannels<ChannelFacebookOfflineEvent>(false);
                // Pre-select any channel that has already been selected for this campaign.
                if (!(_template.SelectedChannelId == Guid.Empty))
                {
                    foreach (ChannelFacebookOfflineEvent individualChannel in FacebookChannels)
                    {
                        if (individualChannel.ID == _template.SelectedChannelId)
                        {
                            FacebookChannel = individualChannel;
                            break;
                        }
                    }
                    // Finds the combo box position separately from the list search above. For
                    // example, with items [A, B, C] and SelectedChannelId equal to C.ID, the index
                    // reaches 2. The foreach casts every item, so a non-channel item would throw.
                    var index = 0;
                    foreach (ChannelFacebookOfflineEvent item in ChannelsComboBox.Items)
                    {
                        if (item.ID == _template.SelectedChannelId)
                        {
                            ChannelsComboBox.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }

                // Marks the associated offer as edited and propagates the save status on every
                // template change, whether or not anything was edited.
                _template.AssociatedOffer.PersistanceState = ePersistanceState.Edited;
                _template.AssociatedOffer.PropogateSaveStatus();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Calls the base first, then attaches OfflineDataOnEdit to each customer-data row so that
        /// later edits propagate the template's edit status. Failures are logged as "Business
        /// Error" and rethrown, not sent to the UI handler.
        /// </summary>
        public override void OnAssociatedOfferSaved()
        {
            try
            {
                base.OnAssociatedOfferSaved();

                var facebookOfflineEventTemplate = OfferTemplate as FacebookOfflineEventTemplate;
                if (facebookOfflineEventTemplate == null)
                {
                    return;
                }

                for (int i = 0; i < facebookOfflineEventTemplate.CustomerData.Count; i++)
                {
                    facebookOfflineEventTemplate.CustomerData[i].OnEdit +=OfflineDataOnEdit;
                }
            }
            catch (Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        #region Event Handlers

        private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Direct cast with no try block, so a template of another type throws here.
            _template = (FacebookOfflineEventTemplate)OfferTemplate;
            if (_template.CustomerData == null)
            {
                // Only templates without customer data get the default row set; existing rows,
                // including custom ones, are kept.
                _template.CustomerData = PopulateCustomerData();
            }
            var channels = (Process.Interactions.Channels.Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Process.Interactions.Channels.Channels), false);
            FacebookChannels = channels.GetChannels<ChannelFacebookOfflineEvent>(false);
            // Reuses events cached on the template so earlier results appear without a new fetch.
            if (_template.OfflineEvents != null)
            {
                OfflineEvents = _template.OfflineEvents;
            }
            
            IsButtonBusy = true;
        }

        /// <summary>
        /// Builds 19 fixed rows. The first four (event_name, event_time, value, currency) have
        /// IsEventData set. None has IsCustomData set, so RemoveItem cannot delete them. FieldName
        /// comes from localized resources, while FieldHeader is a fixed lower-case key.
        /// </summary>
        private ObservableCollection<OfflineEventData> PopulateCustomerData()
        {
            return new ObservableCollection<OfflineEventData>
                       {
                           new OfflineEventData {FieldName = Shared.EventName, FieldHeader = "event_name",IsEventData = true},
                           new OfflineEventData {FieldName = Shared.EventTime, FieldHeader = "event_time",IsEventData = true},
                           new OfflineEventData {FieldName = Shared.PurchasedAmount, FieldHeader = "value",IsEventData = true},
                           new OfflineEventData {FieldName = Shared.PurchasedCurrency, FieldHeader = "currency",IsEventData = true},
                           new OfflineEventData {FieldName = Shared.EmailAddress, FieldHeader = "email"},
                           new OfflineEventData {FieldName = Shared.PhoneNumber, FieldHeader = "phone"},
                           new OfflineEventData {FieldName = Shared.Gender, FieldHeader = "gen"},
                           new OfflineEventData {FieldName = Shared.BirthYear, FieldHeader = "doby"},
                           new OfflineEventData {FieldName = Shared.BirthMonth, FieldHeader = "dobm"},
                           new OfflineEventData {FieldName = Shared.BirthDayWithSpace, FieldHeader = "dobd"},
                           new OfflineEventData {FieldName = Shared.LastName, FieldHeader = "ln"},
                           new OfflineEventData {FieldName = Shared.FirstName, FieldHeader = "fn"},
                           new OfflineEventData {FieldName = Shared.FirstNameInitial, FieldHeader = "fi"},
                           new OfflineEventData {FieldName = Shared.City, FieldHeader = "ct"},
                           new OfflineEventData {FieldName = Shared.USStates, FieldHeader = "st"},
                           new OfflineEventData {FieldName = Shared.ZipCode, FieldHeader = "zip"},
                           new OfflineEventData {FieldName = Shared.Country, FieldHeader = "country"},
                           new OfflineEventData {FieldName = Shared.MobileAdvertiserID, FieldHeader = "madid"},
                           new OfflineEventData{FieldName = Shared.LeadIDFromLeadAds, FieldHeader = "lead_id"}
                       };
        }

        private void OfflineDataOnEdit(object sender, EventArgs e)
        {
            var offlineEventTemplate = OfferTemplate as FacebookOfflineEventTemplate;
            if (offlineEventTemplate == null)
            {
                return;
            }
            // Hooked to each row's OnEdit in OnAssociatedOfferSaved.
            offlineEventTemplate.PropogateEditStatus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template's event list is cleared before the busy check. If a fetch is
                // already running, this returns with the list empty and IsBusy true, and the
                // running job's completion resets the busy state.
                _template.OfflineEvents = new List<OfflineEvent>();
                IsBusy = true;
                CampaignWaitOverlay.Text = Shared.RetrievingOfflineEvents;
                if (_facebookBackgroundWorker.IsBusy)
                {
                    return;
                }
                // Passes _template as the argument; DoWork uses it only as a type check.
                _facebookBackgroundWorker.RunWorkerAsync(_template);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses OriginalSource, the element that actually got focus, so focus on a nested
                // control selects its containing list row through UIHelper.
                FrameworkElement frameworkElement = e.OriginalSource as FrameworkElement;
                if (frameworkElement != null)
                {
                    UIHelper.SelectListRow(frameworkElement);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void AttributeChooser_OnChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<PelneRex.Resonance.Attribute.IAttribute> e)
        {
            try
            {
                var openfbTemplate = OfferTemplate as FacebookOfflineEventTemplate;
                if (openfbTemplate == null)
                {
                    return;
                }
                // Notifies the template that its validation state may have changed after an
                // attribute choice.
                openfbTemplate.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Background worker to retrieve the offline events of the selected channel.
        /// </summary>
        private void _facebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread, so this PropertyChanged is raised off the UI thread.
                IsBusy = true;
                if ((e.Argument as FacebookOfflineEventTemplate) != null)
                {
                    // The events come from FacebookChannel as read at run time, not from the
                    // template argument. A null FacebookChannel throws, and the exception is
                    // stored as the result below.
                    e.Result = FacebookChannel.GetOfflineEvents();
                }
            }
            catch (Exception ex)
            {
                // The exception is returned as the result instead of thrown. It is not a
                // List<OfflineEvent>, so the completion handler applies nothing.
                e.Result = ex;
            }
        }

        /// <summary>
        /// Once the background worker has completed - execute.
        /// </summary>
        private void _facebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    // Any result that is not a List<OfflineEvent>, including a stored exception,
                    // is ignored.
                    var offlineEvents = e.Result as List<OfflineEvent>;
                    if (offlineEvents != null)
                    {
                        var t = _template;
                        if (t != null)
                        {
                            // Both assignments are needed: the template keeps the list for saving
                            // and later loads, and the property refreshes the bound view.
                            t.OfflineEvents = offlineEvents;
                            OfflineEvents = offlineEvents;
                        }
                    }
                }
                // The finally block still runs after this return, clearing the busy flag and the
                // overlay text.
                return;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
            finally
            {
                IsBusy = false;
                CampaignWaitOverlay.Text = string.Empty;
            }
        }

        /// <summary>
        /// This must be implemented to accept the command as being OK to execute.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Only commands raised from a Button are enabled; for any other source CanExecute
                // keeps its default of false.
                if (e.OriginalSource is Button)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// All command executions from CommandBindings come through here.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Direct cast; a template of another type throws and goes to the UI handler.
                var template = (FacebookOfflineEventTemplate) OfferTemplate;
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // New custom rows go to the top with an empty FieldName and IsCustomData set,
                    // which makes them removable.
                    template.CustomerData.Insert(0,new OfflineEventData{FieldName = string.Empty,IsCustomData = true});
                }

                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    var customData = e.Parameter as OfflineEventData;
                    if (customData != null)
                    {
                        // Built-in rows, which lack IsCustomData, are silently kept.
                        if (customData.IsCustomData)
                        {
                            template.CustomerData.Remove(customData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void CustomerDataListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Sets CanDeleteField from the first CustomerData row whose FieldName matches the
            // newly selected item. Because rows are matched by name, two new custom rows with
            // empty names both match the first one. If nothing matches, CanDeleteField is left
            // unchanged.
            var item = (FacebookOfflineEventTemplate) OfferTemplate;
            if (e.AddedItems != null)
            {
                // AddedItems is accessed through an array cast; if it is not an object array,
                // nothing is updated.
                var efe = e.AddedItems as object[];
                if (efe != null)
                {
                    var newItem = efe.FirstOrDefault() as OfflineEventData;
                    if (newItem != null)
                    {
                        foreach (OfflineEventData citem in item.CustomerData)
                        {
                            if (citem.FieldName != newItem.FieldName)
                            {
                                continue;
                            }

                            item.CanDeleteField = citem.IsCustomData;
                            return;
                        }
                    }
                }
            }
        }

        #endregion Event Handlers
        #endregion
    }
}

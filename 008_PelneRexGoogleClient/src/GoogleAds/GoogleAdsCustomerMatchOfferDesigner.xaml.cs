/*
 * Edits a GoogleAdsCustomerMatchTemplate. It lists Google Ads Customer Match channels from the
 * client session, fetches the audience lists for the chosen channel on a BackgroundWorker, and
 * keeps the template's field mapping in line with the chosen match type. When a template is
 * assigned or the button is clicked, Control_RetrieveAudienceList packs the selected channel into
 * a GoogleAdsArgs and starts the worker. DoWork runs the "GetAudienceLists" offline configuration
 * job and deserializes its JSON. RunWorkerCompleted then publishes the lists and reselects the
 * saved audience by resource name. The handlers share _template and _userListResourceName, so both
 * must be set before results arrive for the saved audience to be reselected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using Newtonsoft.Json;
using PelneRex.Google.Shared.GoogleAds;

namespace PelneRex.Google.Client.GoogleAds
{
    /// <summary>
    /// Interaction logic for GoogleAdsCustomerMatchOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin("3507e16a-9a46-420e-bd7f-bebead341c73", Type = "OfferTemplateDesigner", 
        Title = "Google Ads Customer Match Offer Designer",
        IsAdministrationRequired = false, 
        UserInterfaceObjectType = "PelneRex.Google.Shared.GoogleAds.GoogleAdsCustomerMatchTemplate, PelneRex.Google.Shared", 
        IsDocumentDatabaseEnabled = true,
        XAMLFileName = "/PelneRex.Client;component/GoogleAds/GoogleAdsCustomerMatchOfferDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/GoogleAds/images/GoogleAds.png")]
    public partial class GoogleAdsCustomerMatchOfferDesigner : OfferDesignerBase
    {

        /// <summary>
        /// Cached copy of OfferTemplate, set by OnOfferTemplateChanged, the Loaded handler and the
        /// match-type selection handler, and read by RunWorkerCompleted; stays null until one of
        /// those handlers sees a GoogleAdsCustomerMatchTemplate.
        /// </summary>
        private GoogleAdsCustomerMatchTemplate _template;
        private bool _isDataConnector;
		private bool _isBusy;
        /// <summary>
        /// True only while OfferDesignerBase_Loaded runs; its finally block always resets it to
        /// false.
        /// </summary>
        private bool _isButtonBusy;
        private List<ChannelGoogleAdsCustomerMatch> _googleAdsCustomerMatchChannels;
        private ChannelGoogleAdsCustomerMatch _googleAdsCustomerMatchChannel;
        private List<UserList> _audienceLists;
		private UserList _audienceList;
        /// <summary>
        /// Resource name of the audience saved in the template, taken in OnOfferTemplateChanged;
        /// RunWorkerCompleted compares each loaded UserList.ResourceName against it to restore the
        /// selection.
        /// </summary>
        private string _userListResourceName;
        /// <summary>
        /// One worker per designer, shared by every retrieval; only one fetch can run at a time
        /// because Control_RetrieveAudienceList checks IsBusy before starting it.
        /// </summary>
        private readonly BackgroundWorker _googleAdsBackgroundWorker;

        /// <summary>
        /// Display label for each of the five CustomerMatchType values this designer offers.
        /// </summary>
        public static readonly Dictionary<CustomerMatchType, string> CustomerMatchUploadTypes = new Dictionary<CustomerMatchType, string>
        {
            { CustomerMatchType.EmailAddress, "Email Address" },
            { CustomerMatchType.PhysicalAddress, "Physical Address" },
            { CustomerMatchType.ThirdPartyId, "Third-Party ID" },
            { CustomerMatchType.PhoneNumber, "Phone Number" },
            { CustomerMatchType.MobileDeviceId, "Mobile Device ID" },
        };

        public GoogleAdsCustomerMatchOfferDesigner()
        {
            InitializeComponent();

            // Created after InitializeComponent, so the XAML controls already exist when any
            // worker handler later reads the combo boxes.
            this._googleAdsBackgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };

            // The handlers are attached once here, so calling RunWorkerAsync again later reuses
            // them without subscribing twice.
            this._googleAdsBackgroundWorker.DoWork += this.GoogleAdsBackgroundWorker_DoWork;
            this._googleAdsBackgroundWorker.RunWorkerCompleted += this.GoogleAdsBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Static counterparts that return the same values as Category and DisplayName below.
        /// </summary>
        public static string StaticCategory => Plugins.Globalization.Shared.DataOnboarding;

        public static string StaticDeliveryMethod => "Google Ads Customer Match";

        public static string StaticDisplayName => "Google Ads Customer Match";

        public override string Category => Plugins.Globalization.Shared.DataOnboarding;

        public override string DisplayName => "Google Ads Customer Match";

        public override string Icon => "pack://application:,,,/PelneRex.Client;component/GoogleAds/images/GoogleAds.png";

        public override Type ObjectType => typeof(GoogleAdsCustomerMatchTemplate);

        public override string TemplateName => "Google Ads Customer Match Template";

        /// <summary>
        /// Builds a new template whose Name is preset. Its other properties keep their defaults, so
        /// CustomerMatchData stays null until the Loaded handler fills it.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new GoogleAdsCustomerMatchTemplate
            {
                Name = "Google Ads Customer Match"
            };
        }

        /// <summary>
        /// Re-syncs the designer to a newly assigned template: caches it, restores the saved
        /// channel and combo selection, then starts an audience fetch. Any exception is reported
        /// through the UI handler, and the finally block clears any override cursor even when
        /// loading fails.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {

            // A template of another type is ignored, and _template keeps whatever it held before.
            if (!(this.OfferTemplate is GoogleAdsCustomerMatchTemplate v))
            {
                return;
            }
            this._template = v;
            this.IsDataConnector = v.IsDataConnector;
            // The session's Channels collection is filtered to Customer Match channels. This call
            // passes no argument, while the Loaded handler passes false.
            var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels));
            this.GoogleAdsCustomerMatchChannels = channels.GetChannels<ChannelGoogleAdsCustomerMatch>();

            // Matches on the ID saved in the template. If no channel matches,
            // GoogleAdsCustomerMatchChannel keeps its previous value, which may be null.
            foreach (var item in this.GoogleAdsCustomerMatchChannels)
            {
                if (item.ID == this._template.SelectedChannelId)
                {
                    this.GoogleAdsCustomerMatchChannel = item;
                    break;
                }
            }
            // Stored before the fetch starts so that RunWorkerCompleted can reselect the saved
            // audience once the lists arrive.
            this._userListResourceName = this._template.SelectedUserListResourceName;
            int count = 0;
            // Walks the combo items by position, casting each to ChannelGoogleAdsCustomerMatch.
            // For example, if the saved ID belongs to the third item, SelectedIndex becomes 2;
            // with no match, the selection is left unchanged.
            foreach (var item in this.ChannelsComboBox.Items)
            {
                if(((ChannelGoogleAdsCustomerMatch)item).ID == this._template.SelectedChannelId)
                {
                    this.ChannelsComboBox.SelectedIndex = count;
                    break;
                }
                count++;
            }

            // Starts the fetch only if the worker is idle; otherwise this request is dropped.
            this.Control_RetrieveAudienceList();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

		/// <summary>
		/// Unlike the properties below, this setter raises PropertyChanged even when the value is
		/// unchanged.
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
                this.RaisePropertyChanged(nameof(this.IsDataConnector));
            }
        }

        /// <summary>
        /// Set true when a fetch starts and reset in RunWorkerCompleted's finally block; like
        /// IsDataConnector, it notifies on every set.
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
                this.RaisePropertyChanged(nameof(this.IsBusy));
            }
        }

        /// <summary>
        /// Skips notification when the value is unchanged, as do the list and selection properties
        /// that follow.
        /// </summary>
        public bool IsButtonBusy
        {
            get => this._isButtonBusy;
            set
            {
                if (this._isButtonBusy == value)
                {
                    return;
                }

                this._isButtonBusy = value;
                this.RaisePropertyChanged(nameof(this.IsButtonBusy));
            }
        }

        public List<ChannelGoogleAdsCustomerMatch> GoogleAdsCustomerMatchChannels
        {
            get => this._googleAdsCustomerMatchChannels;
            set
            {
                if (this._googleAdsCustomerMatchChannels == value)
                {
                    return;
                }

                this._googleAdsCustomerMatchChannels = value;
                this.RaisePropertyChanged(nameof(this.GoogleAdsCustomerMatchChannels));
            }
        }

        public ChannelGoogleAdsCustomerMatch GoogleAdsCustomerMatchChannel
        {
            get => this._googleAdsCustomerMatchChannel;
            set
            {
                if (this._googleAdsCustomerMatchChannel == value)
                {
                    return;
                }

                this._googleAdsCustomerMatchChannel = value;
                this.RaisePropertyChanged(nameof(this.GoogleAdsCustomerMatchChannel));
            }
        }

        public List<UserList> AudienceLists
        {
            get => this._audienceLists;
            set
            {
                if (this._audienceLists == value)
                {
                    return;
                }

                this._audienceLists = value;
                this.RaisePropertyChanged(nameof(this.AudienceLists));
            }
        }

        public UserList AudienceList
        {
            get => this._audienceList;
            set
            {
                if (this._audienceList == value)
                {
                    return;
                }

                this._audienceList = value;
                this.RaisePropertyChanged(nameof(this.AudienceList));
            }
        }

        /// <summary>
        /// Returns a new default mapping for a match type, pairing each display name with its
        /// upload header. Each call builds a fresh collection, so templates never share one
        /// instance.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        private ObservableCollection<CustomerMatchData> PopulateCustomerMatchData(CustomerMatchType customerMatchType)
        {
            switch (customerMatchType)
            {
                // Address matching uses six fields, from first name to state, with
                // CountryCodeInCamelCase as the country label.
                case CustomerMatchType.PhysicalAddress:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.FirstName, FieldHeader = "FIRSTNAME" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.LastName, FieldHeader = "LASTNAME" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.CountryCodeInCamelCase, FieldHeader = "COUNTRYCODE" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.PostalZipCode, FieldHeader = "POSTALCODE" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.City, FieldHeader = "CITY" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.State, FieldHeader = "STATE" }
                        };
                case CustomerMatchType.MobileDeviceId:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = "Mobile device ID", FieldHeader = "MOBILEDEVICEID" }
                        };
                case CustomerMatchType.EmailAddress:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.EmailAddress, FieldHeader = "EMAIL" }
                        };
                case CustomerMatchType.PhoneNumber:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.PhoneNumber, FieldHeader = "PHONENUMBER" }
                        };
                case CustomerMatchType.ThirdPartyId:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = "Third-party ID", FieldHeader = "THIRDPARTYID" }
                        };
                // Any value not listed above gets all ten fields. This branch labels the country
                // with CountryCode rather than CountryCodeInCamelCase.
                default:
                    return new ObservableCollection<CustomerMatchData>
                        {
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.EmailAddress, FieldHeader = "EMAIL" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.FirstName, FieldHeader = "FIRSTNAME" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.LastName, FieldHeader = "LASTNAME" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.CountryCode, FieldHeader = "COUNTRYCODE" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.PostalZipCode, FieldHeader = "POSTALCODE" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.City, FieldHeader = "CITY" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.State, FieldHeader = "STATE" },
                            new CustomerMatchData { FieldName = "Third-party ID", FieldHeader = "THIRDPARTYID" },
                            new CustomerMatchData { FieldName = Plugins.Globalization.Shared.PhoneNumber, FieldHeader = "PHONENUMBER" },
                            new CustomerMatchData { FieldName = "Mobile device ID", FieldHeader = "MOBILEDEVICEID" }
                        };
            }
        }

        /// <summary>
        /// Runs when the designer loads: caches the template and reloads the channel list, passing
        /// false to GetChannels. It also fills in a field mapping only when the template has none.
        /// </summary>
        private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

            if (this.OfferTemplate is GoogleAdsCustomerMatchTemplate template)
            {
                this.IsButtonBusy = true;
                this._template = template;
                var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels));
                this.GoogleAdsCustomerMatchChannels = channels.GetChannels<ChannelGoogleAdsCustomerMatch>(false);
                // ??= assigns only when CustomerMatchData is null, so a mapping the user already
                // saved is kept as is.
                this._template.CustomerMatchData ??= PopulateCustomerMatchData(this._template.CustomerMatchType);
            }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                this.IsButtonBusy = false;
            }
        }

        /// <summary>
        /// Manual refresh of the audience lists; it does nothing if a fetch is already running.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_RetrieveAudienceList();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Starts an asynchronous audience fetch for the selected channel and marks the designer
        /// busy. Results come back through RunWorkerCompleted.
        /// </summary>
        private void Control_RetrieveAudienceList()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is running, so an
            // overlapping request is skipped rather than queued.
            if (this._googleAdsBackgroundWorker.IsBusy)
            {
                return;
            }

            this.IsBusy = true;
            // With no channel selected, the null-conditional leaves Channel null. DoWork then
            // returns with no result, and RunWorkerCompleted only clears IsBusy.
            var args = new GoogleAdsArgs
            {
                Channel = (ChannelGoogleAdsCustomerMatch)this.GoogleAdsCustomerMatchChannel?.CopySerializorObject(false)
            };
            this._googleAdsBackgroundWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Uses OriginalSource rather than sender so that the exact element that received focus is
        /// passed to UIHelper.SelectListRow.
        /// </summary>
        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement fe)
                {
                    UIHelper.SelectListRow(fe);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// After the chosen attribute changes, asks the template to re-evaluate its validation
        /// state.
        /// </summary>
        private void AttributeChooser_OnChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<IAttribute> e)
        {
            try
            {
                if (!(OfferTemplate is GoogleAdsCustomerMatchTemplate v))
                {
                    return;
                }

                v.ValidationStateChanged();

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Results go out through e.Result, and exceptions thrown here
        /// are captured by BackgroundWorker and surface as e.Error in RunWorkerCompleted.
        /// </summary>
        private void GoogleAdsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A missing argument or a null channel ends the work with Result null, which the
            // completed handler treats as "nothing to show".
            if (!(e.Argument is GoogleAdsArgs args) || args.Channel == null)
            {
                return;
            }

            if(args.Channel.IsAuthorized)
            {
                // Runs the "GetAudienceLists" offline configuration job for the channel, passing
                // its ID and name along with the args' resource name.
                var results = ClientJobHelper.PerformOfflineConfiguration(this.PageHost.CurrentSession, args.Channel.ID, "GetAudienceLists", args.SelectedUserListResourceName, args.Channel.Name);
                // A non-empty ErrorMessage from the job becomes a user exception; it reaches
                // RunWorkerCompleted as e.Error.
                if (!string.IsNullOrEmpty(results.ErrorMessage))
                {
                    throw NotificationHubUserException.WithMessage(results.ErrorMessage);
                }
                // An empty body yields an empty list, so the audience combo is cleared instead of
                // keeping stale entries.
                if (string.IsNullOrEmpty(results.ResultBody))
                {
                    e.Result = new List<UserList>();
                    return;
                }
                // A JSON body of "null" deserializes to null; RunWorkerCompleted then returns
                // without updating AudienceLists.
                e.Result = JsonConvert.DeserializeObject<List<UserList>>(results.ResultBody);
            }
            else
            {
                // For an unauthorized channel the list is emptied and an exception is thrown, so
                // the user sees the authorization message.
                this.AudienceLists = new List<UserList>();
                throw GoogleAdsUserException.WithMessage("Google Ads Customer Match channel is not authorized.");
            }
        }

        /// <summary>
        /// Applies the worker result on the thread that started it: it reports errors, publishes
        /// the lists, reselects the saved audience and refreshes the offer's save status. IsBusy is
        /// cleared on every path.
        /// </summary>
        private void GoogleAdsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Checked first because reading e.Result when Error is set throws. Only the
                // message is kept, rewrapped as a GoogleAdsUserException for the UI handler below.
                if (e.Error != null)
                {
                    throw GoogleAdsUserException.WithMessage(e.Error.Message);
                }

                if (!(e.Result is List<UserList> results))
                {
                    return;
                }

                this.AudienceLists = results;
                // Without a cached template or a saved resource name, there is nothing to
                // reselect, and PropogateSaveStatus is not called.
                if (this._template == null || string.IsNullOrEmpty(this._userListResourceName))
                {
                    return;
                }

                int count = 0;
                // Finds the first item whose ResourceName equals the saved one. For example, a
                // match at index 0 selects the first entry; with no match, the selection stays as
                // bound.
                foreach (var item in AudienceListComboBox.Items)
                {
                    if (((UserList)item).ResourceName == this._userListResourceName)
                    {
                        AudienceListComboBox.SelectedIndex = count;
                        break;
                    }
                    count++;
                }

                // Reached only when a template and a saved resource name exist, whether or not the
                // saved audience was found in the list.
                this._template.AssociatedOffer.PropogateSaveStatus();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// When the match type changes, replaces the template's field mapping unless the current
        /// mapping already contains that type's key field. This keeps the user's edits when
        /// switching between compatible types.
        /// </summary>
        private void CustomerMatchTypeComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var comboBox = (PopupPanelComboBox) sender;
                var converter = new CustomerMatchTypeConverter();
                var type = typeof(string);
                if (comboBox.SelectedValue != null)
                {
                    // Converts the combo's selected text back with CustomerMatchTypeConverter,
                    // using invariant culture.
                    var selection = converter.ConvertBack(comboBox.SelectedValue.ToString(), type, null, CultureInfo.InvariantCulture);
                    if (OfferTemplate is not GoogleAdsCustomerMatchTemplate template)
                    {
                        return;
                    }
                    this._template = template;

                    // If CustomerMatchData is still null, nothing is repopulated here; the Loaded
                    // handler is what fills an empty mapping.
                    if (null != selection && this._template.CustomerMatchData != null)
                    {
                        // Defaults to replacing the mapping. Each case clears this flag only if
                        // its key field is already present. For example, switching to EmailAddress
                        // while the ten-field default set is loaded keeps all ten entries, because
                        // that set contains the email field.
                        bool needsRepopulating = true;
                        if (selection is CustomerMatchType result)
                        {
                            switch (result)
                            {
                                case CustomerMatchType.EmailAddress:
                                    foreach (var item in this._template.CustomerMatchData)
                                    {
                                        if (string.Equals(item.FieldName, Plugins.Globalization.Shared.EmailAddress, StringComparison.InvariantCulture))
                                        {
                                            needsRepopulating = false;
                                            break;
                                        }
                                    }
                                    break;
                                case CustomerMatchType.MobileDeviceId:
                                    foreach (var item in this._template.CustomerMatchData)
                                    {
                                        if (string.Equals(item.FieldName, "Mobile device ID", StringComparison.InvariantCulture))
                                        {
                                            needsRepopulating = false;
                                            break;
                                        }
                                    }
                                    break;
                                case CustomerMatchType.PhoneNumber:
                                    foreach (var item in this._template.CustomerMatchData)
                                    {
                                        if (string.Equals(item.FieldName, Plugins.Globalization.Shared.PhoneNumber, StringComparison.InvariantCulture))
                                        {
                                            needsRepopulating = false;
                                            break;
                                        }
                                    }
                                    break;
                                // For address matching, only the first-name field is checked, so
                                // any mapping containing it is kept as is, whatever other fields
                                // it has.
                                case CustomerMatchType.PhysicalAddress:
                                    foreach (var item in this._template.CustomerMatchData)
                                    {
                                        if (string.Equals(item.FieldName, Plugins.Globalization.Shared.FirstName, StringComparison.InvariantCulture))
                                        {
                                            needsRepopulating = false;
                                            break;
                                        }
                                    }
                                    break;
                                case CustomerMatchType.ThirdPartyId:
                                    foreach (var item in this._template.CustomerMatchData)
                                    {
                                        if (string.Equals(item.FieldName, "Third-party ID", StringComparison.InvariantCulture))
                                        {
                                            needsRepopulating = false;
                                            break;
                                        }
                                    }
                                    break;
                            }
                        }

                        // Example: going from an email-only mapping to PhoneNumber finds no phone
                        // field, so the mapping becomes the single PHONENUMBER entry. An enum
                        // value with no case above also leaves the flag true and gets the default
                        // set for that value.
                        if (needsRepopulating)
                        {
                            this._template.CustomerMatchData = this.PopulateCustomerMatchData((CustomerMatchType) selection);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}

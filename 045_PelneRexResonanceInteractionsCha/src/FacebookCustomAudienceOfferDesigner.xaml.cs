/*
 * Lets a user configure a Facebook custom audience offer template: pick a Facebook custom-audience
 * channel, attach attributes to customer data fields, and fetch that channel's existing custom
 * audiences in the background. When the template is assigned, it is cached in _template, the
 * channel list is loaded, the saved channel is reselected, and the offer is marked unchanged so
 * that opening it does not count as an edit. The Loaded handler fills in default field rows and
 * restores any saved audiences. The button starts the worker. Its DoWork calls GetCustomAudiences
 * on the selected FacebookChannel, and its completion handler writes the result to both the
 * template and the bound CustomAudiences property, then clears IsBusy and the overlay text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Attribute;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = global::PelneRex.Shared;
    /// <summary>
    /// Interaction logic for FacebookCustomAudienceOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin("73D1F079-5760-4997-AEF8-B2EB7BE61732",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookCustomAudienceOfferDesigner",
        IsAdministrationRequired = false,
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/FacebookCustomAudienceOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookCustomAudienceTemplate, PelneRex.Resonance.Facebook",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookCustomAudienceOfferDesigner
    {
        #region fields
        /// <summary>
        /// Created in the constructor and recreated in CreateNewObjectInstance while still running;
        /// both places must attach the same DoWork and RunWorkerCompleted handlers.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        /// <summary>
        /// The template being edited, cached from OfferTemplate by OnOfferTemplateChanged and by
        /// the Loaded handler; Button_Click and the worker completion handler read it, so it must
        /// be set before the button is used.
        /// </summary>
        private FacebookCustomAudienceTemplate _template;
        /// <summary>
        /// Set true by Button_Click and DoWork, and false by CreateNewObjectInstance and the worker
        /// completion handler.
        /// </summary>
        private bool _isBusy;
        #endregion
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            // Unlike the other properties here, this setter has no equality check, so
            // PropertyChanged is raised on every assignment, including one that repeats the
            // current value.
            set
            {
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }
        /// <summary>
        /// Set true only by the Loaded handler in this class; nothing here sets it back to false.
        /// </summary>
        private bool _isButtonBusy;
        public bool IsButtonBusy
        {
            get
            {
                return _isButtonBusy;
            }
            set
            {
                if (_isButtonBusy == value)
                {
                    return; // no change needed
                }

                _isButtonBusy = value;
                RaisePropertyChanged("IsButtonBusy");
            }
        }

        /// <summary>
        /// Re-read from the current session on each template change and on each load, so a new list
        /// instance is raised every time.
        /// </summary>
        private List<ChannelFacebookCustomAudience> _facebookChannels;
        public List<ChannelFacebookCustomAudience> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }
            set
            {
                if (_facebookChannels == value)
                {
                    return; // no change needed
                }

                _facebookChannels = value;
                RaisePropertyChanged("FacebookChannels");
            }
        }

        /// <summary>
        /// The channel whose audiences the worker fetches; OnOfferTemplateChanged sets it to the
        /// channel whose ID matches the template's SelectedChannelId.
        /// </summary>
        private ChannelFacebookCustomAudience _facebookChannel;
        public ChannelFacebookCustomAudience FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }
            set
            {
                if (_facebookChannel == value)
                {
                    return; // no change needed
                }

                _facebookChannel = value;
                RaisePropertyChanged("FacebookChannel");
            }
        }

        /// <summary>
        /// Receives the same list instance that the completion handler also stores on the template.
        /// </summary>
        private List<CustomAudience> _customAudiences;
        public List<CustomAudience> CustomAudiences
        {
            get
            {
                return _customAudiences;
            }
            set
            {
                if (_customAudiences == value)
                {
                    return; // no change needed
                }

                _customAudiences = value;
                RaisePropertyChanged("CustomAudiences");
            }
        }

        #region Constructor
        public FacebookCustomAudienceOfferDesigner()
        {
            InitializeComponent();
            MainGrid.Background = null;
            // Cancellation support is enabled, but the worker is only ever replaced, never
            // cancelled, in this class.
            this._facebookBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            this._facebookBackgroundWorker.DoWork += this._facebookBackgroundWorker_DoWork;
            this._facebookBackgroundWorker.RunWorkerCompleted +=
                this._facebookBackgroundWorker_RunWorkerCompleted;

        }
        #endregion

        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.FacebookCustomAudience; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
        }

        public override string TemplateName
        {
            get { return "Facebook Custom Audience Template"; }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            // A new object cannot reuse a worker still running for the previous template, so the
            // busy worker is dropped and a fresh one wired up; the old worker's completion handler
            // is detached so its result is ignored when it finishes.
            if (this._facebookBackgroundWorker.IsBusy)
            {
                this._facebookBackgroundWorker.RunWorkerCompleted -=
                    this._facebookBackgroundWorker_RunWorkerCompleted;
                this._facebookBackgroundWorker.Dispose();
                this._facebookBackgroundWorker = new BackgroundWorker
                {
                    WorkerSupportsCancellation = true
                };
                this._facebookBackgroundWorker.DoWork += this._facebookBackgroundWorker_DoWork;
                this._facebookBackgroundWorker.RunWorkerCompleted +=
                    this._facebookBackgroundWorker_RunWorkerCompleted;
            }
            // Cleared here because the replaced worker's completion handler will not reset it.
            IsBusy = false;
            // return an instance of the serializable object
            return new FacebookCustomAudienceTemplate { Name = Plugins.Globalization.Shared.NewFacebookCustomAudienceTemplate };
        }

        public override Type ObjectType
        {
            get { return typeof(FacebookCustomAudienceTemplate); }
        }

        public override string Category
        {
            get { return Plugins.Globalization.Shared.DataOnboarding; }
        }

        /// <summary>
        /// Static copies of the display name and category, readable without creating a designer.
        /// </summary>
        public static string StaticDisplayName
        {
            get { return Plugins.Globalization.Shared.FacebookCustomAudience; }
        }

        public static string StaticCategory
        {
            get { return Plugins.Globalization.Shared.DataOnboarding; }
        }

        public static string StaticDeliveryMethod
        {
            get { return "Facebook Custom Audience"; }
        }

        /// <summary>
        /// The channel collection is read from the session before reselection so that the saved
        /// channel ID can be matched against current channels.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                // react to the template changing because this happens after InitializeComponent (which the base 
                // constructor of this type already took care of doing)

                var template = OfferTemplate as FacebookCustomAudienceTemplate;
                if (template != null)
                {
                    this._template = template;

                    var x = this._template.UseExisting;
                }
                Mouse.OverrideCursor = Cursors.Wait;

                var channels =
                        (PelneRex.Resonance.Process.Interactions.Channels.Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels), false);

                FacebookChannels = channels.GetChannels<ChannelFacebookCustomAudience>(false);
                // The saved ID is searched for twice: once in FacebookChannels for the bound
                // property, and once in the combo box items to set SelectedIndex. If nothing
                // matches, both keep their previous values.
                if (_template.SelectedChannelId != Guid.Empty)
                {
                    foreach (var channel in FacebookChannels)
                    {
                        if (channel.ID == _template.SelectedChannelId)
                        {
                            FacebookChannel = channel;                            
                            break;
                        }
                    }

                    // The index counts combo items in order, so a match on the third item sets
                    // SelectedIndex to 2.
                    var index = 0;
                    foreach (ChannelFacebookCustomAudience item in ChannelsComboBox.Items)
                    {
                        if (item.ID == _template.SelectedChannelId)
                        {
                            ChannelsComboBox.SelectedIndex = index;
                            break;
                        }

                        index++;
                    }
                }

                // Reselecting a channel can count as an edit, so the offer is reset to Unchanged
                // and the status propagated, leaving a freshly opened template without pending
                // changes.
                _template.AssociatedOffer.PersistanceState = Shared.Serialization.ePersistanceState.Unchanged; //mark as nosave
                _template.AssociatedOffer.PropogateSaveStatus();
            }
            catch (Exception exception)
            {
                // Errors are reported to the user and swallowed; the finally block restores the
                // cursor either way.
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                // we're done
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Runs the base first, then subscribes AudienceDataOnEdit to every CustomerData row's
        /// OnEdit, so later field edits mark the template as edited.
        /// </summary>
        public override void OnAssociatedOfferSaved()
        {
            try
            {
                base.OnAssociatedOfferSaved();

                var template = OfferTemplate as FacebookCustomAudienceTemplate;
                if (template == null)
                {
                    return;
                }

                foreach (var value in template.CustomerData)
                {
                    value.OnEdit += AudienceDataOnEdit;
                }

            }
            catch (Exception ex)
            {
                // Unlike the UI handlers in this class, this logs the error and rethrows it to the
                // caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            _template = (FacebookCustomAudienceTemplate)OfferTemplate;

            // Defaults are added only when the template has no row list at all; an existing list,
            // even an empty one, is kept.
            if (_template.CustomerData == null)
            {
                _template.CustomerData = PopulateCustomerData();
            }

            var channels =
                    (PelneRex.Resonance.Process.Interactions.Channels.Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels), false);
            FacebookChannels = channels.GetChannels<ChannelFacebookCustomAudience>(false);

            // A null list leaves the bound CustomAudiences as it was.
            if (_template.CustomAudiences != null)
            {
                CustomAudiences = _template.CustomAudiences;
            }

            IsButtonBusy = true;
        }
        /// <summary>
        /// Builds a fixed set of 15 rows, each pairing a localized field name with a header code;
        /// the APPUID and PAGEUID rows are the ones the attribute handler checks.
        /// </summary>
        private ObservableCollection<CustomAudienceData> PopulateCustomerData()
        {
            var list = new ObservableCollection<CustomAudienceData>
                {
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.EmailAddress, FieldHeader = "EMAIL"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.PhoneNumber, FieldHeader = "PHONE"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.MobileAdvertiserID, FieldHeader = "MADID"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.FirstName, FieldHeader = "FN"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.Surname, FieldHeader = "LN"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.ZIPPostcode, FieldHeader = "ZIP"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.City, FieldHeader = "CT"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.CountyRegion, FieldHeader = "ST"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.Country, FieldHeader = "COUNTRY"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.Birthday, FieldHeader = "DOBD"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.BirthMonth, FieldHeader = "DOBM"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.YearOfBirth, FieldHeader = "DOBY"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.Gender, FieldHeader = "GEN"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.FacebookAPPUserID, FieldHeader = "APPUID"},
                    new CustomAudienceData {FieldName = Plugins.Globalization.Shared.FacebookPageUserID, FieldHeader = "PAGEUID"},
                };
            return list;
        }

        /// <summary>
        /// An edit to any customer data row propagates up as an edit of the whole template.
        /// </summary>
        private void AudienceDataOnEdit(object sender, EventArgs e)
        {
            var template = OfferTemplate as FacebookCustomAudienceTemplate;
            if (template == null)
            {
                return;
            }

            template.PropogateEditStatus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // These three steps run before the busy check, so a click during a running fetch
                // still empties the template's list and sets the overlay text; the running fetch's
                // result then replaces that list.
                _template.CustomAudiences = new List<CustomAudience>();
                IsBusy = true;
                this.CampaignWaitOverlay.Text = Plugins.Globalization.Shared.RetrievingCustomAudiences;
                // RunWorkerAsync throws InvalidOperationException on a busy BackgroundWorker, so a
                // second click returns here instead of starting another run.
                if (this._facebookBackgroundWorker.IsBusy)
                {
                    return;
                }
                this._facebookBackgroundWorker.RunWorkerAsync(_template);
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }


        #region Visuals
        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // OriginalSource is the element that actually received focus, such as a control
                // inside a row, which SelectListRow uses to find that row.
                var control = e.OriginalSource as FrameworkElement;
                if (control != null)
                {
                    UIHelper.SelectListRow(control);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        private void AttributeChooser_OnChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<IAttribute> e)
        {
            try
            {
                var template = OfferTemplate as FacebookCustomAudienceTemplate;

                if (template == null)
                {
                    return;
                }

                // For example, choosing an attribute for the PAGEUID row sets IsPageIdRequired to
                // true, and clearing it sets it back to false; header matching ignores case.
                foreach (var audienceData in template.CustomerData)
                {
                    if (String.Equals(audienceData.FieldHeader, "APPUID",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        template.IsAppIdRequired = audienceData.FieldAttribute != null;
                    }

                    if (String.Equals(audienceData.FieldHeader, "PAGEUID",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        template.IsPageIdRequired = audienceData.FieldAttribute != null;
                    }
                }

                //to force validation check again. it will check template.IsAppIdRequired and template.IsPageIdRequired
                template.ValidationStateChanged();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        #endregion

        #region Background Worker
        /// <summary>
        /// Runs on the worker thread; the result is either the audience list or the caught
        /// exception, and the completion handler tells them apart by type.
        /// </summary>
        private void _facebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                IsBusy = true;
                // The fetch uses FacebookChannel rather than the template argument; if the
                // argument is not a template, Result stays null and the completion handler changes
                // nothing.
                if (e.Argument is FacebookCustomAudienceTemplate template)
                {
                    e.Result = FacebookChannel.GetCustomAudiences();
                }
            }
            catch (Exception exception)
            {
                // Stored as the result instead of rethrown, so e.Error stays null and the
                // completion handler reads the failure from e.Result.
                e.Result = exception;
            }
        }

        private void _facebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null result means nothing was fetched, so the existing lists are left
                // untouched.
                if (e.Result != null)
                {
                    var fcat = _template;
                    if (fcat != null)
                    {
                        // Both lists are emptied before the wrapped exception is thrown, so no
                        // stale audiences stay visible; the catch below reports it to the user.
                        if (e.Result is Exception ex)
                        {
                            fcat.CustomAudiences = new List<CustomAudience>();
                            CustomAudiences = new List<CustomAudience>();
                            throw FacebookPelneRexException.FailedToGetListOfCustomAudience(ex);
                        }
                        else if (e.Result is List<CustomAudience> result)
                        {
                            // The template and the bound property share this one list instance.
                            fcat.CustomAudiences = result;
                            CustomAudiences = result;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                // Runs on every outcome, including failure, so the wait overlay never stays up
                // after a run finishes.
                IsBusy = false;
                this.CampaignWaitOverlay.Text = string.Empty;
            }
        }
        #endregion
    }
}

/*
 * Edits a Facebook post template in a WPF designer, as either a standard post or an
 * offer-for-business post. When a template is assigned or the control loads, it moves channel and
 * page selections from the nested offer object up to the template, shows or hides the discount,
 * coupon and barcode fields, loads the Facebook channels from the current client session, and
 * marks the associated offer unchanged. A button starts a background worker that fetches the
 * selected channel's admin pages off the UI thread; when it completes, the page whose name matches
 * the channel's page name is selected. The handlers share the worker, the cached template and the
 * busy flags, so the template must be set by OnOfferTemplateChanged or Loaded before the button
 * and selection handlers can do useful work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    [ResonancePlugin(
        "b2215680-32e6-4bf2-9ab3-442dd5d2596c",
        XAMLFileName = "/PelneRex.Client;component/FacebookOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookPostTemplate, PelneRex.Resonance.Facebook",
        Type = "",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookOfferDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsAdministrationRequired = false,
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookOfferDesigner
    {
        /// <summary>
        /// Single worker that fetches admin pages. CreateNewObjectInstance replaces it when it is
        /// still running, so other code must not keep a reference to it.
        /// </summary>
        private BackgroundWorker _facebookBackgroundWorker;
        /// <summary>
        /// Cached template, reassigned by OnOfferTemplateChanged, Loaded and both radio handlers.
        /// It stays null until one of them runs, and the FacebookChannel setter dereferences it
        /// without a check.
        /// </summary>
        private FacebookPostTemplate _template;
        /// <summary>
        /// Backs IsBusy. The button click, DoWork and the completion handler all write it.
        /// </summary>
        private bool _isBusy;
        private bool _isButtonBusy;

        /// <summary>
        /// Pairs each picture source with its localized label. Together with the three maps below,
        /// it gives display text for the enum-valued options of the offer.
        /// </summary>
        public static readonly Dictionary<PictureSource, string> PictureModes =
            new Dictionary<PictureSource, string>
            {
                {PictureSource.NoPicture, Shared.DonotDisplayAPicture},
                {PictureSource.URL, Shared.DisplayPictureFromURL},
                {PictureSource.ImageContentFile, Shared.DisplayPictureUsingAnImageAsset},
            };

        public static readonly Dictionary<OfferOption.CouponType, string> CouponTypes =
            new Dictionary<OfferOption.CouponType, string>
            {
                {OfferOption.CouponType.InStoreOnly, Shared.InStoreOnly},
                {OfferOption.CouponType.OnlineOnly, Shared.OnlineOnly},
            };

        public static readonly Dictionary<OfferOption.DiscountType, string> DiscountTypes =
            new Dictionary<OfferOption.DiscountType, string>
            {
                {OfferOption.DiscountType.percentage_off, Shared.PercentOff},
                {OfferOption.DiscountType.cash_discount, Shared.AmountOff},
                {OfferOption.DiscountType.bogo, Shared.BuyOneGetOne},
                {OfferOption.DiscountType.free_stuff, Shared.FreeStuff},
            };

        /// <summary>
        /// Barcode labels are fixed strings, not localized ones. Of these values, only NoCode hides
        /// the in-store promo value fields elsewhere in this class.
        /// </summary>
        public static readonly Dictionary<OfferOption.BarcodeType, string> BarCodeTypes =
            new Dictionary<OfferOption.BarcodeType, string>
            {
                {OfferOption.BarcodeType.NoCode, "No Code"},
                {OfferOption.BarcodeType.Code128, "CODE128"},
                {OfferOption.BarcodeType.Code128B, "CODE128B"},
                {OfferOption.BarcodeType.Ean, "EAN"},
                {OfferOption.BarcodeType.Pdf417, "PDF417"},
                {OfferOption.BarcodeType.Qr, "QR"},
                {OfferOption.BarcodeType.UpcA, "UPC_A"},
                {OfferOption.BarcodeType.UpcE, "UPC_E"},
                {OfferOption.BarcodeType.Datamatrix, "DATAMATRIX"},
                {OfferOption.BarcodeType.Code93, "CODE93"},
            };

        /// <summary>
        /// Builds the control and wires the worker's handlers. CreateNewObjectInstance repeats the
        /// same wiring when it swaps workers, so a change to the handlers has to be made in both
        /// places.
        /// </summary>
        public FacebookOfferDesigner()
        {
            this.InitializeComponent();
            MainGrid.Background = null;

            _facebookBackgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };
            _facebookBackgroundWorker.DoWork += _facebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += _facebookBackgroundWorker_RunWorkerCompleted;
        }
        /// <summary>
        /// Raised for any property change on OfferForBusiness, once Loaded has subscribed. It
        /// re-runs validation and flags the offer as edited under the name "OfferForBusiness". Both
        /// casts throw InvalidCastException if OfferTemplate does not implement the interface.
        /// </summary>
        void template_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            ((ISerializor)this.OfferTemplate).ValidationStateChanged();
            ((IPersistanceObject)this.OfferTemplate).PropogateEditStatus("OfferForBusiness");
        }
        /// <summary>
        /// Unlike the other properties here, it raises a change notice on every set, even when the
        /// value is unchanged. DoWork sets it from the worker thread, so that notice is raised on
        /// the worker thread.
        /// </summary>
        public bool IsBusy
        {
            get => this._isBusy;
            set
            {
                this._isBusy = value;
                this.RaisePropertyChanged("IsBusy");
            }
        }
        /// <summary>
        /// Set to true at the end of Loaded. No code in this class sets it back to false.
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
                this.RaisePropertyChanged("IsButtonBusy");
            }
        }
        private List<ChannelFacebook>? _facebookChannels;
        /// <summary>
        /// The equality test compares the list reference, so assigning the new list returned by
        /// GetChannels always raises a notice.
        /// </summary>
        public List<ChannelFacebook>? FacebookChannels
        {
            get => this._facebookChannels;
            set
            {
                if (this._facebookChannels == value)
                {
                    return;
                }
                this._facebookChannels = value;
                this.RaisePropertyChanged("FacebookChannels");
            }
        }
        private ChannelFacebook? _facebookChannel;
        /// <summary>
        /// Writes the new channel through to the template as well, so _template must already be
        /// set, or the assignment throws NullReferenceException.
        /// </summary>
        public ChannelFacebook? FacebookChannel
        {
            get => this._facebookChannel;
            set
            {
                if (this._facebookChannel == value)
                {
                    return;
                }
                this._facebookChannel = value;
                this._template.FacebookChannel = value;
                this.RaisePropertyChanged("FacebookChannel");
            }
        }
        /// <summary>
        /// DisplayName, Category and their static counterparts return the same localized strings,
        /// so the instance and static forms give the same text.
        /// </summary>
        public override string DisplayName => Shared.Facebook;
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
        public override string TemplateName
        {
            get => "Facebook Template";
        }
        public override ISerializor CreateNewObjectInstance()
        {
            // A busy worker cannot be reused for the new object. It is replaced with a fresh one
            // wired to the same handlers. The old run's completion handler is detached, so its
            // result is ignored when it finishes.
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
            // Clears the wait overlay of the template being replaced, whether or not a fetch was
            // still running.
            this.IsBusy = false;
            // The new template has only a name. Its OfferForBusiness stays null until Loaded
            // creates one.
            return new FacebookPostTemplate {Name = Shared.NewFacebookTemplate,};
        }
        public override System.Type ObjectType => typeof (FacebookPostTemplate);
        public static string StaticDisplayName
        {
            get => Shared.Facebook;
        }
        public override string Category
        {
            get => Shared.Social;
        }
        public static string StaticCategory
        {
            get => Shared.Social;
        }
        public static string StaticDeliveryMethod
        {
            get => "Facebook";
        }
        /// <summary>
        /// Runs when the designer receives a template. It migrates legacy selections, sets field
        /// visibility, restores the chosen channel, and then marks the offer saved and unchanged.
        /// Any exception is logged and rethrown, and the finally block always restores the cursor.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                // When the new value is not a FacebookPostTemplate, this block is skipped, and the
                // rest of the method works with whatever _template already holds.
                if (this.OfferTemplate is FacebookPostTemplate template)
                {
                    this._template = template;
                    //set all channels
                    if (this._template.OfferForBusiness != null)
                    {
                        // Each value is moved from OfferForBusiness to the template and then
                        // cleared at the source, so running this again cannot overwrite template
                        // values with older ones. A null list makes the Count test false, so
                        // nothing moves.
                        if (this._template.OfferForBusiness.FacebookChannels?.Count > 0)
                        {
                            this._template.FacebookChannels = this._template.OfferForBusiness.FacebookChannels;
                            this._template.OfferForBusiness.FacebookChannels = new List<ChannelFacebook>();
                        }
                        if (this._template.OfferForBusiness.FacebookPages?.Count > 0)
                        {
                            this._template.FacebookPages = this._template.OfferForBusiness.FacebookPages;
                            this._template.OfferForBusiness.FacebookPages = new List<FacebookPage>();
                        }
                        if (this._template.OfferForBusiness.FacebookChannel != null)
                        {
                            this._template.FacebookChannel = this._template.OfferForBusiness.FacebookChannel;
                            this._template.OfferForBusiness.FacebookChannel = null;
                        }
                        if (this._template.OfferForBusiness.FacebookPage != null)
                        {
                            this._template.FacebookPage = this._template.OfferForBusiness.FacebookPage;
                            this._template.OfferForBusiness.FacebookPage = null;
                        }
                        //InStorePromoValueTextBlock
                        if (this._template.OfferForBusiness.BarcodeType == OfferOption.BarcodeType.NoCode) // if NoCode.
                        {
                            // Only NoCode hides the in-store promo value. Every other barcode type
                            // shows it.
                            this.InStorePromoValueTextBlock.Visibility = System.Windows.Visibility.Collapsed;
                            this.InStorePromoValueTextBox.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else
                        {
                            this.InStorePromoValueTextBlock.Visibility = System.Windows.Visibility.Visible;
                            this.InStorePromoValueTextBox.Visibility = System.Windows.Visibility.Visible;
                        }
                        //PercentOffGrid
                        if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.free_stuff) // if FreeStuff.
                        {
                            // free_stuff hides all three discount grids. A DiscountType outside
                            // the four listed leaves the grids as they were.
                            this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.percentage_off)
                        {
                            this.PercentOffGrid.Visibility = System.Windows.Visibility.Visible;
                            this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.cash_discount)
                        {
                            this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.AmountOffGrid.Visibility = System.Windows.Visibility.Visible;
                            this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.bogo)
                        {
                            this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.BogoGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        //OnlinePromoCodeGrid
                        if (this._template.OfferForBusiness.CouponType == OfferOption.CouponType.OnlineOnly) // OnlineOnly
                        {
                            // Exactly one promo code grid is shown for a known coupon type. Any
                            // other value leaves both grids unchanged.
                            this.OnlinePromoCodeGrid.Visibility = System.Windows.Visibility.Visible;
                            this.InstorePromoCodeGrid.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else if (this._template.OfferForBusiness.CouponType == OfferOption.CouponType.InStoreOnly) // InStorOnly
                        {
                            this.OnlinePromoCodeGrid.Visibility = System.Windows.Visibility.Collapsed;
                            this.InstorePromoCodeGrid.Visibility = System.Windows.Visibility.Visible;
                        }

                        // Marks the offer unchanged so the migration above is not reported as a
                        // user edit. The null-forgiving operator only silences the compiler; a
                        // null offer throws here and is logged and rethrown below.
                        this._template.AssociatedOffer!.PersistanceState = ePersistanceState.Unchanged;
                        this._template.AssociatedOffer.PropogateSaveStatus();
                    }
                }
                // The wait cursor covers only the session lookup and channel restore. The finally
                // block clears it even when an exception escapes.
                Mouse.OverrideCursor = Cursors.Wait;

                //Channels.Channels
                var channels =
                    (Process.Interactions.Channels.Channels)
                        ClientSessionHelper.CurrentSession.GetObjectCollection(typeof (Process.Interactions.Channels.Channels), false);
                // Channels are reloaded from the session each time a template is assigned. The
                // cast throws if the session returns another collection type.
                this.FacebookChannels = channels.GetChannels<ChannelFacebook>(false);
                if (this._template.FacebookChannel != null)
                {
                    // Matches by ID so the selected object is the instance held in the freshly
                    // loaded list. Assigning it also writes it back to the template. If no ID
                    // matches, the selection stays as it was.
                    foreach (var result in this.FacebookChannels)
                    {
                        if (result.ID == this._template.FacebookChannel.ID)
                        {
                            this.FacebookChannel = result;
                            break;
                        }
                    }
                    // The combo index is found separately, by Name and not by ID. For items named
                    // A, B and C with a template channel named B, the index becomes 1. Each item
                    // is cast to ChannelFacebook, so any other item type throws.
                    var i = 0;
                    foreach (ChannelFacebook item in this.ChannelsComboBox.Items)
                    {
                        if (item.Name == this._template.FacebookChannel.Name)
                        {
                            this.ChannelsComboBox.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
                // The offer is marked unchanged again after the save callback, because restoring
                // the channel above wrote to the template.
                this.OnAssociatedOfferSaved();
                this._template.AssociatedOffer!.PersistanceState = ePersistanceState.Unchanged;
                this._template.AssociatedOffer.PropogateSaveStatus();
            }
            catch (System.Exception ex)
            {
                // Template-load failures are logged and rethrown. The UI event handlers below
                // instead pass errors to the UI handler and carry on.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        /// <summary>
        /// Casts OfferTemplate directly, so a template of another type throws here. It ensures
        /// OfferForBusiness exists, subscribes to its changes, syncs the post-type radio buttons
        /// and loads the channel list.
        /// </summary>
        private void OfferDesignerBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this._template = (FacebookPostTemplate)this.OfferTemplate;
            // A missing OfferForBusiness is created on first load and the offer is marked
            // unchanged, so this default does not show as a pending edit.
            if (this._template.OfferForBusiness == null)
            {
                this._template.OfferForBusiness = new FacebookOfferForBusiness();
                this._template.AssociatedOffer!.PersistanceState = ePersistanceState.Unchanged;
                this._template.AssociatedOffer.PropogateSaveStatus();
            }
            // This subscription is what triggers revalidation and edit propagation whenever any
            // offer field changes.
            this._template.OfferForBusiness.PropertyChanged += template_PropertyChanged;

            if (this._template != null)
            {
                // Setting IsChecked to true raises the matching Checked handler, which sets the
                // message length limit. For an offer-for-business post, that handler also cuts the
                // message to 90 characters.
                if (this._template.Type == PostType.StandardPost)
                {
                    this.RbStandardPost.IsChecked = true;
                    this.ContentLabel.Content = Shared.StandardPostDetails;
                }
                else if (this._template.Type == PostType.OfferForBusiness)
                {
                    this.RbOfferForBusiness.IsChecked = true;
                    this.ContentLabel.Content = Shared.OfferForBusinessDetails;
                }
                else
                {
                    //by default let's make sure it's standard post
                    this._template.Type = PostType.StandardPost;
                    // Any unknown post type is reset to StandardPost, and the offer is marked
                    // unchanged so the reset is not counted as an edit.
                    this.RbStandardPost.IsChecked = true;
                    this._template.AssociatedOffer!.PersistanceState = ePersistanceState.Unchanged;
                    this._template.AssociatedOffer.PropogateSaveStatus();
                }
            }

            //Channels.Channels
            var channels =
                            (Process.Interactions.Channels.Channels)
                            ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Process.Interactions.Channels.Channels), false);
            // The channel list is loaded again here, separately from OnOfferTemplateChanged, so it
            // is filled even if that method did not reach this point.
            this.FacebookChannels = channels.GetChannels<ChannelFacebook>(false);
            this.IsButtonBusy = true;
        }
        /// <summary>
        /// Switches the template to a standard post and allows up to 2000 characters. Existing text
        /// is left as it is, because any earlier limit was lower.
        /// </summary>
        private void rbStandardPost_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this._template = (FacebookPostTemplate)this.OfferTemplate;

                if (this._template != null)
                {
                    // ValidationStateChanged after the type change lets validation apply the rules
                    // for the new post type.
                    this._template.Type = PostType.StandardPost;
                    this._template.ValidationStateChanged();
                    this.ContentLabel.Content = Shared.StandardPostDetails;
                }

                if (this.MessageTextBox != null)
                {
                    const int maxPostSize = 2000;
                    this.MessageTextBox.MaxLength = maxPostSize;
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Switches the template to an offer-for-business post, which allows only 90 characters.
        /// </summary>
        private void rbOfferForBusiness_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this._template = (FacebookPostTemplate)this.OfferTemplate;

                if (this._template != null)
                {
                    this._template.Type = PostType.OfferForBusiness;
                    this._template.ValidationStateChanged();
                    this.ContentLabel.Content = Shared.OfferForBusinessDetails;
                }
                
                if (this.MessageTextBox != null)
                {
                    // MaxLength limits only typed input, so existing text is cut as well. A
                    // 120-character message keeps its first 90 characters, and switching back to a
                    // standard post does not restore the rest.
                    const int maxPostSize = 90;
                    this.MessageTextBox.MaxLength = maxPostSize;
                    var text = this.MessageTextBox.Text;
                    this.MessageTextBox.Text = text.Length > 90 ? text.Substring(0, maxPostSize) : text;
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Starts fetching the admin pages for the template's channel. The page list is cleared and
        /// the overlay shown before the busy check, so a click during a running fetch still clears
        /// the list and leaves the overlay up until that fetch completes.
        /// </summary>
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this._template.FacebookPages = new List<FacebookPage>();
                this.IsBusy = true;
                this.CampaignWaitOverlay.Text = Shared.RetrievingPages;
                if (this._facebookBackgroundWorker.IsBusy)
                {
                    return; // Still running
                }
                // The template is passed as the worker argument, so DoWork fills in pages on this
                // same object.
                this._facebookBackgroundWorker.RunWorkerAsync(this._template);
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(
                    ex,
                    "UI Policy");
            }
        }
        /// <summary>
        /// Reads the discount type from the template, not from the event arguments, and shows only
        /// the matching grid. A null OfferForBusiness throws, and the error goes to the UI
        /// exception handler.
        /// </summary>
        private void offerTypeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (this._template != null)
                {
                    //PercentOffGrid
                    if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.percentage_off)
                    {
                        this.PercentOffGrid.Visibility = System.Windows.Visibility.Visible;
                        this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.cash_discount)
                    {
                        this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.AmountOffGrid.Visibility = System.Windows.Visibility.Visible;
                        this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.bogo)
                    {
                        this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.BogoGrid.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (this._template.OfferForBusiness.DiscountType == OfferOption.DiscountType.free_stuff)
                    {
                        this.PercentOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.AmountOffGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.BogoGrid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(
                    ex,
                    "UI Policy");
            }
        }

        /// <summary>
        /// Shows the promo code grid for the coupon type stored on the template. Unknown types
        /// leave both grids unchanged.
        /// </summary>
        private void couponTypeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (this._template != null)
                {
                    //OnlinePromoCodeGrid
                    if (this._template.OfferForBusiness.CouponType == OfferOption.CouponType.OnlineOnly)
                    {
                        this.OnlinePromoCodeGrid.Visibility = System.Windows.Visibility.Visible;
                        this.InstorePromoCodeGrid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else if (this._template.OfferForBusiness.CouponType == OfferOption.CouponType.InStoreOnly)
                    {
                        this.OnlinePromoCodeGrid.Visibility = System.Windows.Visibility.Collapsed;
                        this.InstorePromoCodeGrid.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(
                    ex,
                    "UI Policy");
            }
        }

        /// <summary>
        /// Shows the in-store promo value fields for every barcode type except NoCode, reading the
        /// type from the template.
        /// </summary>
        private void InStorePromoCode_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (this._template != null)
                {
                    //InStorePromoValueTextBlock
                    if (this._template.OfferForBusiness.BarcodeType == OfferOption.BarcodeType.NoCode) // if NoCode.
                    {
                        this.InStorePromoValueTextBlock.Visibility = System.Windows.Visibility.Collapsed;
                        this.InStorePromoValueTextBox.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.InStorePromoValueTextBlock.Visibility = System.Windows.Visibility.Visible;
                        this.InStorePromoValueTextBox.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(
                    ex,
                    "UI Policy");
            }
        }
        #region Background worker

        /// <summary>
        /// Runs on a worker thread and stores the channel's admin pages directly on the template
        /// argument.
        /// </summary>
        void _facebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.IsBusy = true;
                if (e.Argument is FacebookPostTemplate template) // Channel
                {
                    template.FacebookPages = template.FacebookChannel.GetAdminPages();
                }
                // The marker string tells the completion handler that the page fetch succeeded. On
                // failure, the exception is stored as the result instead of thrown, so e.Error
                // stays null and the completion handler finds no marker and skips page matching. A
                // null FacebookChannel ends up here the same way.
                e.Result = "Channel";
            }
            catch (System.Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Picks the page whose name matches the channel's page name, ignoring case with invariant
        /// culture. The first match wins: with the page name "Store" and pages "Store news" and
        /// "STORE", it picks "STORE". With no match, the current page is kept.
        /// </summary>
        void _facebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    if (string.Equals(e.Result.ToString(), "Channel", System.StringComparison.InvariantCultureIgnoreCase)) // Channel.
                    {
                        // A null channel throws here. The error is passed to the UI exception
                        // handler, and the finally block still clears the busy state.
                        var pageName = this._template.FacebookChannel.PageName;
                        if (!string.IsNullOrWhiteSpace(pageName))
                        {
                            foreach (var tem2 in this._template.FacebookPages)
                            {
                                if (
                                    string.Equals(tem2.PageName, pageName,
                                        System.StringComparison.InvariantCultureIgnoreCase))
                                {
                                    this._template.FacebookPage = tem2;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(
                        ex,
                        "UI Policy");
            }
            finally
            {
                // Busy state and overlay text are reset on every completion, whether the fetch
                // succeeded or failed.
                this.IsBusy = false;
                this.CampaignWaitOverlay.Text = String.Empty;
            }
        }

        #endregion
    }

}

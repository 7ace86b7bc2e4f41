/*
 * Hosts a WPF designer for Facebook broadcast offers whose DataContext is a
 * FacebookBroadcastOfferModel, and the offer framework reads and writes that model through
 * GetExecutionObject and InitializeWithExecutionObject. On restore, the designer rebuilds the
 * model from a ChannelBroadcastOfferExecutionObject, binds the page combo boxes and copies offer
 * and coupon fields from any bootstrap model in the parameters. The offer, coupon and promo
 * selection handlers only switch the visibility of promo controls. The end-date handler and the
 * channel settings window both work on the same model. Simple campaign, ad set and custom audience
 * value types, a date validation rule and a small properties class sit alongside it.
 */
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookBroadcastOfferDesigner.xaml
    /// </summary>
    public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
    {
        public FacebookBroadcastOfferDesigner()
        {
            FacebookBroadcastOfferModel m = new FacebookBroadcastOfferModel();
            // The model is passed by ref to the persistence setup before the XAML is built, so
            // DataContext receives whatever instance m holds after that call.
            this.InitializePersistence(ref m);
            this.InitializeComponent();
            this.DataContext = m;
        }

        public override object GetExecutionObject()
        {
            // Assumes DataContext is still a FacebookBroadcastOfferModel; the conversion into the
            // execution object is left to the model.
            return (this.DataContext as FacebookBroadcastOfferModel).ToChannelBroadcastOfferExecutionObject();
        }

        public override void InitializeWithExecutionObject(object @object, IDictionary<Type, object> parameters)
        {
            var model = this.DataContext as FacebookBroadcastOfferModel;
            // The direct cast throws InvalidCastException if the framework passes any other
            // execution object type.
            var executionObject = model.FromChannelBroadcastOfferExecutionObject((ChannelBroadcastOfferExecutionObject)@object);
            if (executionObject != null)
            {
                model.ActionType = FacebookExecutionObjectActionType.PostMessages;
                this.DataContext = executionObject;
            }
            else
            {
                this.DataContext = model;
            }
            this.DataContext = model;
            // The page channel and page combo boxes are bound to lists held by the model rather
            // than through XAML bindings.
            this.PostChannelsComboBox.ItemsSource = model.BusinessPageChannels;
            this.PostPagesComboBox.ItemsSource = model.BusinessPages;
            // Bootstrap values are applied only when the framework supplies an
            // OfferBootstrapParameters entry. Offer type, redemption code and claim limit are
            // always copied from it, while coupon fields are copied only when the offer type is
            // Coupon.
            if (parameters.ContainsKey(typeof(OfferBootstrapParameters)))
            {
                var originalDataContext = parameters[typeof(OfferBootstrapParameters)] as FacebookBroadcastOfferModel;
                model.OfferType = originalDataContext.OfferType;
                if (model.OfferType == FacebookOfferType.Coupon)
                {
                    model.CouponType = originalDataContext.CouponType;
                    // An online promo takes only the store URL. Every other coupon type takes the
                    // in-store code and value instead.
                    if (model.CouponType == FacebookCouponType.OnlinePromo)
                    {
                        model.StoreUrl = originalDataContext.StoreUrl;
                    }
                    else
                    {
                        model.InstorePromoCode = originalDataContext.InstorePromoCode;
                        model.InstorePromoValue = originalDataContext.InstorePromoValue;
                    }
                }
                else
                {
                    model.OfferType = originalDataContext.OfferType;
                }
                model.RedemptionCode = originalDataContext.RedemptionCode;
                model.ClaimLimit = originalDataContext.ClaimLimit;
            }
        }

        public void TestDataMode()
        {
            // Replaces the live model with demo data; GetExecutionObject then works only if the
            // demo type is a FacebookBroadcastOfferModel.
            this.DataContext = new FacebookBroadcastOfferModelDemo();
        }

        private void FacebookOfferDesignerBase_Loaded_TestMode(object sender, RoutedEventArgs e)
        {
            var model = this.DataContext as FacebookBroadcastOfferModel;
            // Binds both pickers, preselects their first entries and collapses the ad set grid on
            // load.
            this.ExistingCampaignsComboBox.ItemsSource = model.ExistingCampaigns;
            this.ExistingAdSetsComboBox.ItemsSource = model.ExistingAdSets;
            this.ExistingAdSetsComboBox.SelectedIndex = 0;
            this.ExistingCampaignsComboBox.SelectedIndex = 0;
            this.ExistingAdSetGrid.Visibility = Visibility.Collapsed;
        }

        #region Offer
        private void OfferTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Uses the coupon type selection, the same rule as the coupon handler, so changing the
            // offer type re-applies it. A null or non-string value matches neither constant and
            // collapses both grids.
            this.OnlinePromoCodeGrid.Visibility = (this.CouponTypeComboBox.SelectedValue as string == CouponTypeList.CouponTypeOfferOnlineString) ? Visibility.Visible : Visibility.Collapsed;
            this.InstorePromoCodeGrid.Visibility = (this.CouponTypeComboBox.SelectedValue as string == CouponTypeList.CouponTypeOfferInstoreString) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void CouponTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // At most one grid is visible: the online grid for the online string, the in-store
            // grid for the in-store string, and neither for anything else.
            this.OnlinePromoCodeGrid.Visibility = (this.CouponTypeComboBox.SelectedValue as string == CouponTypeList.CouponTypeOfferOnlineString) ? Visibility.Visible : Visibility.Collapsed;
            this.InstorePromoCodeGrid.Visibility = (this.CouponTypeComboBox.SelectedValue as string == CouponTypeList.CouponTypeOfferInstoreString) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void InStorePromoCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.InStorePromoCodeComboBox.SelectedItem != null)
            {
                // The nullable cast yields no value when the selected item is not a
                // KeyValuePair<string, string>, and in that case the visibility is left unchanged.
                var result = this.InStorePromoCodeComboBox.SelectedItem as KeyValuePair<string, string>?;
                if (result.HasValue)
                {
                    var value = result.Value.Value;
                    // Only the entry whose value is exactly "Value" needs an amount. Hidden,
                    // unlike Collapsed, keeps the space the controls take in the layout.
                    if (value == "Value")
                    {
                        this.InStorePromoValueTextBlock.Visibility = Visibility.Visible;
                        this.InStorePromoValueTextBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.InStorePromoValueTextBlock.Visibility = Visibility.Hidden;
                        this.InStorePromoValueTextBox.Visibility = Visibility.Hidden;
                    }
                }
            }
            else
            {
                this.InStorePromoValueTextBlock.Visibility = Visibility.Hidden;
                this.InStorePromoValueTextBox.Visibility = Visibility.Hidden;
            }
        }
        #endregion Offer

        #region Marketing
        private void FacebookChannelButton_Click(object sender, RoutedEventArgs e)
        {
            var settings = new ChannelPropertiesSettings()
            {
                Title = StringTable.PostJobSettingsFbSettings,
                Icon = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/Resources/Settings_16x.png")),
                OfferWindowIcon = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/Resources/Settings_16x.png"))
            };

            // The settings window shares this designer's DataContext. The cast throws if Scheduler
            // is not a TypedInstructionScheduler.
            var rpSettingsWindow = new ChannelPropertiesWindow(this.DataContext, settings, (TypedInstructionScheduler)this.Scheduler)
            {
                Top = this.Top,
                Left = 0
            };

            rpSettingsWindow.Show();

            // ActualWidth is read after Show, once the window has a laid-out size. The window then
            // sits left of the designer with a 50-unit gap: for Left 800 and width 400 it lands at
            // 350.
            rpSettingsWindow.Left = this.Left - rpSettingsWindow.ActualWidth - 50;
        }

        private void EndDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives no value, and non-reach objectives are ignored.
            var endDate = this.EndDate.SelectedValue as DateTime?;
            if (endDate.HasValue)
            {
                var model = this.DataContext as FacebookBroadcastOfferModel;
                var reachModel = model.ObjectiveComboBoxOptionModel as FacebookReachObjectiveOptionModel;
                if (reachModel != null)
                {
                    // Only the date part is kept, so a selection at 14:30 becomes midnight of that
                    // day. The objective options are then regenerated so the model reflects the
                    // new end date.
                    reachModel.BlendedEndDate = endDate.Value.Date;
                    model.FacebookObjectiveOptions = reachModel.ToObjectiveOptionModelObject();
                }
            }
        }

        #endregion Marketing

    }

    public class ExistingCampaign
    {
        public const string _SelectCampaign = "Select Campaign";

        public readonly string CampaignName;
        public readonly string CampaignId;

        /// <summary>
        /// Returns a new placeholder on each get, with name and id both set to the prompt text. Two
        /// reads are therefore never the same reference.
        /// </summary>
        public static ExistingCampaign _SelectDefaultCampaign
        {
            get
            {
                return new ExistingCampaign(_SelectCampaign, _SelectCampaign);
            }
        }

        public ExistingCampaign(string CampaignName, string CampaignId)
        {
            this.CampaignName = CampaignName;
            this.CampaignId = CampaignId;
        }
    }

    public class ExistingAdSet
    {
        public const string _SelectAdSet = "Select AdSet";

        public readonly string AdSetName;
        public readonly string AdSetId;

        /// <summary>
        /// Like the campaign placeholder, each get builds a fresh instance whose name and id are
        /// both the prompt text.
        /// </summary>
        public static ExistingAdSet _SelectDefaultAdSet
        {
            get
            {
                return new ExistingAdSet(_SelectAdSet, _SelectAdSet);
            }
        }

        public ExistingAdSet(string AdSetName, string AdSetId)
        {
            this.AdSetName = AdSetName;
            this.AdSetId = AdSetId;

        }
    }

    public class ExistingCustomAudience
    {
        public const string _SelectCustomAudience = "Select CustomAudience";

        public readonly string CustomAudienceName;
        public readonly string CustomAudienceId;

        /// <summary>
        /// Each get builds a fresh placeholder with the prompt text as both name and id.
        /// </summary>
        public static ExistingCustomAudience _SelectDefaultCustomAudience
        {
            get
            {
                return new ExistingCustomAudience(_SelectCustomAudience, _SelectCustomAudience);
            }
        }

        public ExistingCustomAudience(string CustomAudienceName, string CustomAudienceId)
        {
            this.CustomAudienceName = CustomAudienceName;
            this.CustomAudienceId = CustomAudienceId;

        }
    }

    public class DateValidationRule : System.Windows.Controls.ValidationRule
    {
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // A non-string value becomes null and fails the parse, as does an empty string.
            // Parsing uses the current culture, not the cultureInfo argument.
            var valueString = value as string;
            DateTime date;
            if (!DateTime.TryParse(valueString, out date))
            {
                return new System.Windows.Controls.ValidationResult(false, "Please enter a valid date");
            }
            return System.Windows.Controls.ValidationResult.ValidResult;
        }
    }

    public class CreateActiveChannelProperties
    {
        public string ActionType { get; set; }
    }

}

/*
 * Builds a Facebook ad offer designer entirely in code rather than from markup: every control is a
 * field created with the instance, and InitializeComponent wires handlers, sets radio group names,
 * stacks the controls into nested auto-height grids and finally makes the outermost grid the
 * Content. The Save and Undo routed commands are bound to this control, so Save runs offer
 * validation before saving and Undo reloads the configured offer. Both commands are enabled only
 * while UserInterfaceValues.CanEdit is true. Loaded and Unloaded install and then remove the
 * designer as the window's default button handler.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Controls.Progress;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;

namespace PelneRex.Resonance.Interactions.Channels.Facebook;

using PelneRex.Resonance.ClientFramework.Security;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;

/// <summary>
/// Interaction logic for FacebookMarketingOfferDesigner.xaml
/// </summary>
[ResonancePlugin("815B5596-687B-45F4-802E-471B6FE3976D",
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
    /// Self-reference assigned to this at the start of InitializeComponent and used there to hook
    /// Loaded and Unloaded.
    /// </summary>
    internal FacebookMarketingOfferDesigner ThisOfferDesigner;

    /// <summary>
    /// Root of the layout tree; it is assigned to Content only after every nested grid has been
    /// filled. Field initializers run before the constructor body, so each control below already
    /// exists when InitializeComponent wires and places it.
    /// </summary>
    internal Grid MainGrid = new Grid();
    internal ComboBox ChannelsComboBox = new ComboBox();
    internal Button FacebookChannelButton = new Button();
    internal ComboBox PagesComboBox = new ComboBox();
    internal ComboBox ObjectiveComboBox = new ComboBox();
    internal ComboBox SpecialAdCategoryComboBox = new ComboBox();
    internal TextBlock StoreUrlTextBlock = new TextBlock();
    internal TextBox StoreUrlTextBox = new TextBox();
    internal TextBlock EventsTextBlock = new TextBlock();
    internal ComboBox EventComboBox = new ComboBox();
    internal TextBlock OffersTextBlock = new TextBlock();
    internal ComboBox OfferComboBox = new ComboBox();
    internal TextBlock PagePostsTextBlock = new TextBlock();
    internal ComboBox PagePostsComboBox = new ComboBox();
    internal TextBlock PixelIdTextBlock = new TextBlock();
    internal TextBox PixelIdTextBox = new TextBox();
    internal TextBlock CustomEventTypeTextBlock = new TextBlock();
    internal ComboBox CustomEventTypeComboBox = new ComboBox();
    internal RadioButton RbNewCampaign = new RadioButton();
    internal TextBlock TextBlockCampaign = new TextBlock();
    internal TextBox TextCampaignName = new TextBox();
    internal RadioButton RbExistingCampaign = new RadioButton();
    internal ComboBox ExistingCampaignsComboBox = new ComboBox();
    /// <summary>
    /// Placed as its own row in MainGrid between the campaign controls and AdSetGrid.
    /// </summary>
    internal WaitOverlay CampaignWaitOverlay = new WaitOverlay();

    /// <summary>
    /// Holds the new or existing ad set choice, and both CreateAdSetGrid and ExistingAdSetGrid as
    /// its last two rows.
    /// </summary>
    internal Grid AdSetGrid = new Grid();
    internal RadioButton RbNewAdSet = new RadioButton();
    internal TextBlock TextBlockAdSet = new TextBlock();
    internal TextBox TextAdSet = new TextBox();
    internal RadioButton RbExistingAdSet = new RadioButton();
    internal ComboBox ExistingAdSetsComboBox = new ComboBox();

    internal Grid CreateAdSetGrid = new Grid();
    internal CheckBox ChIsAdvertiserBasedInTheUs = new CheckBox();
    internal CheckBox ChIsAdTargetedToTheUs = new CheckBox();
    internal CheckBox ChiOs = new CheckBox();
    internal CheckBox ChAndroid = new CheckBox();
    internal TextBox MinAge = new TextBox();
    internal TextBox MaxAge = new TextBox();
    internal RadioButton RbGAll = new RadioButton();
    internal RadioButton RbGMen = new RadioButton();
    internal RadioButton RbGWomen = new RadioButton();
    internal InfoTextBox LocationInfoTextBox = new InfoTextBox();
    internal InfoTextBox InterestInfoTextBox = new InfoTextBox();
    internal RadioButton RbBudgetDaily = new RadioButton();
    internal RadioButton RbBudgetLifetime = new RadioButton();
    internal TextBlock OptimizationGoalTextBlock = new TextBlock();
    internal ComboBox OptimizationGoalComboBox = new ComboBox();
    internal TextBlock FrequencyCapTextBlock = new TextBlock();
    internal RadMaskedNumericInput FrequencyCapImpressionTextBox = new RadMaskedNumericInput();
    internal TextBlock FrequencyCapImpressionTextBlock = new TextBlock();
    internal RadMaskedNumericInput FrequencyCapDaysTextBox = new RadMaskedNumericInput();
    internal TextBlock FrequencyCapDaysTextBlock = new TextBlock();
    internal RadDateTimePicker EndDate = new RadDateTimePicker();
    internal TextBlock BillingEventTextBlock = new TextBlock();
    internal ComboBox BillingEventComboBox = new ComboBox();
    internal CheckBox ChIsAutoBid = new CheckBox();
    internal TextBlock BidStrategyTextBlock = new TextBlock();
    internal ComboBox BidStrategyComboBox = new ComboBox();
    internal RadMaskedNumericInput NumMaxBidValue = new RadMaskedNumericInput();

    /// <summary>
    /// Six TextBlocks, one per row in declaration order, used for display of an existing ad set.
    /// </summary>
    internal Grid ExistingAdSetGrid = new Grid();
    internal TextBlock TbEasAge = new TextBlock();
    internal TextBlock TbEasBudgetType = new TextBlock();
    internal TextBlock TbEasBudgetAmount = new TextBlock();
    internal TextBlock TbEasEndDate = new TextBlock();
    internal TextBlock TbEasBidType = new TextBlock();
    internal TextBlock TbEasMaxBidValue = new TextBlock();

    /// <summary>
    /// Holds the three format radio buttons in rows 0 to 2, then StandardAdGrid, CarouselAdGrid and
    /// SlideshowAdGrid in rows 3 to 5.
    /// </summary>
    internal Grid CreativeGrid = new Grid();
    internal RadioButton RbStandardAd = new RadioButton();
    internal RadioButton RbCarouselAd = new RadioButton();
    internal RadioButton RbSlideshowAd = new RadioButton();

    internal Grid StandardAdGrid = new Grid();
    internal Grid ADCreativeDetailsGrid = new Grid();
    internal TextBlock TextBlockDisplay = new TextBlock();
    internal SerializorChooser ImageChooserControl = new SerializorChooser();
    internal TextBlock TextBlockOr = new TextBlock();
    internal InfoTextBox VideoFileTextBox = new InfoTextBox();
    internal TextBlock TextBlockVideoName = new TextBlock();
    internal TextBox TextBoxVideoName = new TextBox();
    internal TextBlock TextBlockCta = new TextBlock();
    internal ComboBox CallToActionComboBox = new ComboBox();
    internal Grid ADTitleGrid = new Grid();
    internal Grid ADPlacementGrid = new Grid();
    internal TextBlock ADPlacementTextBlock = new TextBlock();
    internal CheckBox ADPlacementCheckBoxDesktopFeed = new CheckBox();
    internal CheckBox ADPlacementCheckBoxRightColumn = new CheckBox();
    internal TextBlock ADPlacementTextBlockMobile = new TextBlock();
    internal CheckBox ADPlacementCheckBoxMobileFeed = new CheckBox();
    internal CheckBox ADPlacementCheckBoxFacebookMessengerHome = new CheckBox();
    internal CheckBox ADPlacementCheckBoxFacebookMessengerSponsoredMessages = new CheckBox();
    internal CheckBox ADPlacementCheckBoxFacebookMessengerStories = new CheckBox();
    internal CheckBox ADPlacementCheckBoxInstagramStream = new CheckBox();
    internal CheckBox ADPlacementCheckBoxInstagramStories = new CheckBox();
    internal CheckBox ADPlacementCheckBoxInstagramExplore = new CheckBox();
    internal Grid GridInstagramUsername = new Grid();
    internal CheckBox ADPlacementCheckBoxMobileExternal = new CheckBox();
    internal CheckBox StandardPostOnWall = new CheckBox();

    /// <summary>
    /// The carousel and slideshow placement check boxes repeat the standard ones as separate
    /// instances, because a WPF element can have only one parent panel and cannot be shared between
    /// grids.
    /// </summary>
    internal Grid CarouselAdGrid = new Grid();
    internal TextBlock CarouselAdLinkTextBlock = new TextBlock();
    internal TextBox CarouselAdLinkTextBox = new TextBox();
    internal TextBlock TextBlockCarouselAdCta = new TextBlock();
    internal ComboBox CarouselAdCallToActionComboBox = new ComboBox();
    internal Grid CarouselAdPlacementGrid = new Grid();
    internal TextBlock CarouselAdPlacementTextBlock = new TextBlock();
    internal CheckBox CarouselAdPlacementCheckBoxDesktopFeed = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxRightColumn = new CheckBox();
    internal TextBlock CarouselAdPlacementTextBlockMobile = new TextBlock();
    internal CheckBox CarouselAdPlacementCheckBoxMobileFeed = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxFacebookMessengerHome = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxFacebookMessengerStories = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxInstagramStream = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxInstagramStories = new CheckBox();
    internal CheckBox CarouselAdPlacementCheckBoxInstagramExplore = new CheckBox();
    internal Grid CarouselAdGridInstagramUsername = new Grid();
    internal CheckBox CarouselAdPlacementCheckBoxMobileExternal = new CheckBox();
    internal CheckBox CarouselAdMultiShareOptimized = new CheckBox();
    internal CheckBox CarouselAdMultiShareEndCard = new CheckBox();
    internal CheckBox CarouselPostOnWall = new CheckBox();
    internal RadioButton RbImageCarousel = new RadioButton();
    internal RadioButton RbVideoCarousel = new RadioButton();
    internal Button AddButton = new Button();
    internal Button RemoveButton = new Button();
    /// <summary>
    /// Its resources get an implicit InfoTextBox style with a GotFocus EventSetter. Every
    /// InfoTextBox shown inside its cards, including cards added later, therefore reports focus to
    /// control_GotFocus, as RemoveButton does.
    /// </summary>
    internal ListBox CarouselAdCardsListBox = new ListBox();

    internal Grid SlideshowAdGrid = new Grid();
    internal Grid SlideshowAdDetailsGrid = new Grid();
    internal TextBlock TextBlockSlideshowAdCta = new TextBlock();
    internal ComboBox SlideshowAdCallToActionComboBox = new ComboBox();
    internal Grid SlideshowAdPlacementGrid = new Grid();
    internal TextBlock SlideshowAdPlacementTextBlock = new TextBlock();
    internal CheckBox SlideshowAdPlacementCheckBoxDesktopFeed = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxRightColumn = new CheckBox();
    internal TextBlock SlideshowAdPlacementTextBlockMobile = new TextBlock();
    internal CheckBox SlideshowAdPlacementCheckBoxMobileFeed = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxFacebookMessengerHome = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxFacebookMessengerStories = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxInstagramStream = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxInstagramStories = new CheckBox();
    internal CheckBox SlideshowAdPlacementCheckBoxInstagramExplore = new CheckBox();
    internal Grid SlideshowAdGridInstagramUsername = new Grid();
    internal CheckBox SlideshowAdPlacementCheckBoxMobileExternal = new CheckBox();
    internal Button SlideshowImageAddButton = new Button();
    internal Button SlideshowImageRemoveButton = new Button();
    internal ListBox SlideshowAdImagesListBox = new ListBox();

    /// <summary>
    /// Routed CanExecute handler for both bindings. It only ever sets CanExecute to true. When
    /// CanEdit is false it leaves the event untouched, so the command stays disabled and the query
    /// keeps routing to outer elements.
    /// </summary>
    public void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        // Marking the event handled stops the CanExecute query from routing further once this
        // designer has enabled the command.
        if (e.Command == ApplicationCommands.Save && UserInterfaceValues.CanEdit)
        {
            e.CanExecute = true;
            e.Handled = true;
        }
        if (e.Command == ApplicationCommands.Undo && UserInterfaceValues.CanEdit)
        {
            e.CanExecute = true;
            e.Handled = true;
        }
    }

    /// <summary>
    /// Called for both Save and Undo; the two checks are independent, and a command matches at most
    /// one of them.
    /// </summary>
    public void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        if (e.Command == ApplicationCommands.Save)
        {
            // Save goes through SaveWithOfferValidation, so validation sits between the command
            // and the save itself.
            SaveWithOfferValidation();
            e.Handled = true;
        }
        if (e.Command == ApplicationCommands.Undo)
        {
            // Undo discards the on-screen edits by reloading the controls from the configured
            // offer.
            ReloadFromConfiguredOffer();
            e.Handled = true;
        }
    }

    /// <summary>
    /// The control tree exists only after InitializeComponent has run, so no member may touch the
    /// layout before this call returns.
    /// </summary>
    public FacebookMarketingOfferDesigner()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Group names matter because several radio buttons share a parent grid. RbGAll, RbGMen,
    /// RbGWomen, RbBudgetDaily and RbBudgetLifetime all sit in CreateAdSetGrid, and without the
    /// separate "Gender" and "Budget" groups, checking Daily would uncheck the gender choice.
    /// AddRows calls may run in any order, but each element must be passed exactly once, because
    /// adding an element that already has a parent throws InvalidOperationException.
    /// </summary>
    private void InitializeComponent()
    {
        ThisOfferDesigner = this;
        ThisOfferDesigner.Loaded += thisOfferDesigner_Loaded;
        ThisOfferDesigner.Unloaded += thisOfferDesigner_Unloaded;

        CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, CommandBinding_Executed, CommandBinding_CanExecute));
        CommandBindings.Add(new CommandBinding(ApplicationCommands.Undo, CommandBinding_Executed, CommandBinding_CanExecute));

        // Campaign
        FacebookChannelButton.Click += FacebookChannelButton_Click;
        PagesComboBox.SelectionChanged += PagesComboBox_SelectionChanged;
        ObjectiveComboBox.SelectionChanged += ComboBox_SelectionChanged;
        SpecialAdCategoryComboBox.SelectionChanged += SpecialAdCategoryComboBox_SelectionChanged;
        RbNewCampaign.GroupName = "Campaign";
        RbNewCampaign.Checked += rbNewCampaign_Checked;
        RbExistingCampaign.GroupName = "Campaign";
        RbExistingCampaign.Checked += rbExistingCampaign_Checked;
        ExistingCampaignsComboBox.SelectionChanged += existingCampaignsComboBox_SelectionChanged;

        // Ad set
        RbNewAdSet.GroupName = "AdSet";
        RbNewAdSet.Checked += rbNewAdSet_Checked;
        RbExistingAdSet.GroupName = "AdSet";
        RbExistingAdSet.Checked += rbExistingAdSet_Checked;
        ExistingAdSetsComboBox.SelectionChanged += existingAdSetsComboBox_SelectionChanged;

        ChIsAdvertiserBasedInTheUs.Checked += ChIsAdvertiserBasedInTheUS_Checked;
        ChIsAdvertiserBasedInTheUs.Unchecked += ChIsAdvertiserBasedInTheUS_Unchecked;
        ChIsAdTargetedToTheUs.Checked += ChIsAdTargetedToTheUS_Checked;
        ChIsAdTargetedToTheUs.Unchecked += ChIsAdTargetedToTheUS_Unchecked;
        ChiOs.Checked += chiOS_Checked;
        ChiOs.Unchecked += chiOS_Unchecked;
        ChAndroid.Checked += chAndroid_Checked;
        ChAndroid.Unchecked += chAndroid_Unchecked;
        RbGAll.GroupName = "Gender";
        RbGAll.Checked += rbGAll_Checked;
        RbGMen.GroupName = "Gender";
        RbGMen.Checked += rbGMen_Checked;
        RbGWomen.GroupName = "Gender";
        RbGWomen.Checked += rbGWomen_Checked;
        RbBudgetDaily.GroupName = "Budget";
        RbBudgetDaily.Checked += rbBudgetDaily_Checked;
        RbBudgetLifetime.GroupName = "Budget";
        RbBudgetLifetime.Checked += rbBudgetLifetime_Checked;
        OptimizationGoalComboBox.SelectionChanged += optimizationGoalComboBox_SelectionChanged;
        EndDate.SelectionChanged += endDate_SelectionChanged;
        ChIsAutoBid.Checked += chIsAutoBid_Checked;
        ChIsAutoBid.Unchecked += chIsAutoBid_Unchecked;
        NumMaxBidValue.ValueChanged += numMaxBidValue_ValueChanged;

        // Creative
        RbStandardAd.GroupName = "AdFormat";
        RbStandardAd.Checked += rbStandardAd_Checked;
        RbCarouselAd.GroupName = "AdFormat";
        RbCarouselAd.Checked += rbCarouselAd_Checked;
        RbSlideshowAd.GroupName = "AdFormat";
        RbSlideshowAd.Checked += rbSlideshowAd_Checked;
        CallToActionComboBox.SelectionChanged += callToActionComboBox_SelectionChanged;

        CarouselAdCallToActionComboBox.SelectionChanged += carouselAdCallToActionComboBox_SelectionChanged;
        RbImageCarousel.GroupName = "CarouselType";
        RbImageCarousel.Checked += rbImageCarousel_Checked;
        RbVideoCarousel.GroupName = "CarouselType";
        RbVideoCarousel.Checked += rbVideoCarousel_Checked;
        RemoveButton.GotFocus += control_GotFocus;

        var cardTextBoxStyle = new Style(typeof(InfoTextBox));
        cardTextBoxStyle.Setters.Add(new EventSetter(UIElement.GotFocusEvent, new RoutedEventHandler(control_GotFocus)));
        CarouselAdCardsListBox.Resources.Add(typeof(InfoTextBox), cardTextBoxStyle);

        SlideshowAdCallToActionComboBox.SelectionChanged += slideshowAdCallToActionComboBox_SelectionChanged;
        SlideshowImageRemoveButton.GotFocus += control_GotFocus;

        // Layout
        AddRows(ExistingAdSetGrid,
            TbEasAge, TbEasBudgetType, TbEasBudgetAmount, TbEasEndDate, TbEasBidType, TbEasMaxBidValue);

        AddRows(CreateAdSetGrid,
            ChIsAdvertiserBasedInTheUs, ChIsAdTargetedToTheUs, ChiOs, ChAndroid, MinAge, MaxAge,
            RbGAll, RbGMen, RbGWomen, LocationInfoTextBox, InterestInfoTextBox,
            RbBudgetDaily, RbBudgetLifetime, OptimizationGoalTextBlock, OptimizationGoalComboBox,
            FrequencyCapTextBlock, FrequencyCapImpressionTextBox, FrequencyCapImpressionTextBlock,
            FrequencyCapDaysTextBox, FrequencyCapDaysTextBlock, EndDate,
            BillingEventTextBlock, BillingEventComboBox, ChIsAutoBid,
            BidStrategyTextBlock, BidStrategyComboBox, NumMaxBidValue);

        AddRows(AdSetGrid,
            RbNewAdSet, TextBlockAdSet, TextAdSet, RbExistingAdSet, ExistingAdSetsComboBox,
            CreateAdSetGrid, ExistingAdSetGrid);

        AddRows(ADCreativeDetailsGrid,
            TextBlockDisplay, ImageChooserControl, TextBlockOr, VideoFileTextBox,
            TextBlockVideoName, TextBoxVideoName, TextBlockCta, CallToActionComboBox);

        AddRows(ADPlacementGrid,
            ADPlacementTextBlock, ADPlacementCheckBoxDesktopFeed, ADPlacementCheckBoxRightColumn,
            ADPlacementTextBlockMobile, ADPlacementCheckBoxMobileFeed,
            ADPlacementCheckBoxFacebookMessengerHome, ADPlacementCheckBoxFacebookMessengerSponsoredMessages,
            ADPlacementCheckBoxFacebookMessengerStories, ADPlacementCheckBoxInstagramStream,
            ADPlacementCheckBoxInstagramStories, ADPlacementCheckBoxInstagramExplore,
            GridInstagramUsername, ADPlacementCheckBoxMobileExternal);

        AddRows(StandardAdGrid,
            ADCreativeDetailsGrid, ADTitleGrid, ADPlacementGrid, StandardPostOnWall);

        AddRows(CarouselAdPlacementGrid,
            CarouselAdPlacementTextBlock, CarouselAdPlacementCheckBoxDesktopFeed, CarouselAdPlacementCheckBoxRightColumn,
            CarouselAdPlacementTextBlockMobile, CarouselAdPlacementCheckBoxMobileFeed,
            CarouselAdPlacementCheckBoxFacebookMessengerHome, CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages,
            CarouselAdPlacementCheckBoxFacebookMessengerStories, CarouselAdPlacementCheckBoxInstagramStream,
            CarouselAdPlacementCheckBoxInstagramStories, CarouselAdPlacementCheckBoxInstagramExplore,
            CarouselAdGridInstagramUsername, CarouselAdPlacementCheckBoxMobileExternal);

        AddRows(CarouselAdGrid,
            CarouselAdLinkTextBlock, CarouselAdLinkTextBox, TextBlockCarouselAdCta, CarouselAdCallToActionComboBox,
            CarouselAdPlacementGrid, CarouselAdMultiShareOptimized, CarouselAdMultiShareEndCard, CarouselPostOnWall,
            RbImageCarousel, RbVideoCarousel, AddButton, RemoveButton, CarouselAdCardsListBox);

        AddRows(SlideshowAdDetailsGrid,
            TextBlockSlideshowAdCta, SlideshowAdCallToActionComboBox);

        AddRows(SlideshowAdPlacementGrid,
            SlideshowAdPlacementTextBlock, SlideshowAdPlacementCheckBoxDesktopFeed, SlideshowAdPlacementCheckBoxRightColumn,
            SlideshowAdPlacementTextBlockMobile, SlideshowAdPlacementCheckBoxMobileFeed,
            SlideshowAdPlacementCheckBoxFacebookMessengerHome, SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages,
            SlideshowAdPlacementCheckBoxFacebookMessengerStories, SlideshowAdPlacementCheckBoxInstagramStream,
            SlideshowAdPlacementCheckBoxInstagramStories, SlideshowAdPlacementCheckBoxInstagramExplore,
            SlideshowAdGridInstagramUsername, SlideshowAdPlacementCheckBoxMobileExternal);

        AddRows(SlideshowAdGrid,
            SlideshowAdDetailsGrid, SlideshowAdPlacementGrid,
            SlideshowImageAddButton, SlideshowImageRemoveButton, SlideshowAdImagesListBox);

        AddRows(CreativeGrid,
            RbStandardAd, RbCarouselAd, RbSlideshowAd, StandardAdGrid, CarouselAdGrid, SlideshowAdGrid);

        AddRows(MainGrid,
            ChannelsComboBox, FacebookChannelButton, PagesComboBox, ObjectiveComboBox, SpecialAdCategoryComboBox,
            StoreUrlTextBlock, StoreUrlTextBox, EventsTextBlock, EventComboBox,
            OffersTextBlock, OfferComboBox, PagePostsTextBlock, PagePostsComboBox,
            PixelIdTextBlock, PixelIdTextBox, CustomEventTypeTextBlock, CustomEventTypeComboBox,
            RbNewCampaign, TextBlockCampaign, TextCampaignName, RbExistingCampaign, ExistingCampaignsComboBox,
            CampaignWaitOverlay, AdSetGrid, CreativeGrid);

        Content = MainGrid;
    }

    /// <summary>
    /// Appends one Auto-height row per element, so rows follow argument order, and each element
    /// sizes to its content. For example, CreativeGrid starts empty and ends with rows 0 to 5,
    /// which puts StandardAdGrid in row 3. Calling it again on the same grid would append after the
    /// existing rows rather than restart at 0.
    /// </summary>
    private static void AddRows(Grid grid, params UIElement[] elements)
    {
        foreach (var element in elements)
        {
            // The row is added first so that Count minus one is the index of that new row in the
            // next step.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Setting the attached row before the element joins the grid is valid; Grid reads the
            // value at layout time.
            Grid.SetRow(element, grid.RowDefinitions.Count - 1);
            grid.Children.Add(element);
        }
    }

    /// <summary>
    /// Loaded can fire more than once, for example when the control is re-parented, so installation
    /// is paired with the removal in the Unloaded handler.
    /// </summary>
    private void thisOfferDesigner_Loaded(object sender, RoutedEventArgs e)
    {
        this.InstallAsDefaultButtonForWindow();
    }

    /// <summary>
    /// Undoes the install from the Loaded handler, so the window does not keep routing its default
    /// button to a designer that is no longer shown.
    /// </summary>
    private void thisOfferDesigner_Unloaded(object sender, RoutedEventArgs e)
    {
        this.UninstallAsDefaultButtonForWindow();
    }
}

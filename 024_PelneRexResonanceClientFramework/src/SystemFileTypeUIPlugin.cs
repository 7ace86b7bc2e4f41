/*
 * Builds the list of UI descriptions for the built-in file types, one list per instance. Each
 * description covers display names, icons, menu categories, the pages that open each type, the
 * permissions that gate it, and how a new unsaved placeholder item is made. The constructor runs a
 * culture override and then InitialiseList, which assembles 25 FileTypeUIInfo objects and appends
 * them to FileTypeUIInfoList, the only state the class keeps. Placeholder options hold delegates
 * to the private OnCreate methods at the end, some of which draw a default from collections in the
 * current client session. Shared is aliased to the localized-strings class, so each Shared.X here
 * is a display string.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Web;
using System.Linq;
using PelneRex.Shared.Security;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared.Reporting;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework
{
    using Shared = global::PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Specifies UI descriptions for the standard file types that are built into Pulse.
    /// </summary>
    [ResonancePlugin("4b3c6c20-a607-4fe6-b186-6e826af9a62f", IsAdministrationRequired = false, Type = "FileTypeUI")]
    public class SystemFileTypeUIPlugin : IFileTypeUIPlugin
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemFileTypeUIPlugin()
        {
            // This runs before InitialiseList because every LocalizedFileTypeName, NavigationName,
            // title and description below is read from the Shared properties during construction.
            // Whatever this call changes must already be in effect then, since the strings are
            // copied into the descriptors once and this class never reads them again.
            PelneRex.Resonance.ClientFramework.Helpers.UIHelper.OverrideCulture();
            // This is the only call that assigns FileTypeUIInfoList, and the property's setter is
            // private, so the list instance is fixed after construction. It is still a mutable
            // List, so callers can add to or remove from it.
            InitialiseList();
        }

        /// <summary>
        /// Returns the FileTypeUIInfoList on the UIPlugin.
        /// </summary>
        public List<FileTypeUIInfo> FileTypeUIInfoList { get; private set; }

        /// <summary>
        /// Builds each descriptor with an object initializer, then attaches navigation options,
        /// subtype icons and placeholder options, and only at the end adds the descriptors to the
        /// list. A descriptor defined here but left out of that final block is never exposed.
        /// Assignments such as NavigationPermissions = { ... } are collection initializers: they
        /// call Add on the collection FileTypeUIInfo already holds rather than replacing it. In
        /// every descriptor that sets OpenNavigationOptionName, DesignNavigationOptionName or
        /// PrimaryNavigationOptionName, the value equals the name of an option added to that same
        /// descriptor.
        /// </summary>
        private void InitialiseList()
        {
            // A fresh list is created here. Because only the constructor calls this method, each
            // plugin instance gets its own list and builds it once.
            this.FileTypeUIInfoList = new List<FileTypeUIInfo>();

            // Attribute.
            var attributeType = new FileTypeUIInfo("Attribute")
            {
                LocalizedFileTypeName = Shared.Attribute,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/atribute_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = false,
                CanOpenPreviousVersion = false,
                IsNavigationVisible = false,
                IsVisibleInFileSystem = true,
            };

            // Rule.
            var ruleRepositoryType = new FileTypeUIInfo("Rule")
            {
                NavigationPermissionsRequirement = PermissionsRequirement.RequireAny,
                NavigationPermissions =
                {
                    "Selection Rule - Standard - Design",
                    "Selection Rule - Basic - Design",
                    "Selection Rule - NoSQL - Design",
                    "Selection Rule - Basic - AI",
                    "Analysis Panel - Design",
                    "Realtime Decision - Design"
                },
                LocalizedFileTypeName = Shared.Rules,
                LocalizedCategory = "1:" + Shared.Audience, // This will cause the Selection Rule type to be hoisted up from the 'Audience' category.
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/rule_designer_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/rules_128.png",
                IsAddedToRecentItems = false,
                CanOpenFromFileSystemDialog = false,
                CanOpenPreviousVersion = false,
                IsVisibleInFileSystem = false,
                NavigationID = new Guid("dc6bd3f7-dfa1-4912-907d-4467a0282d4c"),
                NavigationName = Shared.Rules,
                NavigationDescription = Shared.DesignAndManageRulesAndRealtimeDecisions,
                NavigationIconImage = "/PelneRex.Client;component/images/rule_designer_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsMultipleItems = true,
                DesignerSupportsCreateAndLinkItem = true,
                CanHaveAssociatedJobs = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // The Rule descriptor sets IsVisibleInFileSystem and IsAddedToRecentItems to false but
            // carries a NavigationID and options of its own. Its DesignItem and OpenItem options
            // target SelectionRuleDesignerPage.xaml, the same page used by the Selection Rule,
            // Workspace, Analysis Panel and Realtime Decision options. Among these options, the
            // action string passed on the longer overloads ("loadRule", "createRule",
            // "loadWorkspace", "openItem") is what varies from entry to entry.
            ruleRepositoryType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSelectionDesigner, "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // OpenItem uses the overload that takes an action string and a flag, and sets
            // NavigationMode to FindExistingTab. The Selection Rule descriptor below adds an
            // OpenItem option with exactly the same arguments, so the two are kept as separate
            // copies.
            ruleRepositoryType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenRuleOrPanel, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadRule", true)
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            // This option is built from the command object
            // ResonanceCommands.AddNewPrivateAttribute instead of a page URI, which makes it the
            // only command-based option in the file. Its title is a literal, not a Shared string.
            ruleRepositoryType.NavigationOptions.Add(new FileTypeNavigationOption("CreateNewAttribute", "Create New Attribute", "/PelneRex.Client;component/images/add_attribute_64.png", ResonanceCommands.AddNewPrivateAttribute));
            // The OpenWorkspace option, with action "loadWorkspace" on
            // SelectionRuleDesignerPage.xaml, is added to Rule, Selection Rule, Analysis Panel,
            // Realtime Decision and Decision Scorecard. The Workspace descriptor's own OpenItem
            // uses the same page and action, so each rule-family type offers the same workspace
            // entry.
            ruleRepositoryType.NavigationOptions.Add(new FileTypeNavigationOption("OpenWorkspace", Shared.OpenWorkspace, "/PelneRex.Client;component/images/workspace_open_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));
            
            // Rule.SelectionRule
            var ruleType = new FileTypeUIInfo("Selection Rule", "Selection Rule - Standard - Design")
            {
                LocalizedFileTypeName = Shared.SelectionRule,
                SupportedDatabaseModes = new List<PelneRex.Shared.ClientAccess.ClientDatabaseMode>
                {
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL,
                },
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/selrule_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanOpenPreviousVersion = true,
                CanPopOut = true,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
                NavigationID = new Guid("55e60377-7a4d-4783-ab89-70f607df8b03"),
                NavigationName = Shared.SelectionRules,
                NavigationDescription = Shared.DesignAndManageSelectionRules,
                NavigationIconImage = "/PelneRex.Client;component/images/selrule_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsMultipleItems = true,
                DesignerSupportsCreateAndLinkItem = true,
                CanHaveAssociatedJobs = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // The second constructor argument, "Selection Rule - Standard - Design", has the same
            // form as the permission names listed for Rule and Workspace. SupportedDatabaseModes
            // is set to SQL only here, as it is for Analysis Panel, Cell List and Data Import.
            // Model Project also lists NoSQLWithSQLAux. Descriptors that never assign the property
            // keep whatever FileTypeUIInfo gives it by default.
            ruleType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSelectionDesigner, "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // This copy of OpenItem matches the Rule descriptor's option argument for argument,
            // including the FindExistingTab navigation mode.
            ruleType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenRuleOrPanel, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadRule", true)
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            // CreateItem passes the "createRule" action to the same designer page. Like OpenItem,
            // it sets FindExistingTab rather than the default navigation mode.
            ruleType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewSelectionRule, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "createRule", true)
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            // This is the same workspace entry as on the Rule descriptor.
            ruleType.NavigationOptions.Add(new FileTypeNavigationOption("OpenWorkspace", Shared.OpenWorkspace, "/PelneRex.Client;component/images/workspace_open_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));
            // FileTypeName and LocalizedFileTypeName are copied from ruleType after its
            // initializer has run, so they equal the descriptor's values. Assigning the method
            // group only creates a delegate and does not call it. The session lookup in
            // OnCreateSelectionRulePlaceholder therefore happens only when the placeholder is
            // later invoked, and any exception it throws surfaces then, not during construction.
            ruleType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "SelectionRulePlaceholder",
                FileTypeName = ruleType.FileTypeName,
                LocalizedFileTypeName = ruleType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewSelectionRulePlaceholder,
                DialogTitle = Shared.SaveNewSelectionRuleAs,
                CreatePlaceholder = OnCreateSelectionRulePlaceholder,
            });

            // Workspace
            var workspaceType = new FileTypeUIInfo("Workspace")
            {
                NavigationPermissionsRequirement = PermissionsRequirement.RequireAny,
                NavigationPermissions =
                {
                    "Selection Rule - Standard - Design",
                    "Selection Rule - Basic - Design",
                    "Selection Rule - NoSQL - Design",
                    "Analysis Panel - Design",
                    "Realtime Decision - Design"
                },
                LocalizedFileTypeName = Shared.Workspace,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/bring_to_front_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Workspace has no NavigationID and no LocalizedCategory, and its design title is a
            // literal rather than a Shared string. Its NavigationPermissions are the Rule list
            // without "Selection Rule - Basic - AI", again with RequireAny as the requirement.
            workspaceType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", "Open Rule Designer", "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // OpenItem here passes "loadWorkspace", the same action the OpenWorkspace options on
            // the rule types pass. Opening a workspace directly and opening one from a rule
            // therefore reach the designer page the same way.
            workspaceType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenWorkspace, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));

            // Rule.Panel
            var analysisPanelType = new FileTypeUIInfo("Analysis Panel", "Analysis Panel - Design")
            {
                LocalizedFileTypeName = Shared.AnalysisPanel,
                SupportedDatabaseModes = new List<PelneRex.Shared.ClientAccess.ClientDatabaseMode>
                {
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL,
                },
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/market_analysis_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanPopOut = true,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsMultipleItems = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Analysis Panel also designs in SelectionRuleDesignerPage.xaml. Its OpenItem below
            // uses the overload that takes the generic "openItem" action plus a file type name
            // string instead of a flag. Realtime Decision and Decision Scorecard use the same
            // overload.
            analysisPanelType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSelectionDesigner, "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // The string "Analysis Panel" passed here is a separate literal that repeats this
            // descriptor's FileTypeName. Renaming the type in one place leaves the other
            // unchanged.
            analysisPanelType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenAnalysisPanel, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "openItem", "Analysis Panel")
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            // This is the same workspace entry as on the other rule-family descriptors.
            analysisPanelType.NavigationOptions.Add(new FileTypeNavigationOption("OpenWorkspace", Shared.OpenWorkspace, "/PelneRex.Client;component/images/workspace_open_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));
            // Subtype icons are keyed by literal, non-localized subtype names. This entry and the
            // four that follow give each analysis panel kind its own image.
            analysisPanelType.SubTypeIconImages.Add("Venn Diagram", "pack://application:,,,/PelneRex.Client;component/images/vennset2_64.png");
            analysisPanelType.SubTypeIconImages.Add("Chart", "pack://application:,,,/PelneRex.Client;component/images/chart_64.png");
            analysisPanelType.SubTypeIconImages.Add("Crosstab", "pack://application:,,,/PelneRex.Client;component/images/table_64.png");
            // Pivot Table and Crosstab use different images (table_refresh_64 and table_64),
            // although both are table-shaped kinds.
            analysisPanelType.SubTypeIconImages.Add("Pivot Table", "pack://application:,,,/PelneRex.Client;component/images/table_refresh_64.png");
            // This icon comes from the PelneRex.Resonance.AnalysisClient assembly, unlike the
            // other icons here. The pack URI only resolves if that assembly can be loaded.
            analysisPanelType.SubTypeIconImages.Add("Word Cloud", "pack://application:,,,/PelneRex.Client;component/images/clouds_64.png");

            // Rule.RealtimeDecision
            var realtimeDecisionType = new FileTypeUIInfo("Realtime Decision", "Realtime Decision - Design")
            {
                LocalizedFileTypeName = Shared.RealtimeDecision,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/kernel_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanPopOut = true,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
                NavigationID = new Guid("94df90d4-f44c-4cd6-85ad-12ab2c919921"),
                NavigationName = Shared.RealtimeDecisions,
                NavigationDescription = Shared.DesignAndManageRealtimeDecisions,
                NavigationIconImage = "/PelneRex.Client;component/images/kernel_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsMultipleItems = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Realtime Decision designs in SelectionRuleDesignerPage.xaml, and its OpenItem title
            // covers both decisions and scorecards. Its second constructor argument, "Realtime
            // Decision - Design", is reused by the Decision Scorecard descriptor below.
            realtimeDecisionType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSelectionDesigner, "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // The "openItem" action is paired with the file type name "Realtime Decision", which
            // matches this descriptor's constructor argument.
            realtimeDecisionType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenRealtimeDecisionOrScorecard, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "openItem", "Realtime Decision")
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            realtimeDecisionType.NavigationOptions.Add(new FileTypeNavigationOption("OpenWorkspace", Shared.OpenWorkspace, "/PelneRex.Client;component/images/workspace_open_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));
            // This hidden option (IsVisible = false) routes to PublishedItemDetailPage.xaml under
            // the name ViewItemDetail. Interaction, Asset, Smart Asset and Landing Page add the
            // same hidden option. The Reporting descriptor's OpenPublishedDetailsReport reaches
            // the same page but also passes "openItem" and a flag, which these options do not.
            realtimeDecisionType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItemDetail", "View Rule Realtime Report", "/PelneRex.Client;component/images/statistic_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml")
            {
                IsVisible = false
            });
            // The realtime decision icon table has 14 entries. Two pairs share an image:
            // "Interaction offer" and "Orchestration" both use kernel_offer_64.png, and "Web" and
            // "Web events" both use kernel_lightning_64.png. An icon alone does not identify a
            // subtype.
            realtimeDecisionType.SubTypeIconImages.Add("Interaction offer", "pack://application:,,,/PelneRex.Client;component/images/kernel_offer_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Orchestration", "pack://application:,,,/PelneRex.Client;component/images/kernel_offer_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Web tracking", "pack://application:,,,/PelneRex.Client;component/images/kernel_webstats_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Facebook", "pack://application:,,,/PelneRex.Client;component/images/kernel_facebook_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Database decision", "pack://application:,,,/PelneRex.Client;component/images/kernel_data_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Attribute list", "pack://application:,,,/PelneRex.Client;component/images/kernel_meta_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Date and time", "pack://application:,,,/PelneRex.Client;component/images/kernel_clock_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Geolocation", "pack://application:,,,/PelneRex.Client;component/images/kernel_world_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Web", "pack://application:,,,/PelneRex.Client;component/images/kernel_lightning_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Web events", "pack://application:,,,/PelneRex.Client;component/images/kernel_lightning_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("JSON decision", "pack://application:,,,/PelneRex.Client;component/images/kernel_json_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Content decision", "pack://application:,,,/PelneRex.Client;component/images/kernel_content_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Selection rule", "pack://application:,,,/PelneRex.Client;component/images/kernel_SR_64.png");
            realtimeDecisionType.SubTypeIconImages.Add("Model score", "pack://application:,,,/PelneRex.Client;component/images/kernal_modelscore_64.png");

            // Rule.Scorecard
            var decisionScCType = new FileTypeUIInfo("Decision Scorecard", "Realtime Decision - Design")
            {
                LocalizedFileTypeName = Shared.DecisionScorecard,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/scorecard_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanPopOut = true,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsMultipleItems = true,
            };
            // Decision Scorecard sets no NavigationID, NavigationName or
            // PrimaryNavigationOptionName. Its DesignItem goes to SelectionRuleDesignerPage.xaml,
            // while its OpenItem goes to DecisionRuleDesignerPage.xaml, the only option in this
            // file that targets that page.
            decisionScCType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSelectionDesigner, "/PelneRex.Client;component/images/rule_designer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml"));
            // The "openItem" action is paired with "Decision Scorecard", which repeats this
            // descriptor's FileTypeName.
            decisionScCType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenDecisionScorecard, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DecisionRuleDesignerPage.xaml", "openItem", "Decision Scorecard")
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            // This is the same workspace entry as on the other rule-family descriptors.
            decisionScCType.NavigationOptions.Add(new FileTypeNavigationOption("OpenWorkspace", Shared.OpenWorkspace, "/PelneRex.Client;component/images/workspace_open_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml", "loadWorkspace", true));

            // Audience
            var audienceType = new FileTypeUIInfo("Audience", "Audience - Design")
            {
                LocalizedFileTypeName = Shared.Audience,
                LocalizedCategory = "1:" + Shared.Audience,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/relationship_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/audiences_128.png",
                TemplateIconImage = "pack://application:,,,/PelneRex.Client;component/images/template/audience_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("69cfcb5a-7af0-4c03-86e7-1932fc6ac9dd"),
                NavigationName = Shared.Audiences,
                NavigationDescription = Shared.DesignAndManageAudiencesAndSegmentsThatCompriseThem,
                NavigationIconImage = "/PelneRex.Client;component/images/relationship_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // All Audience options target DataflowDesignerPage.xaml. CreateItem passes
            // "createProcess", OpenItem passes "loadProcess", and DesignItem passes no action. The
            // placeholder below builds a DataflowTemplate, so this type's blank items are dataflow
            // templates.
            audienceType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenAudienceDesigner, "/PelneRex.Client;component/images/relationship_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataflowDesignerPage.xaml"));
            audienceType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewAudience, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataflowDesignerPage.xaml", "createProcess", true));
            audienceType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenAudience, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataflowDesignerPage.xaml", "loadProcess", true));
            // Registering this option never fails. Its factory,
            // OnCreateDataflowTemplatePlaceholder, throws a ClientUserException when the session
            // holds no dataflow template definitions, so the failure appears only when a
            // placeholder is requested.
            audienceType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "DataflowTemplatePlaceholder",
                FileTypeName = audienceType.FileTypeName,
                LocalizedFileTypeName = audienceType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewAudiencePlaceholder,
                DialogTitle = Shared.SaveNewAudienceAs,
                CreatePlaceholder = OnCreateDataflowTemplatePlaceholder,
            });

            // Offer
            var offerType = new FileTypeUIInfo("Offer", "Offer - Design")
            {
                LocalizedFileTypeName = Shared.Offer,
                LocalizedCategory = "2:" + Shared.Content,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/offer_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/offer_128.png",
                TemplateIconImage = "pack://application:,,,/PelneRex.Client;component/images/template/offer_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanOpenPreviousVersion = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("2d45d052-0a85-421e-9f6c-4d302c10eaf5"),
                NavigationName = Shared.Offers,
                NavigationDescription = Shared.DesignAndViewOffersForMultichannelFulfillment,
                NavigationIconImage = "/PelneRex.Client;component/images/offer_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                CanHaveAssociatedJobs = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Offer options target OfferDesignerPage.xaml with the actions "createOffer" and
            // "loadOffer". Offer shares the "2:" + Shared.Content category string with Asset,
            // Smart Asset, Landing Page and Export Template.
            offerType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenOfferDesigner, "/PelneRex.Client;component/images/offer_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/OfferDesignerPage.xaml"));
            offerType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewOffer, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/OfferDesignerPage.xaml", "createOffer", true));
            offerType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenOffer, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/OfferDesignerPage.xaml", "loadOffer", true));
            // Offer's is the only placeholder that sets Category, and it sets it to Shared.Email.
            // Its factory matches this by attaching an EmailTemplate to the new offer.
            offerType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "OfferEmailPlaceholder",
                FileTypeName = offerType.FileTypeName,
                LocalizedFileTypeName = offerType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewEmailOfferPlaceholder,
                DialogTitle = Shared.SaveNewOfferAs,
                Category = Shared.Email,
                CreatePlaceholder = OnCreateOfferPlaceholder
            });

            // Interaction
            var interactionType = new FileTypeUIInfo("Interaction", "Interaction - Design")
            {
                LocalizedFileTypeName = Shared.Interaction,
                LocalizedCategory = "3:" + Shared.Orchestration, // I like that Interaction gets hoisted up to the top of this category.
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/interaction_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/interactions_128.png",
                TemplateIconImage = "pack://application:,,,/PelneRex.Client;component/images/template/interaction_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("6aa29759-1688-4a9e-a3d6-234d58e111b6"),
                NavigationName = Shared.Interactions,
                NavigationDescription = Shared.DesignExecuteAndViewMultipleWorkflowsWithinAnInteraction,
                NavigationIconImage = "/PelneRex.Client;component/images/interaction_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                CanHaveAssociatedJobs = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // The Interaction options are built as locals so a permission can be added before each
            // goes into NavigationOptions. Designing and creating both get "Interaction - Build".
            // All three options target InteractionDesignerPage.xaml.
            var interactionEditDesignNavOption = new FileTypeNavigationOption("DesignItem", Shared.OpenInteractionDesigner, "/PelneRex.Client;component/images/interaction_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/InteractionDesignerPage.xaml");
            interactionEditDesignNavOption.Permissions.Add("Interaction - Build");
            interactionType.NavigationOptions.Add(interactionEditDesignNavOption);
            // CreateItem passes the "createInteraction" action with the flag overload and carries
            // the same "Interaction - Build" permission as the design option.
            var interactionCreateDesignNavOption = new FileTypeNavigationOption("CreateItem", Shared.CreateNewInteraction, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/InteractionDesignerPage.xaml", "createInteraction", true);
            interactionCreateDesignNavOption.Permissions.Add("Interaction - Build");
            interactionType.NavigationOptions.Add(interactionCreateDesignNavOption);
            // OpenItem passes "loadInteraction" and has no permission added here, unlike the
            // design and create options above.
            var interactionViewDesignNavOption = new FileTypeNavigationOption("OpenItem", Shared.OpenInteraction, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/InteractionDesignerPage.xaml", "loadInteraction", true);
            interactionType.NavigationOptions.Add(interactionViewDesignNavOption);
            // This is the hidden ViewItemDetail option on PublishedItemDetailPage.xaml, as on
            // Realtime Decision. Its title is a literal.
            interactionType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItemDetail", "View Interaction Details", "/PelneRex.Client;component/images/statistic_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml")
            {
                IsVisible = false
            });

            // Data Connector
            var dataConnectorType = new FileTypeUIInfo("Data Connector", "Data Connectors - Design")
            {
                LocalizedFileTypeName = "Data Connector",
                LocalizedCategory = "3:" + Shared.Orchestration,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/dataconnectors_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/dataconnectors_128.png",
                IsAddedToRecentItems = false,
                CanOpenFromFileSystemDialog = false,
                NavigationID = new Guid("ba36f717-1bb3-4ad6-b467-da2cf7c18df1"),
                NavigationName = "Data Connectors",
                NavigationDescription = "Connect NORTALIA with external providers to transfer and synchronize data",
                NavigationIconImage = "/PelneRex.Client;component/images/dataconnectors_64.png",
                DesignNavigationOptionName = "ViewItem",
                PrimaryNavigationOptionName = "ViewItem",
            };
            // Data Connector sets no OpenNavigationOptionName and turns off both recent items and
            // the file-system dialog. Design and Primary both name the single ViewItem option on
            // DataListSyncPage.xaml. Its names, description and title are literals, not Shared
            // strings.
            dataConnectorType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItem", "Open Data Connectors", "/PelneRex.Client;component/images/dataconnectors_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataListSyncPage.xaml"));

            // Realtime Context
            var realTimeLayout = new FileTypeUIInfo("Realtime Context")
            {
                NavigationPermissionsRequirement = PermissionsRequirement.RequireAny,
                NavigationPermissions = { "Realtime Layouts - Design", "Realtime Layouts - Limited Design" },
                LocalizedFileTypeName = "Realtime Layout",
                LocalizedCategory = "3:" + Shared.Orchestration,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/realtime_contexts_128.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/realtimecontexts_128.png",
                IsAddedToRecentItems = false,
                CanOpenFromFileSystemDialog = true,
                NavigationID = new Guid("cb10010f-b52f-473c-ae42-5a42542ab8f8"),
                NavigationName = "Realtime Layouts",
                NavigationDescription = "Manage Realtime Layouts and their use in accessing Smart Assets",
                NavigationIconImage = "/PelneRex.Client;component/images/realtime_contexts_128.png",
                DesignNavigationOptionName = "ViewItem",
                PrimaryNavigationOptionName = "ViewItem",
            };
            // Realtime Context follows the same single-ViewItem pattern on
            // RealtimeContextsPage.xaml, with RequireAny over its two layout permissions. Its
            // FileTypeName is "Realtime Context", while every displayed name reads "Realtime
            // Layout", so code that matches on the type name has to use the former.
            realTimeLayout.NavigationOptions.Add(new FileTypeNavigationOption("ViewItem", "Open Realtime Layouts", "/PelneRex.Client;component/images/realtime_contexts_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/RealtimeContextsPage.xaml"));

            // Digital Asset
            var assetType = new FileTypeUIInfo("Asset", "Asset - Design")
            {
                LocalizedFileTypeName = "Asset",
                LocalizedCategory = "2:" + Shared.Content,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/full_screen_reading_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/digi_assets_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanOpenPreviousVersion = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("ed673ee2-9ec9-4433-9aa5-0f64b7bc71cb"),
                NavigationName = "Assets",
                NavigationDescription = "Design and manage assets such as text, HTML and images",
                NavigationIconImage = "/PelneRex.Client;component/images/full_screen_reading_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                PrimaryNavigationOptionName = "DesignItem",
            };
            // The asset icon table has eight entries. Only Text, HTML, Image, Web Form and
            // Localization get a create option below. Rich Text, Audio and Video have an icon here
            // but no create entry.
            assetType.SubTypeIconImages.Add("Text", "pack://application:,,,/PelneRex.Client;component/images/watermark_64.png");
            assetType.SubTypeIconImages.Add("HTML", "pack://application:,,,/PelneRex.Client;component/images/template_64.png");
            assetType.SubTypeIconImages.Add("Rich Text", "pack://application:,,,/PelneRex.Client;component/images/mini_sites_64.png");
            assetType.SubTypeIconImages.Add("Image", "pack://application:,,,/PelneRex.Client;component/images/image_field_64.png");
            assetType.SubTypeIconImages.Add("Web Form", "pack://application:,,,/PelneRex.Client;component/images/web_form_64.png");
            // The Localization icon comes from images/v6 while the other asset icons come from
            // images. The CreateLocalisationItem option below uses the same v6 path.
            assetType.SubTypeIconImages.Add("Localization", "pack://application:,,,/PelneRex.Client;component/images/v6/dark/local_asset.png");
            assetType.SubTypeIconImages.Add("Audio", "pack://application:,,,/PelneRex.Client;component/images/music_64.png");
            assetType.SubTypeIconImages.Add("Video", "pack://application:,,,/PelneRex.Client;component/images/video_64.png");
            // DesignItem opens DigitalAssetManagementPage.xaml with no action. Every asset option
            // except ViewItemDetail targets that page.
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", "Open Asset Designer", "/PelneRex.Client;component/images/full_screen_reading_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml"));
            // The create options use the overload with action "createNewItem", a lowercase subtype
            // key, and a third string in the same "Asset - Sub - Design" form as the permission
            // names. For example, CreateHTMLItem passes "html" and "Asset - HTML - Design". Each
            // create option has its own name, which lets several create entries sit on one
            // descriptor.
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateTextItem", Shared.CreateNewTextAsset, "/PelneRex.Client;component/images/watermark_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "createNewItem", "text", "Asset - Text - Design"));
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateHTMLItem", Shared.CreateNewHtmlAsset, "/PelneRex.Client;component/images/template_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "createNewItem", "html", "Asset - HTML - Design"));
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateImageItem", Shared.CreateNewImageAsset, "/PelneRex.Client;component/images/image_field_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "createNewItem", "image", "Asset - Image - Design"));
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateWebFormItem", Shared.CreateNewWebForm, "/PelneRex.Client;component/images/web_form_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "createNewItem", "webform", "Asset - Web Form - Design"));
            // The option name and subtype key are spelled "Localisation"/"localisation", while the
            // icon key above and the last argument here use "Localization". These strings are
            // independent and are matched as written.
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateLocalisationItem", Shared.CreateNewLocalisationAsset, "/PelneRex.Client;component/images/v6/dark/local_asset.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "createNewItem", "localisation", "Asset - Localization - Design"));
            // OpenItem passes "openItem" with the flag. Smart Asset, Landing Page, Export
            // Template, Cell List, Data Import, Model Project, Subscription Group and Dashboard
            // use the same shape.
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenAsset, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DigitalAssetManagementPage.xaml", "openItem", true));
            // This is the hidden ViewItemDetail option, with its title taken from
            // Shared.ViewDigitalAssetDetails.
            assetType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItemDetail", Shared.ViewDigitalAssetDetails, "/PelneRex.Client;component/images/statistic_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml")
            {
                IsVisible = false
            });

            // Smart Asset
            var SmartAssetType = new FileTypeUIInfo("Smart Asset", "Smart Asset - Design")
            {
                LocalizedFileTypeName = "Smart Asset",
                LocalizedCategory = "2:" + Shared.Content,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/messagelist_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/message_lists_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanOpenPreviousVersion = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("32042d38-c824-4185-a9c1-0504d2666c95"),
                NavigationName = "Smart Assets",
                NavigationDescription = "Design and manage smart assets to build and publish personalized content",
                NavigationIconImage = "/PelneRex.Client;component/images/messagelist_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                PrimaryNavigationOptionName = "DesignItem",
            };
            // The Smart Asset icon table has nine keys, and each gets a create option below that
            // uses the same image. Names do not always match: the "Recommendation" key pairs with
            // CreateRecommenderItem and the subtype key "recommender".
            SmartAssetType.SubTypeIconImages.Add("Attribute", "pack://application:,,,/PelneRex.Client;component/images/smartasset_attribute_128.png");
            SmartAssetType.SubTypeIconImages.Add("Audience Segment", "pack://application:,,,/PelneRex.Client;component/images/smartasset_audience_128.png");
            SmartAssetType.SubTypeIconImages.Add("Rule", "pack://application:,,,/PelneRex.Client;component/images/smartasset_rule_128.png");
            SmartAssetType.SubTypeIconImages.Add("Model", "pack://application:,,,/PelneRex.Client;component/images/smartasset_model_128.png");
            SmartAssetType.SubTypeIconImages.Add("Goal", "pack://application:,,,/PelneRex.Client;component/images/smartasset_goal_128.png");
            SmartAssetType.SubTypeIconImages.Add("Recommendation", "pack://application:,,,/PelneRex.Client;component/images/smartasset_recom_128.png");
            SmartAssetType.SubTypeIconImages.Add("Table", "pack://application:,,,/PelneRex.Client;component/images/insert_table_64.png");
            SmartAssetType.SubTypeIconImages.Add("Tag", "pack://application:,,,/PelneRex.Client;component/images/audience metadata_128.png");
            SmartAssetType.SubTypeIconImages.Add("Advanced", "pack://application:,,,/PelneRex.Client;component/images/smartasset_advanced_128.png");

            // All Smart Asset options target SmartAssetDesignerPage.xaml, except the hidden
            // ViewItemDetail. All of their titles are literals rather than Shared strings.
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", "Open Smart Asset Designer", "/PelneRex.Client;component/images/messagelist_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml"));
            // These use the same create overload as assets: "createNewItem", a lowercase subtype
            // key with spaces removed, and a "Smart Asset - Sub - Design" string. For example,
            // "Audience Segment" becomes the key "audiencesegment" with "Smart Asset - Audience
            // Segment - Design".
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateAttributeItem", "Create New Attribute Smart Asset", "/PelneRex.Client;component/images/smartasset_attribute_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "attribute", "Smart Asset - Attribute - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateAudienceSegmentItem", "Create New Audience Segment Smart Asset", "/PelneRex.Client;component/images/smartasset_audience_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "audiencesegment", "Smart Asset - Audience Segment - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateRuleItem", "Create New Rule Smart Asset", "/PelneRex.Client;component/images/smartasset_rule_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "rule", "Smart Asset - Rule - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateModelItem", "Create New Model Smart Asset", "/PelneRex.Client;component/images/smartasset_model_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "model", "Smart Asset - Model - Design"));
            // Recommendation is added before Goal here, the reverse of the icon table.
            // NavigationOptions keeps the order in which options are added, not the icon order.
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateRecommenderItem", "Create New Recommendation Smart Asset", "/PelneRex.Client;component/images/smartasset_recom_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "recommender", "Smart Asset - Recommendation - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateGoalItem", "Create New Goal Smart Asset", "/PelneRex.Client;component/images/smartasset_goal_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "goal", "Smart Asset - Goal - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateTableItem", "Create New Table Smart Asset", "/PelneRex.Client;component/images/insert_table_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "table", "Smart Asset - Table - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateTagItem", "Create New Tag Smart Asset", "/PelneRex.Client;component/images/audience metadata_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "tag", "Smart Asset - Tag - Design"));
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("CreateAdvancedItem", "Create New Advanced Smart Asset", "/PelneRex.Client;component/images/smartasset_advanced_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "createNewItem", "advanced", "Smart Asset - Advanced - Design"));
            // OpenItem passes "openItem" with the flag, as the asset descriptor does.
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", "Open Smart Asset", "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SmartAssetDesignerPage.xaml", "openItem", true));
            // This is the hidden ViewItemDetail option, with a literal title.
            SmartAssetType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItemDetail", "View Smart Asset Realtime Report", "/PelneRex.Client;component/images/statistic_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml")
            {
                IsVisible = false
            });

            // Landing Page
            var landingPageType = new FileTypeUIInfo("Landing Page", "Landing Page - Design")
            {
                LocalizedFileTypeName = Shared.LandingPage,
                LocalizedCategory = "2:" + Shared.Content,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/mini_sites_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/landing_page_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                CanOpenPreviousVersion = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("09cc2506-b8ed-4ce9-9e8f-c29ce9bcbd18"),
                NavigationName = Shared.LandingPages,
                NavigationDescription = Shared.DesignAndManageCustomLandingPages,
                NavigationIconImage = "/PelneRex.Client;component/images/mini_sites_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                CanHaveAssociatedJobs = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Landing Page options target LandingPageDesignerPage.xaml. CreateItem passes
            // "createNewItem" with the flag, whereas Export Template, Cell List, Data Import,
            // Model Project and Subscription Group pass string.Empty to the string overload.
            landingPageType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenLandingPageDesigner, "/PelneRex.Client;component/images/mini_sites_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/LandingPageDesignerPage.xaml"));
            landingPageType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewLandingPage, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/LandingPageDesignerPage.xaml", "createNewItem", true));
            landingPageType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenLandingPage, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/LandingPageDesignerPage.xaml", "openItem", true));
            // This is the hidden ViewItemDetail option, with its title taken from
            // Shared.ViewLandingPageDetails.
            landingPageType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItemDetail", Shared.ViewLandingPageDetails, "/PelneRex.Client;component/images/statistic_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml")
            {
                IsVisible = false
            });
            // The factory for this placeholder reads nothing from the session. It returns a
            // WebPage with only its Name set.
            landingPageType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "LandingPagePlaceholder",
                FileTypeName = landingPageType.FileTypeName,
                LocalizedFileTypeName = landingPageType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewLandingPagePlaceholder,
                DialogTitle = Shared.SaveNewLandingPageAs,
                CreatePlaceholder = OnCreateLandingPagePlaceholder,
            });

            // Single Customer View
            var singleCustomerView = new FileTypeUIInfo("Single Customer View", "Single Customer View")
            {
                LocalizedFileTypeName = Shared.SingleCustomerView,
                LocalizedCategory = "4:" + Shared.Reporting,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/wizard_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/scv_nav_128.png",
                IsAddedToRecentItems = false,
                CanOpenFromFileSystemDialog = false,
                NavigationID = new Guid("0b845e5e-d02a-4743-8826-a88aefc6a6ff"),
                NavigationName = Shared.SingleCustomerView,
                NavigationDescription = Shared.DiscoverInformationAndHistoryAboutYourCustomers,
                NavigationIconImage = "/PelneRex.Client;component/images/wizard_64.png",
                DesignNavigationOptionName = "ViewItem",
                PrimaryNavigationOptionName = "ViewItem",
            };
            // Single Customer View passes the same string as both constructor arguments. Its only
            // option is ViewItem on CustomerViewPage.xaml, named by both
            // DesignNavigationOptionName and PrimaryNavigationOptionName.
            singleCustomerView.NavigationOptions.Add(new FileTypeNavigationOption("ViewItem", Shared.OpenSingleCustomerView, "/PelneRex.Client;component/images/wizard_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/CustomerViewPage.xaml"));

            // Export Template
            var exportTemplateType = new FileTypeUIInfo("Export Template", "Export Template - Design")
            {
                LocalizedFileTypeName = Shared.ExportTemplate,
                LocalizedCategory = "2:" + Shared.Content,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/summary_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/export_template_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("92806bf4-c3d1-4ec6-94e7-a169cab0811f"),
                NavigationName = Shared.ExportTemplates,
                NavigationDescription = Shared.DesignAndManageTemplatesToExportData,
                NavigationIconImage = "/PelneRex.Client;component/images/summary_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Export Template options target ExportTemplateDesignerPage.xaml. Passing string.Empty
            // as the last CreateItem argument selects the string overload rather than the boolean
            // one.
            exportTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenExportTemplateDesigner, "/PelneRex.Client;component/images/summary_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/ExportTemplateDesignerPage.xaml"));
            exportTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewExportTemplate, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/ExportTemplateDesignerPage.xaml", "createNewItem", string.Empty));
            exportTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenExportTemplate, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/ExportTemplateDesignerPage.xaml", "openItem", true));
            // The factory, OnCreateExportTemplatePlaceholder, needs at least one resolution level
            // in the session, as the Selection Rule factory does. It throws a ClientUserException
            // otherwise.
            exportTemplateType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "ExporeTemplatePlaceholder",
                FileTypeName = exportTemplateType.FileTypeName,
                LocalizedFileTypeName = exportTemplateType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewExportTemplatePlaceholder,
                DialogTitle = Shared.SaveNewExportTemplateAs,
                CreatePlaceholder = OnCreateExportTemplatePlaceholder,
            });

            // Cell List Template
            var cellListTemplateType = new FileTypeUIInfo("Cell List", "Cell List - Design")
            {
                LocalizedFileTypeName = Shared.CellList,
                LocalizedCategory = "1:" + Shared.Audience,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/registry_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/cell_lists_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("3bbca52d-32a8-40f8-ac78-11ccd47f1155"),
                NavigationName = Shared.CellLists,
                NavigationDescription = @"Design and manage templates to facilitate advanced segmentation",
                NavigationIconImage = "/PelneRex.Client;component/images/registry_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
                SupportedDatabaseModes = new List<PelneRex.Shared.ClientAccess.ClientDatabaseMode>
                {
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL,
                }
            };
            // Cell List is limited to SQL and shares the "1:" + Shared.Audience category string
            // with Rule, Audience, Data Import and Model Project. Its NavigationDescription is a
            // verbatim literal.
            cellListTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenCellListDesigner, "/PelneRex.Client;component/images/registry_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/CellListTemplateDesignerPage.xaml"));
            cellListTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewCellList, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/CellListTemplateDesignerPage.xaml", "createNewItem", string.Empty));
            cellListTemplateType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenCellList, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/CellListTemplateDesignerPage.xaml", "openItem", true));
            // The factory for this placeholder does no session lookup. It returns a
            // CellListTemplate named Shared.NewCellList.
            cellListTemplateType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "CellListTemplatePlaceholder",
                FileTypeName = cellListTemplateType.FileTypeName,
                LocalizedFileTypeName = cellListTemplateType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewCellListPlaceholder,
                DialogTitle = Shared.SaveNewCellListAs,
                CreatePlaceholder = OnCreateCellListTemplatePlaceholder,
            });

            // Data Import
            var dataImportType = new FileTypeUIInfo("Data Import", "Data Import - Design")
            {
                LocalizedFileTypeName = "Data Import",
                LocalizedCategory = "1:" + Shared.Audience,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/data_import_128.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/data_import_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("2369ded6-a7e2-4bee-abab-6e68d6221d97"),
                NavigationName = "Data Imports",
                NavigationDescription = "Design and manage Data Imports",
                NavigationIconImage = "/PelneRex.Client;component/images/data_import_128.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
                SupportedDatabaseModes = new List<PelneRex.Shared.ClientAccess.ClientDatabaseMode>
                {
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL,
                }
            };
            // All Data Import titles and names are literals. The same data_import_128.png path
            // serves as IconImage, AltIconImage, NavigationIconImage and the design option icon.
            dataImportType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", "Open Data Import Designer", "/PelneRex.Client;component/images/data_import_128.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataImportDesignerPage.xaml"));
            dataImportType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", "Create New Data Import", "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataImportDesignerPage.xaml", "createNewItem", string.Empty));
            dataImportType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", "Open Data Import", "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DataImportDesignerPage.xaml", "openItem", true));
            

            // Model Project
            var modelProjectType = new FileTypeUIInfo("Model Project", "Model Project - Design")
            {
                LocalizedFileTypeName = "Model Project",
                LocalizedCategory = "1:" + Shared.Audience,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/machinelearning_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/machinelearning_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("4d5c5551-dae7-4642-91af-782dbb434ab5"),
                NavigationName = "Model Projects",
                NavigationDescription = "Design and manage Model Projects",
                NavigationIconImage = "/PelneRex.Client;component/images/machinelearning_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "DesignItem",
                SupportedDatabaseModes = new List<PelneRex.Shared.ClientAccess.ClientDatabaseMode>
                {
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL,
                    PelneRex.Shared.ClientAccess.ClientDatabaseMode.NoSQLWithSQLAux,
                }
            };
            // Model Project is the only descriptor listing two database modes, SQL and
            // NoSQLWithSQLAux. Its options target ModelProjectDesignerPage.xaml.
            modelProjectType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenModelProjectDesigner, "/PelneRex.Client;component/images/machinelearning_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/ModelProjectDesignerPage.xaml"));
            modelProjectType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewModelProject, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/ModelProjectDesignerPage.xaml", "createNewItem", string.Empty));
            modelProjectType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenModelProject, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/ModelProjectDesignerPage.xaml", "openItem", true));
            // The placeholder's Title and DialogTitle are literals. Its factory returns a
            // ModelProject with only its name set.
            modelProjectType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = "ModelProjectPlaceholder",
                FileTypeName = modelProjectType.FileTypeName,
                LocalizedFileTypeName = modelProjectType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = "Create New Model Project Placeholder...",
                DialogTitle = "Save New Model Project As...",
                CreatePlaceholder = OnCreateModelProjectPlaceholder,
            });

            // Subscription Group
            var subscriptionGroupType = new FileTypeUIInfo("Subscription Group", "Subscription Group - Design")
            {
                LocalizedFileTypeName = Shared.SubscriptionGroup,
                LocalizedCategory = "3:" + Shared.Orchestration,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/flood_mail_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/subscription_groups_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("53faf3fe-31f8-4ed2-befe-ca850642a202"),
                NavigationName = Shared.SubscriptionGroups,
                NavigationDescription = Shared.DesignAndManageSubscriptionGroups,
                NavigationIconImage = "/PelneRex.Client;component/images/flood_mail_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                PrimaryNavigationOptionName = "DesignItem",
            };
            // Subscription Group options target SubscriptionGroupDesignerPage.xaml. This
            // descriptor has no placeholder option.
            subscriptionGroupType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenSubscriptionGroupDesigner, "/PelneRex.Client;component/images/flood_mail_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/SubscriptionGroupDesignerPage.xaml"));
            subscriptionGroupType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewSubscriptionGroup, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/SubscriptionGroupDesignerPage.xaml", "createNewItem", string.Empty));
            subscriptionGroupType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenSubscriptionGroup, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/SubscriptionGroupDesignerPage.xaml", "openItem", true));

            // Dashboard
            var dashboardType = new FileTypeUIInfo("Dashboard", "Dashboard - Design")
            {
                LocalizedFileTypeName = Shared.Dashboard,
                LocalizedCategory = "4:" + Shared.Reporting,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/presentation_b_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/dashboard_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("3470b6a9-7e2a-4510-92c4-98d4ab1982e9"),
                NavigationName = Shared.Dashboards,
                NavigationDescription = Shared.BuildDashboardsCustomizedToSpecificUsersRequirements,
                NavigationIconImage = "/PelneRex.Client;component/images/presentation_b_64.png",
                OpenNavigationOptionName = "ViewItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsDesignNavigationOptionDefault = false,
                PrimaryNavigationOptionName = "DesignItem",
            };
            // OpenNavigationOptionName names ViewItem, which is hidden and goes to
            // DashboardViewerPage.xaml. The visible OpenItem goes to the designer page with
            // "openItem", and IsDesignNavigationOptionDefault is false. Opening and designing a
            // dashboard therefore lead to different pages.
            dashboardType.NavigationOptions.Add(new FileTypeNavigationOption("DesignItem", Shared.OpenDashboardDesigner, "/PelneRex.Client;component/images/presentation_b_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/DashboardDesignerPage.xaml"));
            dashboardType.NavigationOptions.Add(new FileTypeNavigationOption("CreateItem", Shared.CreateNewDashboard, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/DashboardDesignerPage.xaml", "createNewItem", true));
            dashboardType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenDashboard, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DashboardDesignerPage.xaml", "openItem", true));
            // ViewItem is hidden but is the option OpenNavigationOptionName refers to. Renaming or
            // removing it leaves that name without a matching option on this descriptor.
            dashboardType.NavigationOptions.Add(new FileTypeNavigationOption("ViewItem", Shared.ViewDashboard, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/DashboardViewerPage.xaml")
            {
                IsVisible = false
            });

            // Widget
            var widgetType = new FileTypeUIInfo("Widget")
            {
                LocalizedFileTypeName = Shared.Widget,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/post_procesing_64.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = false,
                IsVisibleInFileSystem = true,
                IsNavigationVisible = false,
            };

            // Report
            var reportingType = new FileTypeUIInfo("Report", "Reporting Hub")
            {
                LocalizedFileTypeName = Shared.Report,
                LocalizedCategory = "4:" + Shared.Reporting,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/reports_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/reporting_sub_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("f5122800-fbb8-4a26-be8a-6ef3de18c5a5"),
                NavigationName = Shared.ReportingHub,
                NavigationDescription = Shared.BrowseInternalReportsAndDashboardsAndViewAndCreateLinksToExternalReportingSystems,
                NavigationIconImage = "/PelneRex.Client;component/images/report_hub_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                PrimaryNavigationOptionName = "DesignItem",
                IsDesignNavigationOptionDefault = false,
            };
            // The design option goes to ReportingPage.xaml with FindExistingTab. Its permission
            // "Reporting Hub" is the same string the descriptor received as its second constructor
            // argument.
            var reportingHubNavOption = new FileTypeNavigationOption("DesignItem", Shared.ReportingHub, "/PelneRex.Client;component/images/report_hub_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/ReportingPage.xaml")
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            };
            reportingHubNavOption.Permissions.Add("Reporting Hub");
            reportingType.NavigationOptions.Add(reportingHubNavOption);
            // OpenItem is hidden and goes to ReportViewerPage.xaml with "openItem". It is still
            // the option named by OpenNavigationOptionName.
            reportingType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.OpenReport, "/PelneRex.Client;component/images/v5/dark/open.png", "pack://application:,,,/PelneRex.Client;component/Pages/ReportViewerPage.xaml", "openItem", true)
            {
                IsVisible = false,
            });
            // Each report entry from here down is built as a local, given a single permission,
            // then added. Their option names all differ, so each appears as its own entry.
            var interactionsReportNavOption = new FileTypeNavigationOption("ViewInteractionsReport", Shared.InteractionsReport, "/PelneRex.Client;component/images/report_interaction_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/InteractionsListPage.xaml");
            interactionsReportNavOption.Permissions.Add("Interactions - Report");
            reportingType.NavigationOptions.Add(interactionsReportNavOption);
            var triggersReportNavOption = new FileTypeNavigationOption("ViewInteractionTriggersReport", Shared.InteractionTriggersReport, "/PelneRex.Client;component/images/report_play_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/TriggerTrackerPage.xaml");
            triggersReportNavOption.Permissions.Add("Interactions - Trigger Report");
            reportingType.NavigationOptions.Add(triggersReportNavOption);
            // This option targets RealtimeHubPage.xaml and requires "Realtime Report".
            var realtimeReportNavOption = new FileTypeNavigationOption("ViewRealtimeReport", Shared.RealtimeReport, "/PelneRex.Client;component/images/radial_light_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/RealtimeHubPage.xaml");
            realtimeReportNavOption.Permissions.Add("Realtime Report");
            reportingType.NavigationOptions.Add(realtimeReportNavOption);
            var publishedContentNavOption = new FileTypeNavigationOption("ViewPublishedContentReport", Shared.PublishedContentReport, "/PelneRex.Client;component/images/report_publish_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedContentTrackerPage.xaml");
            publishedContentNavOption.Permissions.Add("Published Content Report");
            reportingType.NavigationOptions.Add(publishedContentNavOption);
            // This option reaches PublishedItemDetailPage.xaml with "openItem" and the flag, which
            // is the page behind the hidden ViewItemDetail options of other types. Its title and
            // permission are literals.
            var itemDetailNavOption = new FileTypeNavigationOption("OpenPublishedDetailsReport", "Realtime Details Report", "/PelneRex.Client;component/images/published_details_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/PublishedItemDetailPage.xaml", "openItem", true);
            itemDetailNavOption.Permissions.Add("Realtime Details Report");
            reportingType.NavigationOptions.Add(itemDetailNavOption);

            // Wiki
            var wikiPageType = new FileTypeUIInfo("Wiki Page")
            {
                LocalizedFileTypeName = Shared.WikiPage,
                LocalizedCategory = "99:" + Shared.Management,
                IconImage = "pack://application:,,,/PelneRex.Client;component/images/knowledge_base_64.png",
                AltIconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/wiki_nav_128.png",
                IsAddedToRecentItems = true,
                CanOpenFromFileSystemDialog = true,
                IsVisibleInFileSystem = true,
                NavigationID = new Guid("09b88811-e057-488f-b6a0-1b2bf21afac4"),
                NavigationName = Shared.Wiki,
                NavigationDescription = Shared.BrowseAndEditKnowledgeWiki,
                NavigationIconImage = "/PelneRex.Client;component/images/wiki_design_64.png",
                OpenNavigationOptionName = "OpenItem",
                DesignNavigationOptionName = "DesignItem",
                DesignerSupportsCreateAndLinkItem = true,
                IsDesignNavigationOptionDefault = false,
                IsCreatePlaceholderSupported = true,
                PrimaryNavigationOptionName = "OpenItem",
            };
            // The design and create options are built first so the wiki-design permission constant
            // can be attached. They are added after OpenItem, so NavigationOptions reads OpenItem,
            // DesignItem, CreateItem, in line with PrimaryNavigationOptionName = "OpenItem". Wiki
            // is the only descriptor using the "99:" category prefix.
            var wikiDesignNavOption = new FileTypeNavigationOption("DesignItem", Shared.OpenWikiPageDesigner, "/PelneRex.Client;component/images/wiki_design_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/WikiDesignerPage.xaml");
            wikiDesignNavOption.Permissions.Add(PulsePermissions.WikiDesign);
            var wikiCreateNavOption = new FileTypeNavigationOption("CreateItem", Shared.CreateNewWikiPage, "/PelneRex.Client;component/images/v5/dark/new.png", "pack://application:,,,/PelneRex.Client;component/Pages/WikiDesignerPage.xaml", "createNewItem", true);
            wikiCreateNavOption.Permissions.Add(PulsePermissions.WikiDesign);
            // OpenItem goes to WikiBrowserPage.xaml rather than the designer and reuses an
            // existing tab. Unlike DesignItem and CreateItem, it has no permission added.
            wikiPageType.NavigationOptions.Add(new FileTypeNavigationOption("OpenItem", Shared.BrowseWiki, "/PelneRex.Client;component/images/knowledge_base_64.png", "pack://application:,,,/PelneRex.Client;component/Pages/WikiBrowserPage.xaml")
            {
                NavigationMode = PageNavigationMode.FindExistingTab
            });
            wikiPageType.NavigationOptions.Add(wikiDesignNavOption);
            wikiPageType.NavigationOptions.Add(wikiCreateNavOption);
            // This is the only placeholder whose Name comes from a Shared property
            // (Shared.WikiPagePlaceholder) rather than a literal. Its name is whatever that
            // property returns during construction.
            wikiPageType.PlaceholderOptions.Add(new FileTypePlaceholderOption
            {
                Name = Shared.WikiPagePlaceholder,
                FileTypeName = wikiPageType.FileTypeName,
                LocalizedFileTypeName = wikiPageType.LocalizedFileTypeName,
                Icon = "pack://application:,,,/PelneRex.Client;component/images/v5/dark/new.png",
                Title = Shared.CreateNewWikiPagePlaceholderWithEclipsis,
                DialogTitle = Shared.SaveNewWikiPageAs,
                CreatePlaceholder = OnCreateWikiPagePlaceholder,
            });



            // All 25 descriptors are added here, each local exactly once and in the order they are
            // defined. Attribute and Widget have no navigation options, no NavigationID and no
            // category, but consumers still receive them in the list.
            this.FileTypeUIInfoList.Add(attributeType);
            this.FileTypeUIInfoList.Add(ruleRepositoryType);
            this.FileTypeUIInfoList.Add(ruleType);
            this.FileTypeUIInfoList.Add(workspaceType);
            this.FileTypeUIInfoList.Add(analysisPanelType);
            this.FileTypeUIInfoList.Add(realtimeDecisionType);
            this.FileTypeUIInfoList.Add(decisionScCType);
            this.FileTypeUIInfoList.Add(audienceType);
            this.FileTypeUIInfoList.Add(offerType);  
            this.FileTypeUIInfoList.Add(interactionType);
            this.FileTypeUIInfoList.Add(dataConnectorType);
            this.FileTypeUIInfoList.Add(realTimeLayout);
            this.FileTypeUIInfoList.Add(assetType);
            this.FileTypeUIInfoList.Add(SmartAssetType);
            this.FileTypeUIInfoList.Add(landingPageType);
            this.FileTypeUIInfoList.Add(singleCustomerView);
            this.FileTypeUIInfoList.Add(exportTemplateType);
            this.FileTypeUIInfoList.Add(cellListTemplateType);
            this.FileTypeUIInfoList.Add(dataImportType);
            this.FileTypeUIInfoList.Add(modelProjectType);
            this.FileTypeUIInfoList.Add(subscriptionGroupType);
            this.FileTypeUIInfoList.Add(dashboardType);
            // Widget was defined above with only display and file-system flags. It is listed here
            // between Dashboard and Report.
            this.FileTypeUIInfoList.Add(widgetType);
            this.FileTypeUIInfoList.Add(reportingType);
            this.FileTypeUIInfoList.Add(wikiPageType);
        }

        /// <summary>
        /// Builds a new, unsaved Selection Rule when its placeholder is requested. It reads
        /// ResolutionLevels from the current client session; the direct cast throws if the session
        /// returns another type. If the session has no levels, the method throws instead. With
        /// levels [A, B], the rule is created on A and named Shared.NewSelectionRule.
        /// </summary>
        private ISerializor OnCreateSelectionRulePlaceholder()
        {
            var resolutions = (ResolutionLevels)ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(ResolutionLevels));
            // The && short-circuits, so Any, from System.Linq, is never called on a null
            // collection, and null and empty take the same path to the throw.
            if (resolutions != null && resolutions.Any())
            {
                var rule = new SelectionRule(Shared.NewSelectionRule, resolutions.First());
                return rule;
            }
            // The ClientUserException member is a factory that returns the exception thrown here.
            // Callers of CreatePlaceholder get an exception rather than a null ISerializor.
            throw ClientUserException.NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable();
        }

        /// <summary>
        /// Follows the same session pattern over DocumentDatabaseDefinitions. It picks a definition
        /// with GetDefault() instead of First() and assigns that result directly as the
        /// DocumentDefinition of a DocumentDatabaseDecision named Shared.NewDecisionRule.
        /// </summary>
        private ISerializor OnCreateDecisionRulePlaceholder()
        {
            var definitions = (DocumentDatabaseDefinitions)ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions));
            if (definitions != null && definitions.Any())
            {
                return new DocumentDatabaseDecision()
                {
                    Name = Shared.NewDecisionRule, 
                    DocumentDefinition = definitions.GetDefault(),
                };
            }
            // This is reached when the session holds no document database definitions, whether the
            // lookup returned null or an empty collection.
            throw ClientUserException.NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable();
        }

        /// <summary>
        /// Uses the first DataflowTemplateDefinitions entry from the session, or throws when there
        /// is none.
        /// </summary>
        private ISerializor OnCreateDataflowTemplatePlaceholder()
        {
            var definitions = (DataflowTemplateDefinitions)ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(DataflowTemplateDefinitions));
            if (definitions != null && definitions.Any())
            {
                var dataflowTemplate = new DataflowTemplate(Shared.NewAudience, definitions.First());
                // A newly constructed canvas, with nothing added to it, is converted to a diagram.
                // The new template therefore starts with a diagram produced by the same helper the
                // designer uses, instead of keeping whatever Diagram it was constructed with.
                var designerCanvas = new Designer.DesignerCanvas();
                dataflowTemplate.Diagram = Designer.DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas, false);
                return dataflowTemplate;
            }
            throw ClientUserException.NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable();
        }

        /// <summary>
        /// Needs no session data, so it has no missing-data throw. It names the offer
        /// Shared.NewOffer and attaches one EmailTemplate through AddOfferTemplate, matching the
        /// Shared.Email category on the Offer placeholder.
        /// </summary>
        private ISerializor OnCreateOfferPlaceholder()
        {
            var offer = new Offer
            {
                Name = Shared.NewOffer,
            };
            var emailTemplate = new EmailTemplate();
            offer.AddOfferTemplate(emailTemplate);
            return offer;
        }

        private ISerializor OnCreateLandingPagePlaceholder()
        {
            // Only Name is set. The landing page placeholder is created with everything else at
            // the WebPage defaults.
            var webPage = new WebPage()
            {
                Name = Shared.NewLandingPage,
            };
            return webPage;
        }

        private ISerializor OnCreateCellListTemplatePlaceholder()
        {
            // Only Name is set. Unlike the Export Template factory, no resolution level is looked
            // up.
            var serializor = new CellListTemplate()
            {
                Name = Shared.NewCellList,
            };
            return serializor;
        }

        private ISerializor OnCreateModelProjectPlaceholder()
        {
            // Only Name is set, so creating this placeholder does not depend on the session or the
            // database modes listed on the descriptor.
            var serializor = new ModelProject()
            {
                Name = Shared.NewModelProject,
            };
            return serializor;
        }

        /// <summary>
        /// Returns a WikiWebPage with a starter HTML body and no session lookup.
        /// </summary>
        private ISerializor OnCreateWikiPagePlaceholder()
        {
            // Content = { Content = ... } is a nested object initializer: it assigns
            // Content.Content on the object WikiWebPage already holds rather than creating a new
            // one. In the verbatim HTML, "" stands for one quote. string.Format puts
            // Shared.NewWikiPage into {0}, a size-26 span in the first paragraph, and
            // Shared.ThisIsBlankWikiPage into {1}, the second paragraph, followed by an empty
            // paragraph. Any literal brace added to this template would have to be doubled for
            // string.Format.
            var webPage = new Process.General.WikiWebPage()
            {
                Name = Shared.NewWikiPage,
                Content =
                {
                    Content = string.Format(@"<HTML><BODY><DIV STYLE=""text-align:Left;font-family:Segoe UI;font-style:normal;font-weight:normal;font-size:12;color:#000000;""><P><SPAN STYLE=""font-size:26;"">{0}</SPAN></P><P><SPAN>{1}</SPAN></P><P><SPAN /></P></DIV></BODY></HTML>", Shared.NewWikiPage, Shared.ThisIsBlankWikiPage),
                }
            };
            return webPage;
        }

        /// <summary>
        /// Uses the same resolution-level check as the Selection Rule factory and takes the first
        /// level.
        /// </summary>
        private ISerializor OnCreateExportTemplatePlaceholder()
        {
            var resolutions = (ResolutionLevels)ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(ResolutionLevels));
            if (resolutions != null && resolutions.Any())
            {
                // The type is written with its full namespace because Shared here is the alias for
                // the localized-strings class. Shared.ExportTemplate would resolve to the string
                // property used as LocalizedFileTypeName above, not to this type.
                return new PelneRex.Resonance.Shared.ExportTemplate
                {
                    Name = Shared.NewExportTemplate,
                    Resolution = resolutions.First(),
                };
            }
            // This is reached when the session holds no resolution levels. It mirrors the
            // Selection Rule factory's throw, with its own exception member.
            throw ClientUserException.NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable();
        }
    }
}

/*
 * Defines a fixed set of permission names as public string constants in one static class, grouped
 * by feature area. Each value is an area, an optional sub-type and an action joined by " - ".
 * Related rights, such as the full and read-only forms of one configuration screen, sit side by
 * side. The class holds no state and no methods. Because the members are const, each value is
 * copied into calling code when that code is compiled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelneRex.Resonance.Security;

/// <summary>
/// Localizable(false) marks these strings as identifiers to keep as written rather than text to
/// translate, since a translated value would no longer equal the constant.
/// </summary>
[Localizable(false)]
public static class ResonancePermissions
{
    /// <summary>
    /// Attribute rights have one entry per attribute kind, each valued "Attribute - " plus the
    /// kind. Other assemblies see an edited value only after they are rebuilt, because const text
    /// is embedded where it is used.
    /// </summary>
    public const string AttributeDatabaseColumn = "Attribute - Database Column";
    public const string AttributeExistsInTable = "Attribute - Exists in Table";
    public const string AttributeFlag = "Attribute - Flag";
    public const string AttributeAggregation = "Attribute - Aggregation";
    public const string AttributeFunction = "Attribute - Function";
    public const string AttributeBanding = "Attribute - Banding";
    public const string AttributeSQLExpression = "Attribute - SQL Expression";
    public const string AttributeParameter = "Attribute - Parameter";
    public const string AttributeMapItem = "Attribute - Map Item";
    public const string AttributeModelProject = "Attribute - Model Project";
    /// <summary>
    /// Selection rule rights come in Standard, Basic and NoSQL families, valued "Selection Rule -
    /// &lt;family&gt; - &lt;action&gt;". The families differ: Custom SQL Expression and Generate
    /// Clustered Audience appear only under Standard, and Convert to Standard and AI only under
    /// Basic.
    /// </summary>
    public const string SelectionRuleStandardCount = "Selection Rule - Standard - Count";
    public const string SelectionRuleStandardExport = "Selection Rule - Standard - Export";
    public const string SelectionRuleStandardDataViewer = "Selection Rule - Standard - Data Viewer";
    public const string SelectionRuleStandardDesign = "Selection Rule - Standard - Design";
    public const string SelectionRuleStandardCustomSQLExpression = "Selection Rule - Standard - Custom SQL Expression";
    public const string SelectionRuleStandardViewGeneratedSQL = "Selection Rule - Standard - View Generated SQL";
    public const string SelectionRuleStandardGenerateClusteredAudience = "Selection Rule - Standard - Generate Clustered Audience";
    public const string SelectionRuleBasicConvertToStandard = "Selection Rule - Basic - Convert to Standard";
    public const string SelectionRuleBasicCount = "Selection Rule - Basic - Count";
    public const string SelectionRuleBasicExport = "Selection Rule - Basic - Export";
    public const string SelectionRuleBasicDataViewer = "Selection Rule - Basic - Data Viewer";
    public const string SelectionRuleBasicDesign = "Selection Rule - Basic - Design";
    public const string SelectionRuleBasicAI = "Selection Rule - Basic - AI";
    public const string SelectionRuleBasicViewGeneratedSQL = "Selection Rule - Basic - View Generated SQL";
    /// <summary>
    /// The NoSQL family stops at Count, Export, Data Viewer and Design, with no View Generated SQL
    /// entry.
    /// </summary>
    public const string SelectionRuleNoSQLCount = "Selection Rule - NoSQL - Count";
    public const string SelectionRuleNoSQLExport = "Selection Rule - NoSQL - Export";
    public const string SelectionRuleNoSQLDataViewer = "Selection Rule - NoSQL - Data Viewer";
    public const string SelectionRuleNoSQLDesign = "Selection Rule - NoSQL - Design";
    /// <summary>
    /// Designing a panel, refreshing it and managing its map profiles are three separate rights.
    /// </summary>
    public const string AnalysisPanelDesign = "Analysis Panel - Design";
    public const string AnalysisPanelRefresh = "Analysis Panel - Refresh";
    public const string AnalysisPanelManageMapProfiles = "Analysis Panel - Manage Map Profiles";
    public const string SingleCustomerView = "Single Customer View";
    public const string ReportingHub = "Reporting Hub";
    /// <summary>
    /// Names and text differ here: RealtimeTracker holds "Realtime Report", PublishedDetailsReport
    /// holds "Realtime Details Report" and PublishedContentTracker holds "Published Content
    /// Report". Match on the value, not the constant's name.
    /// </summary>
    public const string RealtimeDecisionDesign = "Realtime Decision - Design";
    public const string RealtimeTracker = "Realtime Report";
    public const string PublishedDetailsReport = "Realtime Details Report";
    public const string PublishedContentTracker = "Published Content Report";
    public const string AudienceDesign = "Audience - Design";
    /// <summary>
    /// By its text this right belongs to the Data Project area, though it sits apart from
    /// DataProjectDesign.
    /// </summary>
    public const string DataViewTableSample = "Data Project - View Table Sample";
    /// <summary>
    /// Each interaction lifecycle step is its own right: design, build, save, test and production
    /// execution, rollback and file download. The two report values use the plural "Interactions",
    /// unlike the rest.
    /// </summary>
    public const string InteractionDesign = "Interaction - Design";
    public const string InteractionBuild = "Interaction - Build";
    public const string InteractionSave = "Interaction - Save";
    public const string InteractionTracker = "Interactions - Report";
    public const string InteractionTriggerTracker = "Interactions - Trigger Report";
    public const string InteractionExecuteTest = "Interaction - Execute Test";
    public const string InteractionExecuteProd = "Interaction - Execute Production";
    public const string InteractionRollback = "Interaction - Rollback";
    public const string InteractionDownloadFile = "Interaction - Download File";
    public const string Analyze = "Analyze";
    public const string CellListTemplateDesign = "Cell List - Design";
    public const string DataImportDesign = "Data Import - Design";
    public const string ModelProjectDesign = "Model Project - Design";
    public const string DashboardDesign = "Dashboard - Design";
    public const string DataProjectDesign = "Data Project - Design";
    /// <summary>
    /// AssetDesign is the general asset right; the entries after it insert a content type, e.g.
    /// "Asset - HTML - Design". The localisation entry's text is spelled "Localization".
    /// </summary>
    public const string AssetDesign = "Asset - Design";
    public const string AssetDesignText = "Asset - Text - Design";
    public const string AssetDesignHTML = "Asset - HTML - Design";
    public const string AssetDesignImage = "Asset - Image - Design";
    public const string AssetDesignWebForm = "Asset - Web Form - Design";
    public const string AssetDesignLocalisation = "Asset - Localization - Design";
    /// <summary>
    /// Smart asset rights follow the same pattern with one entry per kind, plus a Publish right
    /// that names no kind.
    /// </summary>
    public const string SmartAssetDesign = "Smart Asset - Design";
    public const string SmartAssetDesignAttribute = "Smart Asset - Attribute - Design";
    public const string SmartAssetDesignAudience = "Smart Asset - Audience Segment - Design";
    public const string SmartAssetDesignRule = "Smart Asset - Rule - Design";
    public const string SmartAssetDesignGoal = "Smart Asset - Goal - Design";
    public const string SmartAssetDesignModel = "Smart Asset - Model - Design";
    public const string SmartAssetDesignAdvanced = "Smart Asset - Advanced - Design";
    public const string SmartAssetDesignTable = "Smart Asset - Table - Design"; 
    public const string SmartAssetDesignTag = "Smart Asset - Tag - Design";
    public const string SmartAssetDesignRecommendation = "Smart Asset - Recommendation - Design";
    public const string SmartAssetPublishSmartAssets = "Smart Asset - Publish";
    public const string ExportTemplateDesign = "Export Template - Design";
    public const string LandingPageDesign = "Landing Page - Design";
    public const string LandingPagePublish = "Landing Page - Publish";
    public const string OfferDesign = "Offer - Design";
    /// <summary>
    /// Realtime layouts have a full and a limited design right and their own publish value, which
    /// is a different string from SmartAssetPublishSmartAssets.
    /// </summary>
    public const string RealtimeLayoutsDesign = "Realtime Layouts - Design";
    public const string RealtimeLayoutsLimitedDesign = "Realtime Layouts - Limited Design";
    public const string RealtimeLayoutsPublishSmartAssets = "Realtime Layouts - Publish Smart Assets";
    public const string ReportingDesign = "Reporting - Design";
    public const string SubscriptionGroupDesign = "Subscription Group - Design";
    /// <summary>
    /// Offer rights beyond design: test inbox delivery, and separate email and SMS purpose rights.
    /// </summary>
    public const string OfferTestInboxDelivery = "Offer - Test Inbox Delivery";
    public const string OfferEmailPurpose = "Offer - Email Purpose";
    public const string OfferSmsPurpose = "Offer - SMS Purpose";
    /// <summary>
    /// Administration constants hold text starting "Configuration - ". Catalog, channels and joins
    /// each pair a full right with a "- Read-only" value, which is a distinct string.
    /// </summary>
    public const string AdministrationCatalog = "Configuration - Catalog";
    public const string AdministrationCatalogReadOnly = "Configuration - Catalog - Read-only";
    public const string AdministrationChannels = "Configuration - Channels";
    public const string AdministrationChannelsReadOnly = "Configuration - Channels - Read-only";
    public const string AdministrationCustomerViews = "Configuration - Customer views";
    public const string AdministrationDatabaseDecisionCachedAttributeLists = "Configuration - Cached attribute lists";
    public const string AdministrationDatabaseKeys = "Configuration - Database keys";
    public const string AdministrationDataProcessProjects = "Configuration - Data process projects";
    public const string AdministrationAudienceDefinitions = "Configuration - Audience definitions";
    public const string AdministrationAudienceSnapshots = "Configuration - Audience snapshots";
    /// <summary>
    /// The text names the screen differently from the constant here. AdministrationConnectors is
    /// "External content providers", AdministrationFulfillmentStateFlows is "State flows" and
    /// AdministrationDatabaseDecisionCachedAttributeLists is "Cached attribute lists".
    /// </summary>
    public const string AdministrationConnectors = "Configuration - External content providers";
    public const string AdministrationFileApproval = "Configuration - File type approval";
    public const string AdministrationFTPLocations = "Configuration - FTP locations";
    public const string AdministrationFulfillmentStateFlows = "Configuration - State flows";
    public const string AdministrationJoins = "Configuration - Joins";
    public const string AdministrationJoinsReadOnly = "Configuration - Joins - Read-only";
    public const string AdministrationAttributeLists = "Configuration - Attribute lists";
    public const string AdministrationValueLists = "Configuration - Value lists";
    /// <summary>
    /// The Client constants carry the word "Tenant" in their text.
    /// </summary>
    public const string AdministrationClient = "Configuration - Tenant";
    public const string AdministrationClientTemplate = "Configuration - Tenant Template";
    public const string AdministrationExternalContentGenerationTools = "Configuration - External Content Generation Tools";
    public const string AdministrationSQLDatabaseDefinitions = "Configuration - SQL Database Definitions";
    public const string AdministrationNoSQLDatabaseDefinitions = "Configuration - NoSQL Database Definitions";
    public const string AdministrationNoSQLOfferHistoryDefinitions = "Configuration - NoSQL Offer History Definitions";
    public const string AdministrationOrganization = "Configuration - Organization";
    public const string AdministrationResolutionLevels = "Configuration - Resolution levels";
    public const string AdministrationSeeds = "Configuration - Seeds";
    /// <summary>
    /// The text spells "adapters" where the constant's name spells "Adaptors".
    /// </summary>
    public const string AdministrationWebAdaptors = "Configuration - Web adapters";
    public const string AdministrationWebPublishSites = "Configuration - Web publish sites";
    public const string AdministrationQueueProviders = "Configuration - Queue providers";
    public const string AdministrationExecutionWindows = "Configuration - Execution Windows";
    /// <summary>
    /// Designing a data connector and executing one are granted as separate rights.
    /// </summary>
    public const string DataConnectorsDesign = "Data Connectors - Design";
    public const string DataConnectorsExecute = "Data Connectors - Execute";
    /// <summary>
    /// A standalone right with no area prefix, for viewing personally identifiable information.
    /// </summary>
    public const string ViewPIIData = "View PII Data";
}

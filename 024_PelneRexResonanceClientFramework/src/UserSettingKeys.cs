/*
 * Constant keys for the per-user settings the client reads and writes, each holding exactly the
 * same text as its own member name. Callers pass the string value, not the member name, so two
 * keys must never share a value, and editing a value changes the text every lookup uses.
 */
namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Names of the user settings the client reads and writes (ClientSession.GetUserSettingValue ...).
    /// </summary>
    public static class UserSettingKeys
    {
        public const string System_AlwaysDisplayChooserButtons = "System_AlwaysDisplayChooserButtons";
        public const string System_AreToolboxesDockedToLeft = "System_AreToolboxesDockedToLeft";
        public const string System_DesignerCanvasBackgroundColor = "System_DesignerCanvasBackgroundColor";
        public const string System_DesignerCanvasForegroundColor = "System_DesignerCanvasForegroundColor";
        public const string System_DesignerCanvasLightForegroundColor = "System_DesignerCanvasLightForegroundColor";
        public const string System_RefreshDataViewerOnLoad = "System_RefreshDataViewerOnLoad";
        public const string System_RetainTabsOnLogin = "System_RetainTabsOnLogin";
        public const string System_RuleDesignerCompactDisplayMode = "System_RuleDesignerCompactDisplayMode";
        public const string System_RuleDesignerCompactFont = "System_RuleDesignerCompactFont";
        public const string System_SearchToolBoxShowAllFileTypes = "System_SearchToolBoxShowAllFileTypes";
        public const string System_SetAutoFreshCountsOnFID = "System_SetAutoFreshCountsOnFID";
        public const string System_SetLastFolderIDByTypeName = "System_SetLastFolderIDByTypeName";
        public const string System_UseAttributeNameAtExportTemplateColumnHeaders = "System_UseAttributeNameAtExportTemplateColumnHeaders";
        /// <summary>
        /// The one key with a MapControl_ prefix instead of System_; its value keeps the same
        /// name-equals-text pattern as the rest.
        /// </summary>
        public const string MapControl_DefaultLocationCode = "MapControl_DefaultLocationCode";
    }
}

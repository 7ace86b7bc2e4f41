#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class AnalyticsSettings : Metadata {
        
        private bool alwaysGenPreviewsField;
        
        private bool alwaysGenPreviewsFieldSpecified;
        
        private bool analyticsAdoptionMetadataField;
        
        private bool analyticsAdoptionMetadataFieldSpecified;
        
        private bool autoInstallAppsField;
        
        private bool autoInstallAppsFieldSpecified;
        
        private bool canAccessAnalyticsViaAPIField;
        
        private bool canAccessAnalyticsViaAPIFieldSpecified;
        
        private bool canAnnotateDashboardsField;
        
        private bool canAnnotateDashboardsFieldSpecified;
        
        private bool canEnableSavedViewField;
        
        private bool canEnableSavedViewFieldSpecified;
        
        private bool canExploreDataConversationallyField;
        
        private bool canExploreDataConversationallyFieldSpecified;
        
        private bool canShareAppsWithCommunitiesField;
        
        private bool canShareAppsWithCommunitiesFieldSpecified;
        
        private bool canViewThumbnailAssetsField;
        
        private bool canViewThumbnailAssetsFieldSpecified;
        
        private bool enableAnalyticsEncryptionField;
        
        private bool enableAnalyticsEncryptionFieldSpecified;
        
        private bool enableAnalyticsSharingEnableField;
        
        private bool enableAnalyticsSharingEnableFieldSpecified;
        
        private bool enableAutoCompleteComboField;
        
        private bool enableAutoCompleteComboFieldSpecified;
        
        private bool enableAutonomousExperienceField;
        
        private bool enableAutonomousExperienceFieldSpecified;
        
        private bool enableC360GlobalProfileDataField;
        
        private bool enableC360GlobalProfileDataFieldSpecified;
        
        private bool enableDashboardComponentSnapshotField;
        
        private bool enableDashboardComponentSnapshotFieldSpecified;
        
        private bool enableDashboardFlexiTableField;
        
        private bool enableDashboardFlexiTableFieldSpecified;
        
        private bool enableDashboardToPDFEnableField;
        
        private bool enableDashboardToPDFEnableFieldSpecified;
        
        private bool enableDynamicGaugeChartPrefField;
        
        private bool enableDynamicGaugeChartPrefFieldSpecified;
        
        private bool enableEmailReportsToPortalUsersField;
        
        private bool enableEmailReportsToPortalUsersFieldSpecified;
        
        private bool enableFirebirdEditorField;
        
        private bool enableFirebirdEditorFieldSpecified;
        
        private bool enableFloatingReportHeadersField;
        
        private bool enableFloatingReportHeadersFieldSpecified;
        
        private bool enableInsightsField;
        
        private bool enableInsightsFieldSpecified;
        
        private bool enableLightningReportBuilderField;
        
        private bool enableLightningReportBuilderFieldSpecified;
        
        private bool enableLotusNotesImagesField;
        
        private bool enableLotusNotesImagesFieldSpecified;
        
        private bool enableLwcInDashboardsField;
        
        private bool enableLwcInDashboardsFieldSpecified;
        
        private bool enableMassEnableReportBuilderField;
        
        private bool enableMassEnableReportBuilderFieldSpecified;
        
        private bool enableNewChartsEngineField;
        
        private bool enableNewChartsEngineFieldSpecified;
        
        private bool enableNullDimensionField;
        
        private bool enableNullDimensionFieldSpecified;
        
        private bool enableOrgHasMobileOfflineEnabledField;
        
        private bool enableOrgHasMobileOfflineEnabledFieldSpecified;
        
        private bool enableOrgHasWatchlistEnabledField;
        
        private bool enableOrgHasWatchlistEnabledFieldSpecified;
        
        private bool enableQueryLiveConnectorsField;
        
        private bool enableQueryLiveConnectorsFieldSpecified;
        
        private bool enableRemoveFooterForRepDisplayField;
        
        private bool enableRemoveFooterForRepDisplayFieldSpecified;
        
        private bool enableRemoveFooterFromRepExpField;
        
        private bool enableRemoveFooterFromRepExpFieldSpecified;
        
        private bool enableReportHideXlsExportPrefField;
        
        private bool enableReportHideXlsExportPrefFieldSpecified;
        
        private bool enableReportInlineEditPrefField;
        
        private bool enableReportInlineEditPrefFieldSpecified;
        
        private bool enableReportNotificationsEnableField;
        
        private bool enableReportNotificationsEnableFieldSpecified;
        
        private bool enableRequestPrioritySchdlField;
        
        private bool enableRequestPrioritySchdlFieldSpecified;
        
        private bool enableS1AnalyticsEclairEnableField;
        
        private bool enableS1AnalyticsEclairEnableFieldSpecified;
        
        private bool enableS3OutputConnectorField;
        
        private bool enableS3OutputConnectorFieldSpecified;
        
        private bool enableSFXJoinedReportsEnableField;
        
        private bool enableSFXJoinedReportsEnableFieldSpecified;
        
        private bool enableSalesforceOutputConnectorField;
        
        private bool enableSalesforceOutputConnectorFieldSpecified;
        
        private bool enableSecureImageSharingField;
        
        private bool enableSecureImageSharingFieldSpecified;
        
        private bool enableSnowflakeOutputConnectorField;
        
        private bool enableSnowflakeOutputConnectorFieldSpecified;
        
        private bool enableTableauHyperOutputConnectorField;
        
        private bool enableTableauHyperOutputConnectorFieldSpecified;
        
        private bool enableUseOldChartsLookAndFeelField;
        
        private bool enableUseOldChartsLookAndFeelFieldSpecified;
        
        private bool enableWaveAssetsNewDateVersionField;
        
        private bool enableWaveAssetsNewDateVersionFieldSpecified;
        
        private bool enableWaveCustomFiscalField;
        
        private bool enableWaveCustomFiscalFieldSpecified;
        
        private bool enableWaveIndexMVDimField;
        
        private bool enableWaveIndexMVDimFieldSpecified;
        
        private bool enableWaveIndexMVDimV2Field;
        
        private bool enableWaveIndexMVDimV2FieldSpecified;
        
        private bool enableWaveRecordNavigationField;
        
        private bool enableWaveRecordNavigationFieldSpecified;
        
        private bool enableWaveReplicationField;
        
        private bool enableWaveReplicationFieldSpecified;
        
        private bool enableWaveSharingInheritanceField;
        
        private bool enableWaveSharingInheritanceFieldSpecified;
        
        private bool enableWaveSqlInQueryApiField;
        
        private bool enableWaveSqlInQueryApiFieldSpecified;
        
        private bool enableWaveTrendedDatasetCleanupField;
        
        private bool enableWaveTrendedDatasetCleanupFieldSpecified;
        
        private int maxHoursAppInProgressField;
        
        private bool maxHoursAppInProgressFieldSpecified;
        
        private bool recipeDirectDataPrefField;
        
        private bool recipeDirectDataPrefFieldSpecified;
        
        private bool recipePreCachingOptOutField;
        
        private bool recipePreCachingOptOutFieldSpecified;
        
        private bool recipeStagedDataPrefField;
        
        private bool recipeStagedDataPrefFieldSpecified;
        
        private bool replaceBlankMeasuresWithNullsField;
        
        private bool replaceBlankMeasuresWithNullsFieldSpecified;
        
        private bool setWaveIsYearEndFiscalYearField;
        
        private bool setWaveIsYearEndFiscalYearFieldSpecified;
        
        private bool sonicEnabledField;
        
        private bool sonicEnabledFieldSpecified;
        
        private bool turnOnTimeZonesField;
        
        private bool turnOnTimeZonesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool alwaysGenPreviews {
            get {
                return this.alwaysGenPreviewsField;
            }
            set {
                this.alwaysGenPreviewsField = value;
                this.RaisePropertyChanged("alwaysGenPreviews");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alwaysGenPreviewsSpecified {
            get {
                return this.alwaysGenPreviewsFieldSpecified;
            }
            set {
                this.alwaysGenPreviewsFieldSpecified = value;
                this.RaisePropertyChanged("alwaysGenPreviewsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool analyticsAdoptionMetadata {
            get {
                return this.analyticsAdoptionMetadataField;
            }
            set {
                this.analyticsAdoptionMetadataField = value;
                this.RaisePropertyChanged("analyticsAdoptionMetadata");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool analyticsAdoptionMetadataSpecified {
            get {
                return this.analyticsAdoptionMetadataFieldSpecified;
            }
            set {
                this.analyticsAdoptionMetadataFieldSpecified = value;
                this.RaisePropertyChanged("analyticsAdoptionMetadataSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool autoInstallApps {
            get {
                return this.autoInstallAppsField;
            }
            set {
                this.autoInstallAppsField = value;
                this.RaisePropertyChanged("autoInstallApps");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoInstallAppsSpecified {
            get {
                return this.autoInstallAppsFieldSpecified;
            }
            set {
                this.autoInstallAppsFieldSpecified = value;
                this.RaisePropertyChanged("autoInstallAppsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool canAccessAnalyticsViaAPI {
            get {
                return this.canAccessAnalyticsViaAPIField;
            }
            set {
                this.canAccessAnalyticsViaAPIField = value;
                this.RaisePropertyChanged("canAccessAnalyticsViaAPI");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canAccessAnalyticsViaAPISpecified {
            get {
                return this.canAccessAnalyticsViaAPIFieldSpecified;
            }
            set {
                this.canAccessAnalyticsViaAPIFieldSpecified = value;
                this.RaisePropertyChanged("canAccessAnalyticsViaAPISpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool canAnnotateDashboards {
            get {
                return this.canAnnotateDashboardsField;
            }
            set {
                this.canAnnotateDashboardsField = value;
                this.RaisePropertyChanged("canAnnotateDashboards");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canAnnotateDashboardsSpecified {
            get {
                return this.canAnnotateDashboardsFieldSpecified;
            }
            set {
                this.canAnnotateDashboardsFieldSpecified = value;
                this.RaisePropertyChanged("canAnnotateDashboardsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool canEnableSavedView {
            get {
                return this.canEnableSavedViewField;
            }
            set {
                this.canEnableSavedViewField = value;
                this.RaisePropertyChanged("canEnableSavedView");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canEnableSavedViewSpecified {
            get {
                return this.canEnableSavedViewFieldSpecified;
            }
            set {
                this.canEnableSavedViewFieldSpecified = value;
                this.RaisePropertyChanged("canEnableSavedViewSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool canExploreDataConversationally {
            get {
                return this.canExploreDataConversationallyField;
            }
            set {
                this.canExploreDataConversationallyField = value;
                this.RaisePropertyChanged("canExploreDataConversationally");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canExploreDataConversationallySpecified {
            get {
                return this.canExploreDataConversationallyFieldSpecified;
            }
            set {
                this.canExploreDataConversationallyFieldSpecified = value;
                this.RaisePropertyChanged("canExploreDataConversationallySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool canShareAppsWithCommunities {
            get {
                return this.canShareAppsWithCommunitiesField;
            }
            set {
                this.canShareAppsWithCommunitiesField = value;
                this.RaisePropertyChanged("canShareAppsWithCommunities");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canShareAppsWithCommunitiesSpecified {
            get {
                return this.canShareAppsWithCommunitiesFieldSpecified;
            }
            set {
                this.canShareAppsWithCommunitiesFieldSpecified = value;
                this.RaisePropertyChanged("canShareAppsWithCommunitiesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool canViewThumbnailAssets {
            get {
                return this.canViewThumbnailAssetsField;
            }
            set {
                this.canViewThumbnailAssetsField = value;
                this.RaisePropertyChanged("canViewThumbnailAssets");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canViewThumbnailAssetsSpecified {
            get {
                return this.canViewThumbnailAssetsFieldSpecified;
            }
            set {
                this.canViewThumbnailAssetsFieldSpecified = value;
                this.RaisePropertyChanged("canViewThumbnailAssetsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableAnalyticsEncryption {
            get {
                return this.enableAnalyticsEncryptionField;
            }
            set {
                this.enableAnalyticsEncryptionField = value;
                this.RaisePropertyChanged("enableAnalyticsEncryption");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAnalyticsEncryptionSpecified {
            get {
                return this.enableAnalyticsEncryptionFieldSpecified;
            }
            set {
                this.enableAnalyticsEncryptionFieldSpecified = value;
                this.RaisePropertyChanged("enableAnalyticsEncryptionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableAnalyticsSharingEnable {
            get {
                return this.enableAnalyticsSharingEnableField;
            }
            set {
                this.enableAnalyticsSharingEnableField = value;
                this.RaisePropertyChanged("enableAnalyticsSharingEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAnalyticsSharingEnableSpecified {
            get {
                return this.enableAnalyticsSharingEnableFieldSpecified;
            }
            set {
                this.enableAnalyticsSharingEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableAnalyticsSharingEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableAutoCompleteCombo {
            get {
                return this.enableAutoCompleteComboField;
            }
            set {
                this.enableAutoCompleteComboField = value;
                this.RaisePropertyChanged("enableAutoCompleteCombo");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAutoCompleteComboSpecified {
            get {
                return this.enableAutoCompleteComboFieldSpecified;
            }
            set {
                this.enableAutoCompleteComboFieldSpecified = value;
                this.RaisePropertyChanged("enableAutoCompleteComboSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableAutonomousExperience {
            get {
                return this.enableAutonomousExperienceField;
            }
            set {
                this.enableAutonomousExperienceField = value;
                this.RaisePropertyChanged("enableAutonomousExperience");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAutonomousExperienceSpecified {
            get {
                return this.enableAutonomousExperienceFieldSpecified;
            }
            set {
                this.enableAutonomousExperienceFieldSpecified = value;
                this.RaisePropertyChanged("enableAutonomousExperienceSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableC360GlobalProfileData {
            get {
                return this.enableC360GlobalProfileDataField;
            }
            set {
                this.enableC360GlobalProfileDataField = value;
                this.RaisePropertyChanged("enableC360GlobalProfileData");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableC360GlobalProfileDataSpecified {
            get {
                return this.enableC360GlobalProfileDataFieldSpecified;
            }
            set {
                this.enableC360GlobalProfileDataFieldSpecified = value;
                this.RaisePropertyChanged("enableC360GlobalProfileDataSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableDashboardComponentSnapshot {
            get {
                return this.enableDashboardComponentSnapshotField;
            }
            set {
                this.enableDashboardComponentSnapshotField = value;
                this.RaisePropertyChanged("enableDashboardComponentSnapshot");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDashboardComponentSnapshotSpecified {
            get {
                return this.enableDashboardComponentSnapshotFieldSpecified;
            }
            set {
                this.enableDashboardComponentSnapshotFieldSpecified = value;
                this.RaisePropertyChanged("enableDashboardComponentSnapshotSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableDashboardFlexiTable {
            get {
                return this.enableDashboardFlexiTableField;
            }
            set {
                this.enableDashboardFlexiTableField = value;
                this.RaisePropertyChanged("enableDashboardFlexiTable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDashboardFlexiTableSpecified {
            get {
                return this.enableDashboardFlexiTableFieldSpecified;
            }
            set {
                this.enableDashboardFlexiTableFieldSpecified = value;
                this.RaisePropertyChanged("enableDashboardFlexiTableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableDashboardToPDFEnable {
            get {
                return this.enableDashboardToPDFEnableField;
            }
            set {
                this.enableDashboardToPDFEnableField = value;
                this.RaisePropertyChanged("enableDashboardToPDFEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDashboardToPDFEnableSpecified {
            get {
                return this.enableDashboardToPDFEnableFieldSpecified;
            }
            set {
                this.enableDashboardToPDFEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableDashboardToPDFEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableDynamicGaugeChartPref {
            get {
                return this.enableDynamicGaugeChartPrefField;
            }
            set {
                this.enableDynamicGaugeChartPrefField = value;
                this.RaisePropertyChanged("enableDynamicGaugeChartPref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDynamicGaugeChartPrefSpecified {
            get {
                return this.enableDynamicGaugeChartPrefFieldSpecified;
            }
            set {
                this.enableDynamicGaugeChartPrefFieldSpecified = value;
                this.RaisePropertyChanged("enableDynamicGaugeChartPrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool enableEmailReportsToPortalUsers {
            get {
                return this.enableEmailReportsToPortalUsersField;
            }
            set {
                this.enableEmailReportsToPortalUsersField = value;
                this.RaisePropertyChanged("enableEmailReportsToPortalUsers");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEmailReportsToPortalUsersSpecified {
            get {
                return this.enableEmailReportsToPortalUsersFieldSpecified;
            }
            set {
                this.enableEmailReportsToPortalUsersFieldSpecified = value;
                this.RaisePropertyChanged("enableEmailReportsToPortalUsersSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool enableFirebirdEditor {
            get {
                return this.enableFirebirdEditorField;
            }
            set {
                this.enableFirebirdEditorField = value;
                this.RaisePropertyChanged("enableFirebirdEditor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFirebirdEditorSpecified {
            get {
                return this.enableFirebirdEditorFieldSpecified;
            }
            set {
                this.enableFirebirdEditorFieldSpecified = value;
                this.RaisePropertyChanged("enableFirebirdEditorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool enableFloatingReportHeaders {
            get {
                return this.enableFloatingReportHeadersField;
            }
            set {
                this.enableFloatingReportHeadersField = value;
                this.RaisePropertyChanged("enableFloatingReportHeaders");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFloatingReportHeadersSpecified {
            get {
                return this.enableFloatingReportHeadersFieldSpecified;
            }
            set {
                this.enableFloatingReportHeadersFieldSpecified = value;
                this.RaisePropertyChanged("enableFloatingReportHeadersSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool enableInsights {
            get {
                return this.enableInsightsField;
            }
            set {
                this.enableInsightsField = value;
                this.RaisePropertyChanged("enableInsights");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInsightsSpecified {
            get {
                return this.enableInsightsFieldSpecified;
            }
            set {
                this.enableInsightsFieldSpecified = value;
                this.RaisePropertyChanged("enableInsightsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool enableLightningReportBuilder {
            get {
                return this.enableLightningReportBuilderField;
            }
            set {
                this.enableLightningReportBuilderField = value;
                this.RaisePropertyChanged("enableLightningReportBuilder");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLightningReportBuilderSpecified {
            get {
                return this.enableLightningReportBuilderFieldSpecified;
            }
            set {
                this.enableLightningReportBuilderFieldSpecified = value;
                this.RaisePropertyChanged("enableLightningReportBuilderSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool enableLotusNotesImages {
            get {
                return this.enableLotusNotesImagesField;
            }
            set {
                this.enableLotusNotesImagesField = value;
                this.RaisePropertyChanged("enableLotusNotesImages");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLotusNotesImagesSpecified {
            get {
                return this.enableLotusNotesImagesFieldSpecified;
            }
            set {
                this.enableLotusNotesImagesFieldSpecified = value;
                this.RaisePropertyChanged("enableLotusNotesImagesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool enableLwcInDashboards {
            get {
                return this.enableLwcInDashboardsField;
            }
            set {
                this.enableLwcInDashboardsField = value;
                this.RaisePropertyChanged("enableLwcInDashboards");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLwcInDashboardsSpecified {
            get {
                return this.enableLwcInDashboardsFieldSpecified;
            }
            set {
                this.enableLwcInDashboardsFieldSpecified = value;
                this.RaisePropertyChanged("enableLwcInDashboardsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool enableMassEnableReportBuilder {
            get {
                return this.enableMassEnableReportBuilderField;
            }
            set {
                this.enableMassEnableReportBuilderField = value;
                this.RaisePropertyChanged("enableMassEnableReportBuilder");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMassEnableReportBuilderSpecified {
            get {
                return this.enableMassEnableReportBuilderFieldSpecified;
            }
            set {
                this.enableMassEnableReportBuilderFieldSpecified = value;
                this.RaisePropertyChanged("enableMassEnableReportBuilderSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool enableNewChartsEngine {
            get {
                return this.enableNewChartsEngineField;
            }
            set {
                this.enableNewChartsEngineField = value;
                this.RaisePropertyChanged("enableNewChartsEngine");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNewChartsEngineSpecified {
            get {
                return this.enableNewChartsEngineFieldSpecified;
            }
            set {
                this.enableNewChartsEngineFieldSpecified = value;
                this.RaisePropertyChanged("enableNewChartsEngineSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool enableNullDimension {
            get {
                return this.enableNullDimensionField;
            }
            set {
                this.enableNullDimensionField = value;
                this.RaisePropertyChanged("enableNullDimension");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNullDimensionSpecified {
            get {
                return this.enableNullDimensionFieldSpecified;
            }
            set {
                this.enableNullDimensionFieldSpecified = value;
                this.RaisePropertyChanged("enableNullDimensionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool enableOrgHasMobileOfflineEnabled {
            get {
                return this.enableOrgHasMobileOfflineEnabledField;
            }
            set {
                this.enableOrgHasMobileOfflineEnabledField = value;
                this.RaisePropertyChanged("enableOrgHasMobileOfflineEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrgHasMobileOfflineEnabledSpecified {
            get {
                return this.enableOrgHasMobileOfflineEnabledFieldSpecified;
            }
            set {
                this.enableOrgHasMobileOfflineEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableOrgHasMobileOfflineEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool enableOrgHasWatchlistEnabled {
            get {
                return this.enableOrgHasWatchlistEnabledField;
            }
            set {
                this.enableOrgHasWatchlistEnabledField = value;
                this.RaisePropertyChanged("enableOrgHasWatchlistEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrgHasWatchlistEnabledSpecified {
            get {
                return this.enableOrgHasWatchlistEnabledFieldSpecified;
            }
            set {
                this.enableOrgHasWatchlistEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableOrgHasWatchlistEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool enableQueryLiveConnectors {
            get {
                return this.enableQueryLiveConnectorsField;
            }
            set {
                this.enableQueryLiveConnectorsField = value;
                this.RaisePropertyChanged("enableQueryLiveConnectors");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQueryLiveConnectorsSpecified {
            get {
                return this.enableQueryLiveConnectorsFieldSpecified;
            }
            set {
                this.enableQueryLiveConnectorsFieldSpecified = value;
                this.RaisePropertyChanged("enableQueryLiveConnectorsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public bool enableRemoveFooterForRepDisplay {
            get {
                return this.enableRemoveFooterForRepDisplayField;
            }
            set {
                this.enableRemoveFooterForRepDisplayField = value;
                this.RaisePropertyChanged("enableRemoveFooterForRepDisplay");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRemoveFooterForRepDisplaySpecified {
            get {
                return this.enableRemoveFooterForRepDisplayFieldSpecified;
            }
            set {
                this.enableRemoveFooterForRepDisplayFieldSpecified = value;
                this.RaisePropertyChanged("enableRemoveFooterForRepDisplaySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool enableRemoveFooterFromRepExp {
            get {
                return this.enableRemoveFooterFromRepExpField;
            }
            set {
                this.enableRemoveFooterFromRepExpField = value;
                this.RaisePropertyChanged("enableRemoveFooterFromRepExp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRemoveFooterFromRepExpSpecified {
            get {
                return this.enableRemoveFooterFromRepExpFieldSpecified;
            }
            set {
                this.enableRemoveFooterFromRepExpFieldSpecified = value;
                this.RaisePropertyChanged("enableRemoveFooterFromRepExpSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public bool enableReportHideXlsExportPref {
            get {
                return this.enableReportHideXlsExportPrefField;
            }
            set {
                this.enableReportHideXlsExportPrefField = value;
                this.RaisePropertyChanged("enableReportHideXlsExportPref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportHideXlsExportPrefSpecified {
            get {
                return this.enableReportHideXlsExportPrefFieldSpecified;
            }
            set {
                this.enableReportHideXlsExportPrefFieldSpecified = value;
                this.RaisePropertyChanged("enableReportHideXlsExportPrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool enableReportInlineEditPref {
            get {
                return this.enableReportInlineEditPrefField;
            }
            set {
                this.enableReportInlineEditPrefField = value;
                this.RaisePropertyChanged("enableReportInlineEditPref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportInlineEditPrefSpecified {
            get {
                return this.enableReportInlineEditPrefFieldSpecified;
            }
            set {
                this.enableReportInlineEditPrefFieldSpecified = value;
                this.RaisePropertyChanged("enableReportInlineEditPrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool enableReportNotificationsEnable {
            get {
                return this.enableReportNotificationsEnableField;
            }
            set {
                this.enableReportNotificationsEnableField = value;
                this.RaisePropertyChanged("enableReportNotificationsEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportNotificationsEnableSpecified {
            get {
                return this.enableReportNotificationsEnableFieldSpecified;
            }
            set {
                this.enableReportNotificationsEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableReportNotificationsEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public bool enableRequestPrioritySchdl {
            get {
                return this.enableRequestPrioritySchdlField;
            }
            set {
                this.enableRequestPrioritySchdlField = value;
                this.RaisePropertyChanged("enableRequestPrioritySchdl");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRequestPrioritySchdlSpecified {
            get {
                return this.enableRequestPrioritySchdlFieldSpecified;
            }
            set {
                this.enableRequestPrioritySchdlFieldSpecified = value;
                this.RaisePropertyChanged("enableRequestPrioritySchdlSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public bool enableS1AnalyticsEclairEnable {
            get {
                return this.enableS1AnalyticsEclairEnableField;
            }
            set {
                this.enableS1AnalyticsEclairEnableField = value;
                this.RaisePropertyChanged("enableS1AnalyticsEclairEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableS1AnalyticsEclairEnableSpecified {
            get {
                return this.enableS1AnalyticsEclairEnableFieldSpecified;
            }
            set {
                this.enableS1AnalyticsEclairEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableS1AnalyticsEclairEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public bool enableS3OutputConnector {
            get {
                return this.enableS3OutputConnectorField;
            }
            set {
                this.enableS3OutputConnectorField = value;
                this.RaisePropertyChanged("enableS3OutputConnector");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableS3OutputConnectorSpecified {
            get {
                return this.enableS3OutputConnectorFieldSpecified;
            }
            set {
                this.enableS3OutputConnectorFieldSpecified = value;
                this.RaisePropertyChanged("enableS3OutputConnectorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public bool enableSFXJoinedReportsEnable {
            get {
                return this.enableSFXJoinedReportsEnableField;
            }
            set {
                this.enableSFXJoinedReportsEnableField = value;
                this.RaisePropertyChanged("enableSFXJoinedReportsEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSFXJoinedReportsEnableSpecified {
            get {
                return this.enableSFXJoinedReportsEnableFieldSpecified;
            }
            set {
                this.enableSFXJoinedReportsEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableSFXJoinedReportsEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public bool enableSalesforceOutputConnector {
            get {
                return this.enableSalesforceOutputConnectorField;
            }
            set {
                this.enableSalesforceOutputConnectorField = value;
                this.RaisePropertyChanged("enableSalesforceOutputConnector");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSalesforceOutputConnectorSpecified {
            get {
                return this.enableSalesforceOutputConnectorFieldSpecified;
            }
            set {
                this.enableSalesforceOutputConnectorFieldSpecified = value;
                this.RaisePropertyChanged("enableSalesforceOutputConnectorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public bool enableSecureImageSharing {
            get {
                return this.enableSecureImageSharingField;
            }
            set {
                this.enableSecureImageSharingField = value;
                this.RaisePropertyChanged("enableSecureImageSharing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSecureImageSharingSpecified {
            get {
                return this.enableSecureImageSharingFieldSpecified;
            }
            set {
                this.enableSecureImageSharingFieldSpecified = value;
                this.RaisePropertyChanged("enableSecureImageSharingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool enableSnowflakeOutputConnector {
            get {
                return this.enableSnowflakeOutputConnectorField;
            }
            set {
                this.enableSnowflakeOutputConnectorField = value;
                this.RaisePropertyChanged("enableSnowflakeOutputConnector");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSnowflakeOutputConnectorSpecified {
            get {
                return this.enableSnowflakeOutputConnectorFieldSpecified;
            }
            set {
                this.enableSnowflakeOutputConnectorFieldSpecified = value;
                this.RaisePropertyChanged("enableSnowflakeOutputConnectorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public bool enableTableauHyperOutputConnector {
            get {
                return this.enableTableauHyperOutputConnectorField;
            }
            set {
                this.enableTableauHyperOutputConnectorField = value;
                this.RaisePropertyChanged("enableTableauHyperOutputConnector");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTableauHyperOutputConnectorSpecified {
            get {
                return this.enableTableauHyperOutputConnectorFieldSpecified;
            }
            set {
                this.enableTableauHyperOutputConnectorFieldSpecified = value;
                this.RaisePropertyChanged("enableTableauHyperOutputConnectorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public bool enableUseOldChartsLookAndFeel {
            get {
                return this.enableUseOldChartsLookAndFeelField;
            }
            set {
                this.enableUseOldChartsLookAndFeelField = value;
                this.RaisePropertyChanged("enableUseOldChartsLookAndFeel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUseOldChartsLookAndFeelSpecified {
            get {
                return this.enableUseOldChartsLookAndFeelFieldSpecified;
            }
            set {
                this.enableUseOldChartsLookAndFeelFieldSpecified = value;
                this.RaisePropertyChanged("enableUseOldChartsLookAndFeelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public bool enableWaveAssetsNewDateVersion {
            get {
                return this.enableWaveAssetsNewDateVersionField;
            }
            set {
                this.enableWaveAssetsNewDateVersionField = value;
                this.RaisePropertyChanged("enableWaveAssetsNewDateVersion");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveAssetsNewDateVersionSpecified {
            get {
                return this.enableWaveAssetsNewDateVersionFieldSpecified;
            }
            set {
                this.enableWaveAssetsNewDateVersionFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveAssetsNewDateVersionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public bool enableWaveCustomFiscal {
            get {
                return this.enableWaveCustomFiscalField;
            }
            set {
                this.enableWaveCustomFiscalField = value;
                this.RaisePropertyChanged("enableWaveCustomFiscal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveCustomFiscalSpecified {
            get {
                return this.enableWaveCustomFiscalFieldSpecified;
            }
            set {
                this.enableWaveCustomFiscalFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveCustomFiscalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public bool enableWaveIndexMVDim {
            get {
                return this.enableWaveIndexMVDimField;
            }
            set {
                this.enableWaveIndexMVDimField = value;
                this.RaisePropertyChanged("enableWaveIndexMVDim");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveIndexMVDimSpecified {
            get {
                return this.enableWaveIndexMVDimFieldSpecified;
            }
            set {
                this.enableWaveIndexMVDimFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveIndexMVDimSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public bool enableWaveIndexMVDimV2 {
            get {
                return this.enableWaveIndexMVDimV2Field;
            }
            set {
                this.enableWaveIndexMVDimV2Field = value;
                this.RaisePropertyChanged("enableWaveIndexMVDimV2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveIndexMVDimV2Specified {
            get {
                return this.enableWaveIndexMVDimV2FieldSpecified;
            }
            set {
                this.enableWaveIndexMVDimV2FieldSpecified = value;
                this.RaisePropertyChanged("enableWaveIndexMVDimV2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public bool enableWaveRecordNavigation {
            get {
                return this.enableWaveRecordNavigationField;
            }
            set {
                this.enableWaveRecordNavigationField = value;
                this.RaisePropertyChanged("enableWaveRecordNavigation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveRecordNavigationSpecified {
            get {
                return this.enableWaveRecordNavigationFieldSpecified;
            }
            set {
                this.enableWaveRecordNavigationFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveRecordNavigationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public bool enableWaveReplication {
            get {
                return this.enableWaveReplicationField;
            }
            set {
                this.enableWaveReplicationField = value;
                this.RaisePropertyChanged("enableWaveReplication");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveReplicationSpecified {
            get {
                return this.enableWaveReplicationFieldSpecified;
            }
            set {
                this.enableWaveReplicationFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveReplicationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public bool enableWaveSharingInheritance {
            get {
                return this.enableWaveSharingInheritanceField;
            }
            set {
                this.enableWaveSharingInheritanceField = value;
                this.RaisePropertyChanged("enableWaveSharingInheritance");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveSharingInheritanceSpecified {
            get {
                return this.enableWaveSharingInheritanceFieldSpecified;
            }
            set {
                this.enableWaveSharingInheritanceFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveSharingInheritanceSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public bool enableWaveSqlInQueryApi {
            get {
                return this.enableWaveSqlInQueryApiField;
            }
            set {
                this.enableWaveSqlInQueryApiField = value;
                this.RaisePropertyChanged("enableWaveSqlInQueryApi");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveSqlInQueryApiSpecified {
            get {
                return this.enableWaveSqlInQueryApiFieldSpecified;
            }
            set {
                this.enableWaveSqlInQueryApiFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveSqlInQueryApiSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public bool enableWaveTrendedDatasetCleanup {
            get {
                return this.enableWaveTrendedDatasetCleanupField;
            }
            set {
                this.enableWaveTrendedDatasetCleanupField = value;
                this.RaisePropertyChanged("enableWaveTrendedDatasetCleanup");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableWaveTrendedDatasetCleanupSpecified {
            get {
                return this.enableWaveTrendedDatasetCleanupFieldSpecified;
            }
            set {
                this.enableWaveTrendedDatasetCleanupFieldSpecified = value;
                this.RaisePropertyChanged("enableWaveTrendedDatasetCleanupSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public int maxHoursAppInProgress {
            get {
                return this.maxHoursAppInProgressField;
            }
            set {
                this.maxHoursAppInProgressField = value;
                this.RaisePropertyChanged("maxHoursAppInProgress");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxHoursAppInProgressSpecified {
            get {
                return this.maxHoursAppInProgressFieldSpecified;
            }
            set {
                this.maxHoursAppInProgressFieldSpecified = value;
                this.RaisePropertyChanged("maxHoursAppInProgressSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public bool recipeDirectDataPref {
            get {
                return this.recipeDirectDataPrefField;
            }
            set {
                this.recipeDirectDataPrefField = value;
                this.RaisePropertyChanged("recipeDirectDataPref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recipeDirectDataPrefSpecified {
            get {
                return this.recipeDirectDataPrefFieldSpecified;
            }
            set {
                this.recipeDirectDataPrefFieldSpecified = value;
                this.RaisePropertyChanged("recipeDirectDataPrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public bool recipePreCachingOptOut {
            get {
                return this.recipePreCachingOptOutField;
            }
            set {
                this.recipePreCachingOptOutField = value;
                this.RaisePropertyChanged("recipePreCachingOptOut");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recipePreCachingOptOutSpecified {
            get {
                return this.recipePreCachingOptOutFieldSpecified;
            }
            set {
                this.recipePreCachingOptOutFieldSpecified = value;
                this.RaisePropertyChanged("recipePreCachingOptOutSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public bool recipeStagedDataPref {
            get {
                return this.recipeStagedDataPrefField;
            }
            set {
                this.recipeStagedDataPrefField = value;
                this.RaisePropertyChanged("recipeStagedDataPref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recipeStagedDataPrefSpecified {
            get {
                return this.recipeStagedDataPrefFieldSpecified;
            }
            set {
                this.recipeStagedDataPrefFieldSpecified = value;
                this.RaisePropertyChanged("recipeStagedDataPrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public bool replaceBlankMeasuresWithNulls {
            get {
                return this.replaceBlankMeasuresWithNullsField;
            }
            set {
                this.replaceBlankMeasuresWithNullsField = value;
                this.RaisePropertyChanged("replaceBlankMeasuresWithNulls");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool replaceBlankMeasuresWithNullsSpecified {
            get {
                return this.replaceBlankMeasuresWithNullsFieldSpecified;
            }
            set {
                this.replaceBlankMeasuresWithNullsFieldSpecified = value;
                this.RaisePropertyChanged("replaceBlankMeasuresWithNullsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public bool setWaveIsYearEndFiscalYear {
            get {
                return this.setWaveIsYearEndFiscalYearField;
            }
            set {
                this.setWaveIsYearEndFiscalYearField = value;
                this.RaisePropertyChanged("setWaveIsYearEndFiscalYear");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setWaveIsYearEndFiscalYearSpecified {
            get {
                return this.setWaveIsYearEndFiscalYearFieldSpecified;
            }
            set {
                this.setWaveIsYearEndFiscalYearFieldSpecified = value;
                this.RaisePropertyChanged("setWaveIsYearEndFiscalYearSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public bool sonicEnabled {
            get {
                return this.sonicEnabledField;
            }
            set {
                this.sonicEnabledField = value;
                this.RaisePropertyChanged("sonicEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sonicEnabledSpecified {
            get {
                return this.sonicEnabledFieldSpecified;
            }
            set {
                this.sonicEnabledFieldSpecified = value;
                this.RaisePropertyChanged("sonicEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public bool turnOnTimeZones {
            get {
                return this.turnOnTimeZonesField;
            }
            set {
                this.turnOnTimeZonesField = value;
                this.RaisePropertyChanged("turnOnTimeZones");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool turnOnTimeZonesSpecified {
            get {
                return this.turnOnTimeZonesFieldSpecified;
            }
            set {
                this.turnOnTimeZonesFieldSpecified = value;
                this.RaisePropertyChanged("turnOnTimeZonesSpecified");
            }
        }
    }
}

#pragma warning restore 1591

namespace PelneRex.Shared.Globalization {
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor&apos;s referring web page.
        /// </summary>
        public static string VisitorSReferringWebPage {
            get {
                return ResourceManager.GetString("VisitorSReferringWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnings are present on the PelneRex Interaction Server.
        /// </summary>
        public static string WarningsArePresentOnPelneRexInteractionServer {
            get {
                return ResourceManager.GetString("WarningsArePresentOnPelneRexInteractionServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING: The required channel attribute &apos;{0}&apos; has not been configured within the Seed administration. This may prevent seeds being processed..
        /// </summary>
        public static string WARNINGTheRequiredChannelAttribute0HasNotBeenConfiguredWithinTheSeedAdministrationThisMayPreventSeedsBeingProcessed {
            get {
                return ResourceManager.GetString("WARNINGTheRequiredChannelAttribute0HasNotBeenConfiguredWithinTheSeedAdministr" +
                        "ationThisMayPreventSeedsBeingProcessed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning threshold level is:.
        /// </summary>
        public static string WarningThresholdLevelIs {
            get {
                return ResourceManager.GetString("WarningThresholdLevelIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web application overrides have been found:.
        /// </summary>
        public static string WebApplicationOverridesHaveBeenFound {
            get {
                return ResourceManager.GetString("WebApplicationOverridesHaveBeenFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web browser cache has been cleared.
        /// </summary>
        public static string WebBrowserCacheHasBeenCleared {
            get {
                return ResourceManager.GetString("WebBrowserCacheHasBeenCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Cache Data Importer.
        /// </summary>
        public static string WebCacheDataImporter {
            get {
                return ResourceManager.GetString("WebCacheDataImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Cache queue path:.
        /// </summary>
        public static string WebCacheQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebCacheQueuePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web.config section containing the Memcached configuration:.
        /// </summary>
        public static string WebConfigSectionContainingMemcachedConfiguration {
            get {
                return ResourceManager.GetString("WebConfigSectionContainingMemcachedConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Events Importer.
        /// </summary>
        public static string WebEventsImporter {
            get {
                return ResourceManager.GetString("WebEventsImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Events queue path:.
        /// </summary>
        public static string WebEventsQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebEventsQueuePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Form Processor.
        /// </summary>
        public static string WebFormProcessor {
            get {
                return ResourceManager.GetString("WebFormProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Form queue path:.
        /// </summary>
        public static string WebFormQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebFormQueuePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web site folder:.
        /// </summary>
        public static string WebSiteFolderWithColon {
            get {
                return ResourceManager.GetString("WebSiteFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When set to true, facilitates access to the NORTALIA Realtime API help documentation..
        /// </summary>
        public static string WhenSetToTrueFacilitatesAccessToTheNORTALIARealtimeAPIHelpDocumentation {
            get {
                return ResourceManager.GetString("WhenSetToTrueFacilitatesAccessToTheNORTALIARealtimeAPIHelpDocumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When set to true, facilitates specification of a minimum thread pool size different to the default setting..
        /// </summary>
        public static string WhenSetToTrueFacilitatesSpecificationOfAMinimumThreadPoolSizeDifferentToTheDefaultSetting {
            get {
                return ResourceManager.GetString("WhenSetToTrueFacilitatesSpecificationOfAMinimumThreadPoolSizeDifferentToTheDefa" +
                        "ultSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether an explicit username and password needs to be set for this database connection or not..
        /// </summary>
        public static string WhetherAnExplicitUsernameAndPasswordNeedsToBeSetForThisDatabaseConnection {
            get {
                return ResourceManager.GetString("WhetherAnExplicitUsernameAndPasswordNeedsToBeSetForThisDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether load balancing is enabled for this database connection or not..
        /// </summary>
        public static string WhetherLoadBalancingIsEnabledForThisDatabaseConnection {
            get {
                return ResourceManager.GetString("WhetherLoadBalancingIsEnabledForThisDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether SQL authentication is to be used for this database connection or not..
        /// </summary>
        public static string WhetherSQLAuthenticationIsToBeUsedForThisDatabaseConnection {
            get {
                return ResourceManager.GetString("WhetherSQLAuthenticationIsToBeUsedForThisDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether SSL is enabled for this database connection or not..
        /// </summary>
        public static string WhetherSSLIsEnabledForThisDatabaseConnection {
            get {
                return ResourceManager.GetString("WhetherSSLIsEnabledForThisDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether this provider is used for web processing or not..
        /// </summary>
        public static string WhetherThisProviderIsUsedForWebProcessing {
            get {
                return ResourceManager.GetString("WhetherThisProviderIsUsedForWebProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether to upgrade all the cluster nodes at once, as soon as the core database has been upgraded..
        /// </summary>
        public static string WhetherToUpgradeAllTheClusterNodesAtOnceAsSoonAsTheCoreDatabaseHasBeenUpgraded {
            get {
                return ResourceManager.GetString("WhetherToUpgradeAllTheClusterNodesAtOnceAsSoonAsTheCoreDatabaseHasBeenUpgraded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Will retry in 30 seconds.
        /// </summary>
        public static string WillRetryIn30Seconds {
            get {
                return ResourceManager.GetString("WillRetryIn30Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Will retry shortly.
        /// </summary>
        public static string WillRetryShortly {
            get {
                return ResourceManager.GetString("WillRetryShortly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Services role is currently in an error state.
        /// </summary>
        public static string WindowsServicesRoleIsCurrentlyInAnErrorState {
            get {
                return ResourceManager.GetString("WindowsServicesRoleIsCurrentlyInAnErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Winning Activity was Selecting Offer with id {0}.
        /// </summary>
        public static string WinningActivityWasSelectingOfferWithFormat {
            get {
                return ResourceManager.GetString("WinningActivityWasSelectingOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow host ID.
        /// </summary>
        public static string WorkflowHostID {
            get {
                return ResourceManager.GetString("WorkflowHostID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow instance ID.
        /// </summary>
        public static string WorkflowInstanceID {
            get {
                return ResourceManager.GetString("WorkflowInstanceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow Service Jobs.
        /// </summary>
        public static string WorkflowServiceJobsTitle {
            get {
                return ResourceManager.GetString("WorkflowServiceJobsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XAML file name.
        /// </summary>
        public static string XAMLFileName {
            get {
                return ResourceManager.GetString("XAMLFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes, click here to revoke permission.
        /// </summary>
        public static string YesClickHereToRevokePermission {
            get {
                return ResourceManager.GetString("YesClickHereToRevokePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot remove the last node in the cluster; to remove this node, please add another node to this cluster and try again.
        /// </summary>
        public static string YouCannotRemoveTheLastNodeInTheClusterToRemoveThisNodePleaseAddAnotherNodeToThisClusterAndTryAgain {
            get {
                return ResourceManager.GetString("YouCannotRemoveTheLastNodeInTheClusterToRemoveThisNodePleaseAddAnotherNodeToT" +
                        "hisClusterAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot sort on the permissions column.
        /// </summary>
        public static string YouCannotSortOnThePermissionsColumn {
            get {
                return ResourceManager.GetString("YouCannotSortOnThePermissionsColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot sort on the value column.
        /// </summary>
        public static string YouCannotSortOnTheValueColumn {
            get {
                return ResourceManager.GetString("YouCannotSortOnTheValueColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can optionally show your users messages that warn them of upcoming maintenance on their server using system maintenance messages..
        /// </summary>
        public static string YouCanOptionallyShowYourUsersMessagesThatWarnThemOfUpcomingMaintenanceOnTheirServerUsingSystemMaintenanceMessages {
            get {
                return ResourceManager.GetString("YouCanOptionallyShowYourUsersMessagesThatWarnThemOfUpcomingMaintenanceOnTheirS" +
                        "erverUsingSystemMaintenanceMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to administer the cluster.
        /// </summary>
        public static string YouDoNotHavePermissionToAdministerTheCluster {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToAdministerTheCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes on this page.  Do you want to save changes before continuing?.
        /// </summary>
        public static string YouHaveMadeChangesOnThisPageDoYouWantToSaveChangesBeforeContinuing {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesOnThisPageDoYouWantToSaveChangesBeforeContinuing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to one or more configuration values.  These changes will be lost if you exit the application.
        /// </summary>
        public static string YouHaveMadeChangesToOneOrMoreConfigurationValuesTheseChangesWillBeLostIfYouExitTheApplication {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToOneOrMoreConfigurationValuesTheseChangesWillBeLostIfYouExit" +
                        "TheApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to one or more configuration values.  These changes will be lost if you refresh the values.
        /// </summary>
        public static string YouHaveMadeChangesToOneOrMoreConfigurationValuesTheseChangesWillBeLostIfYouRefreshTheValues {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToOneOrMoreConfigurationValuesTheseChangesWillBeLostIfYouRefre" +
                        "shTheValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to the auxiliary databases.  These changes will be lost if you cancel.
        /// </summary>
        public static string YouHaveMadeChangesToTheAuxiliaryDatabasesTheseChangesWillBeLostIfYouCancel {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToTheAuxiliaryDatabasesTheseChangesWillBeLostIfYouCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to the clients and/or users.  These changes will be lost if you exit the application.
        ///
        ///Are you sure you want to exit the application and lose your changes?.
        /// </summary>
        public static string YouHaveMadeChangesToTheClientsAndOrUsersTheseChangesWillBeLostIfYouExitTheApplicationNNAreYouSureYouWantToExitTheApplicationAndLoseYourChanges {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToTheClientsAndOrUsersTheseChangesWillBeLostIfYouExitTheAppl" +
                        "icationNNAreYouSureYouWantToExitTheApplicationAndLoseYourChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to the clients and/or users.  These changes will be lost if you refresh.
        ///
        ///Are you sure you want to refresh and lose your changes?.
        /// </summary>
        public static string YouHaveMadeChangesToTheClientsAndOrUsersTheseChangesWillBeLostIfYouRefreshNNAreYouSureYouWantToRefreshAndLoseYourChanges {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToTheClientsAndOrUsersTheseChangesWillBeLostIfYouRefreshNNAre" +
                        "YouSureYouWantToRefreshAndLoseYourChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to the queue providers.  These changes will be lost if you exit the application.
        /// </summary>
        public static string YouHaveMadeChangesToTheQueueProvidersTheseChangesWillBeLostIfYouExitTheApplication {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToTheQueueProvidersTheseChangesWillBeLostIfYouExitTheApplicat" +
                        "ion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have made changes to the realtime profiles.  These changes will be lost if you exit the application.
        /// </summary>
        public static string YouHaveMadeChangesToTheRealtimeProfilesTheseChangesWillBeLostIfYouExitTheApplication {
            get {
                return ResourceManager.GetString("YouHaveMadeChangesToTheRealtimeProfilesTheseChangesWillBeLostIfYouExitTheAppli" +
                        "cation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have not yet connected to a PelneRex Interaction Cluster..
        /// </summary>
        public static string YouHaveNotYetConnectedToAPelneRexInteractionCluster {
            get {
                return ResourceManager.GetString("YouHaveNotYetConnectedToAPelneRexInteractionCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have removed one or more clients and they will be deleted permanently. .
        /// </summary>
        public static string YouHaveRemovedOneOrMoreClientsAndTheyWillBeDeletedPermanently {
            get {
                return ResourceManager.GetString("YouHaveRemovedOneOrMoreClientsAndTheyWillBeDeletedPermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password has been changed..
        /// </summary>
        public static string YourPasswordHasBeenChanged {
            get {
                return ResourceManager.GetString("YourPasswordHasBeenChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password has been set..
        /// </summary>
        public static string YourPasswordHasBeenSet {
            get {
                return ResourceManager.GetString("YourPasswordHasBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your phone number was added..
        /// </summary>
        public static string YourPhoneNumberWasAdded {
            get {
                return ResourceManager.GetString("YourPhoneNumberWasAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your phone number was removed..
        /// </summary>
        public static string YourPhoneNumberWasRemoved {
            get {
                return ResourceManager.GetString("YourPhoneNumberWasRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your two factor authentication provider has been set..
        /// </summary>
        public static string YourTwoFactorAuthenticationProviderHasBeenSet {
            get {
                return ResourceManager.GetString("YourTwoFactorAuthenticationProviderHasBeenSet", resourceCulture);
            }
        }
    }
}

/*
 * Gathers static client-wide helpers: branding values read from the client configuration with
 * built-in fallbacks, fixed lists of security questions, map regions and default news feeds, and
 * typed reads and writes of per-user personalization settings. Settings are named
 * UserPersonalizationSetting objects whose ObjectCollection holds serializable entries. The get
 * methods cast that collection to the expected entry type. The set methods fetch or create the
 * setting, update a matching entry or append a new one, then save it through SetLocalSetting. Most
 * setting methods swallow failures and return null or an empty list, or simply do nothing, while
 * clearing workspace settings rethrows the failure as a wrapped exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using Globalization = PelneRex.Client.Globalization.Shared;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Client = global::PelneRex.Client;
    public class UserSettingsHelper
    {
        /// <summary>
        /// Setting key names. Within this class only SearchToolboxDefaults,
        /// ContentSearchToolboxDefaults and SessionWorkspaceSettings are read or written; the other
        /// keys are public for use by other code.
        /// </summary>
        public const string SearchToolBoxShowAllFileTypes = "System_SearchToolBoxShowAllFileTypes";
        public const string SetLastFolderIDByTypeName = "System_SetLastFolderIDByTypeName";
        public const string SetAutoFreshCountsOnFID = "System_SetAutoFreshCountsOnFID";
        public const string AlwaysDisplayChooserButtons = "System_AlwaysDisplayChooserButtons";

        public const string AreToolboxesDockedToLeft = "System_AreToolboxesDockedToLeft";
        public const string RefreshDataViewerOnLoad = "System_RefreshDataViewerOnLoad";
        public const string RetainTabsOnLogin = "System_RetainTabsOnLogin";
        public const string SearchToolboxDefaults = "System_SearchToolboxDefaults";
        public const string ContentSearchToolboxDefaults = "System_ContentSearchToolboxDefaults";
        public const string SessionWorkspaceSettings = "System_SessionWorkspaceSettings";
        public const string RuleDesignerCompactFont = "System_RuleDesignerCompactFont";
        public const string RuleDesignerCompactMode = "System_RuleDesignerCompactDisplayMode";
        public const string MapControlDefaultLocationCode = "MapControl_DefaultLocationCode";
        public const string UseAttributeNameAtExportTemplateColumnHeaders = "System_UseAttributeNameAtExportTemplateColumnHeaders";

        public static string DefaultApplicationTitle
        {
            get { return "Pelnerex Interaction"; }
        }

        /// <summary>
        /// A null or empty configured title falls back to DefaultApplicationTitle; any other
        /// configured value is returned as is.
        /// </summary>
        public static string ApplicationTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(ClientConfigAccess.Configuration.ApplicationTitle))
                {
                    return ClientConfigAccess.Configuration.ApplicationTitle;
                }
                else
                {
                    return DefaultApplicationTitle;
                }
            }
        }

        public static bool ShowEULAButton
        {
            get
            {
                return ClientConfigAccess.Configuration.ShowEULAButton;
            }
        }

        public static bool ShowRGOneLogo
        {
            get
            {
                return ClientConfigAccess.Configuration.ShowRGOneLogo;
            }
        }

        public static string DefaultApplicationIcon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/logo/rp_boom_icon.ico"; }
        }

        /// <summary>
        /// Each image property builds a new BitmapImage on every read through
        /// GetImageSourceFromPath, so a configured path that cannot be loaded quietly yields the
        /// matching default image instead.
        /// </summary>
        public static ImageSource ApplicationIconSource
        {
            get
            {
                return GetImageSourceFromPath(ClientConfigAccess.Configuration.ApplicationIcon, DefaultApplicationIcon);
            }
        }

        public static string DefaultApplicationImage
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/logo/pelnerex_logo_light_large_new.png"; }
        }

        public static ImageSource ApplicationMainWindowIconSource
        {
            get
            {
                return GetImageSourceFromPath(ClientConfigAccess.Configuration.ApplicationImage, DefaultApplicationImage);
            }
        }

        public static string DefaultApplicationLargeIconImage
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/logo/pelnerex_logo_dark_new.png"; }
        }

        /// <summary>
        /// Shares the ApplicationImage override with ApplicationMainWindowIconSource and differs
        /// only in its default, so one configured image replaces both.
        /// </summary>
        public static ImageSource ApplicationLargeIconImageSource
        {
            get
            {
                return GetImageSourceFromPath(ClientConfigAccess.Configuration.ApplicationImage, DefaultApplicationLargeIconImage);
            }
        }
        
        public static string DefaultApplicationTitleImage
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/logo/pelnerex_logo_dark_new.png"; }
        }

        public static ImageSource ApplicationTitleImageSource
        {
            get
            {
                return GetImageSourceFromPath(ClientConfigAccess.Configuration.ApplicationTitleImage, DefaultApplicationTitleImage);
            }
        }

        public static string ApplicationCopyright
        {
            get
            {                
                var copyrightOwner = Globalization.PelneRexGlobalInc;

                if (!string.IsNullOrEmpty(ClientConfigAccess.Configuration.ApplicationCopyright))
                {
                    copyrightOwner = ClientConfigAccess.Configuration.ApplicationCopyright;
                }

                return $"© 2013-{DateTime.UtcNow.Year} {copyrightOwner}";
            }
        }

        public static Visibility WindowControlButtonsVisibility
        {
            get
            {
                return ClientSessionHelper.CitrixMode ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Get ImageSource from a given file path and a default path and return an ImageSource object
        /// </summary>
        /// <param name="overridePath">Give file path to check</param>
        /// <param name="defaultPath">Give default path to check</param>
        /// <returns>ImageSource</returns>
        private static ImageSource GetImageSourceFromPath(string overridePath,string defaultPath)
        {
            // A non-empty override that starts with the application pack prefix is loaded as a
            // pack URI. Any other override is taken as a path relative to the directory of the
            // executing assembly and is loaded only if that file exists. Path.Combine returns the
            // override unchanged when it is already rooted, so absolute paths also work. Any
            // exception thrown in these steps is swallowed and the default is used.
            try
            {                
                if (!string.IsNullOrEmpty(overridePath))
                {
                    if(overridePath.StartsWith("pack://application:,,,/"))
                    {
                        return new BitmapImage(new Uri(overridePath, UriKind.RelativeOrAbsolute));
                    }
                    else
                    {
                        string exeLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        string iconPath = Path.Combine(exeLocation, overridePath);

                        if (File.Exists(iconPath))
                        {
                            return new BitmapImage(new Uri(iconPath, UriKind.Absolute));
                        }
                    }
                }
            }
            catch { }

            // The default is loaded outside the try, so a default path that cannot be loaded
            // throws to the caller.
            return new BitmapImage(new Uri(defaultPath, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Builds a new list on each read from localized question texts. It sorts them with the
        /// default culture-aware string comparison, so the order follows the current language's
        /// texts rather than the order of the Add calls.
        /// </summary>
        public static List<string> SecretQuestions
        {
            get
            {
                List<string> questions = new List<string>();

                questions.Add(Globalization.WhatsYourPrimaryFrequentFlyerNumber);
                questions.Add(Globalization.WhatsYourLibraryCardNumber);
                questions.Add(Globalization.WhatWasYourFirstPhoneNumber);
                questions.Add(Globalization.WhatWasYourFirstTeachersName);
                questions.Add(Globalization.WhatWasYourMothersPlaceOfBirth);
                questions.Add(Globalization.WhoWasYourBestChildhoodFriend);
                questions.Add(Globalization.WhatWasYourFirstPetsName);
                questions.Add(Globalization.WhoWasYourFavoriteTeacher);
                questions.Add(Globalization.WhoIsYourFavoriteHistoricalPerson);
                questions.Add(Globalization.WhatWasYourGrandfathersOccupation);
                questions.Add(Globalization.WhatsYourFavoriteUnclesauntsFirstName);
                questions.Add(Globalization.WhereDidYouMeetYourSpouse);
                questions.Add(Globalization.WhatIsYourOldestCousinsFirstName);
                questions.Add(Globalization.WhatIsYourYoungestChildsFirstName);
                questions.Add(Globalization.WhatIsYourOldestNiecesnephewsFirstName);
                questions.Add(Globalization.WhereDidYouSpendYourHoneymoon);

                questions.Sort();

                return questions;
            }
        }

        /// <summary>
        /// Each entry holds a display name, a lookup code, a zoom level and a latitude/longitude
        /// pair. This is a public static mutable list shared by all callers of GetMapLocationInfo.
        /// </summary>
        public static List<MapLocationInfo> MapLocationInfoList = new List<MapLocationInfo>()
        {
            new MapLocationInfo("Africa", "AFR", 3, 2.37231885329513, 18.8085843750006),
            new MapLocationInfo("Asia", "ASIA", 3, 36.961180066536, 85.4029393675799),
            new MapLocationInfo("Australia", "AUS", 4, -28.8621933715056, 133.037695401003),
            new MapLocationInfo("Europe", "EU", 3, 56.8969766696184, 18.4570218750006),
            new MapLocationInfo("North America", "NAM", 4, 37.09020, -95.71290),
            new MapLocationInfo("South America", "SAM", 3, -24.126747497878200000, -63.281259374999500000),
            new MapLocationInfo("United Kingdom", "UK", 5, 54.62294924395550000, -4.30664999999942000)
        };

        /// <summary>
        /// Compares the code to each entry with an invariant, case-insensitive comparison, so "eu"
        /// finds "EU". A null or unknown code finds nothing, and the method then calls itself with
        /// "NAM" and returns that entry. This fallback depends on a "NAM" entry staying in the
        /// list.
        /// </summary>
        public static MapLocationInfo GetMapLocationInfo(string code)
        {
            var locationInfo = MapLocationInfoList.Where(info => info.Code.Equals(code, System.StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if(locationInfo == null)
            {
                return GetMapLocationInfo("NAM");
            }
            return locationInfo;
        }

        /// <summary>
        /// Any failure, including a null session or settings store, is caught and gives null, so
        /// callers must read null as "no saved default". Page names are matched case-insensitively
        /// under the current culture.
        /// </summary>
        public static SearchToolboxDefault GetSearchToolboxDefault(ClientSession currentSession, string hostPageName)
        {
            try
            {
                // SearchToolboxDefaults is read first. A page with no entry there is then looked
                // up in ContentSearchToolboxDefaults, where content search defaults are saved.
                foreach (var settingName in new[] { SearchToolboxDefaults, ContentSearchToolboxDefaults })
                {
                    var setting = currentSession.UserSettings.GetSetting(settingName);
                    if (setting != null && setting.ObjectCollection != null)
                    {
                        // Cast throws if the collection holds any other type, and the catch then
                        // returns null. A page with no saved entry in either setting gives null.
                        var match = setting.ObjectCollection.Cast<SearchToolboxDefault>().Where(
                            item => string.Compare(item.PageName, hostPageName, true) == 0).FirstOrDefault();
                        if (match != null)
                            return match;
                    }
                }
                return null;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// When isContentSearch is false, the default, this writes to SearchToolboxDefaults.
        /// Because GetSearchToolboxDefault checks that key first, a page saved under both keys
        /// reads back its non-content entry.
        /// </summary>
        public static void SetDefaultSearchToolboxFolderInfo(ClientSession currentSession, string hostPageName, Guid folderID, bool isRecentItemsFolder, bool isContentSearch = false)
        {
            try
            {
                var settingName = isContentSearch ? ContentSearchToolboxDefaults : SearchToolboxDefaults;
                var setting = currentSession.UserSettings.GetSetting(settingName);
                // A setting missing here is created only in memory; it becomes stored through
                // SetLocalSetting at the end.
                if (setting == null)
                {
                    setting = new UserPersonalizationSetting()
                    {
                        SettingName = settingName
                    };
                }

                if (setting.ObjectCollection == null)
                    setting.ObjectCollection = new List<ISerializor>();

                // Page names are matched ordinally, ignoring case. A match is updated in place, so
                // a page keeps one entry per key as long as every write goes through this method.
                // If the collection holds another type, Cast throws and the silent catch ends the
                // call without saving.
                var xF = setting.ObjectCollection.Cast<SearchToolboxDefault>().Where(
                       item => string.Compare(item.PageName, hostPageName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();

                if (xF != null)
                {
                    xF.FolderID = folderID;
                    xF.IsRecentItemsFolder = isRecentItemsFolder;
                }
                else
                {
                    setting.ObjectCollection.Add(new SearchToolboxDefault(hostPageName, folderID) { IsRecentItemsFolder = isRecentItemsFolder });
                }

                // Saves the whole setting, including the entry changed or appended above. An
                // exception from any earlier step lands in the empty catch, so the caller gets no
                // sign that nothing was saved.
                currentSession.UserSettings.SetLocalSetting(setting);
            }
            catch
            {
                // fire and forget don't care if this fails
            }
        }

        /// <summary>
        /// Always returns a list, never null: a missing setting, a missing collection or a failed
        /// cast all give an empty list. The Select is an identity projection, and ToList builds a
        /// new list, so adding or removing items in the result does not change the stored
        /// collection.
        /// </summary>
        public static List<SessionWorkspaceSettings> GetSessionWorkspaceSettings(ClientSession currentSession)
        {
            try
            {
                var setting = currentSession.UserSettings.GetSetting(SessionWorkspaceSettings);
                if (setting != null && setting.ObjectCollection != null)
                {
                    var workingSettings = setting.ObjectCollection.Cast<SessionWorkspaceSettings>().Select(item => { return item; });
                    return workingSettings.ToList();
                }
                else
                    return new List<SessionWorkspaceSettings>();

            }
            catch
            {
                return new List<SessionWorkspaceSettings>();
            }
        }

        /// <summary>
        /// Clears the stored collection in place and saves only when it held items, so an absent or
        /// already empty setting causes no write. Unlike the other setting methods here, a failure
        /// is rethrown wrapped in a helper exception.
        /// </summary>
        public static void ClearSessionWorkspaceSettings(ClientSession currentSession)
        {
            try
            {
                var setting = currentSession.UserSettings.GetSetting(SessionWorkspaceSettings);
                if (setting != null && setting.ObjectCollection != null && setting.ObjectCollection.Any())
                {
                    setting.ObjectCollection.Clear();
                    currentSession.UserSettings.SetLocalSetting(setting);
                }
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.HelperPelneRexException.FailedToClearTheSessionWorkspaceSettings(ex);
            }
        }

        /// <summary>
        /// Entries are keyed by TabIndex. If an entry with the same tab index exists, its
        /// ExtraDetails and FileIDs are overwritten from workspaceSetting and the passed object
        /// itself is not stored. Otherwise the passed object is appended. For example, saving tab 2
        /// twice leaves one entry for tab 2 holding the second call's details. As with the search
        /// toolbox setter, failures are swallowed.
        /// </summary>
        public static void SetSessionWorkspaceSetting(ClientSession currentSession, SessionWorkspaceSettings workspaceSetting)
        {
            try
            {
                var setting = currentSession.UserSettings.GetSetting(SessionWorkspaceSettings);
                if (setting == null)
                {
                    setting = new UserPersonalizationSetting()
                    {
                        SettingName = SessionWorkspaceSettings
                    };
                }

                if (setting.ObjectCollection == null)
                    setting.ObjectCollection = new List<ISerializor>();

                var xF = setting.ObjectCollection.Cast<SessionWorkspaceSettings>().Where(
                       item => item.TabIndex == workspaceSetting.TabIndex).FirstOrDefault();

                if (xF != null)
                {
                    xF.TabIndex = workspaceSetting.TabIndex;
                    xF.ExtraDetails = workspaceSetting.ExtraDetails;
                    xF.FileIDs = workspaceSetting.FileIDs;                   
                }
                else
                {                    
                    setting.ObjectCollection.Add(workspaceSetting);
                }

                currentSession.UserSettings.SetLocalSetting(setting);
            }
            catch
            {
                // fire and forget don't care if this fails
            }
        }

        /// <summary>
        /// Builds a new list on each call. It sorts the built-in feeds by title with OrderBy and
        /// then inserts one more feed at index 0, so that feed always comes first whatever the sort
        /// order. The boolean passed to NewsFeedDetail is true for only a few feeds.
        /// </summary>
        public static List<NewsFeedDetail> GetDefaultNewsFeeds()
        {
            var result = new List<NewsFeedDetail>();

            result.Add(new NewsFeedDetail("Unmarketing", "https://feeds.feedburner.com/unmarketing", false));
            result.Add(new NewsFeedDetail("Heidi Cohen", "https://feeds.feedburner.com/HeidiCohen", false));            
            result.Add(new NewsFeedDetail("WebProNews", "https://www.webpronews.com/feed", true));
            result.Add(new NewsFeedDetail("Digital Marketer", "https://www.digitalmarketer.com/blog/feed", false));
            result.Add(new NewsFeedDetail("Occam's Razor", "https://feeds2.feedburner.com/OccamsRazorByAvinash", false));
            result.Add(new NewsFeedDetail("Eugen Oprea", "https://feeds.feedburner.com/eugenoprea", false));
            result.Add(new NewsFeedDetail("Analytics Talk", "https://feeds.feedburner.com/analyticstalk", true));
            result.Add(new NewsFeedDetail("Bryan Eisenberg", "https://feeds.feedburner.com/BryanEisenberg", false));
            result.Add(new NewsFeedDetail("Conversion Rate Experts", "https://feeds.feedburner.com/ConversionRateExperts", false));
            result.Add(new NewsFeedDetail("Online Behavior", "https://feeds.feedburner.com/Online-Behavior", false));
            result.Add(new NewsFeedDetail("Invesp", "https://feeds2.feedburner.com/invesp", false));
            result.Add(new NewsFeedDetail("Unbounce", "https://unbounce.com/feed/", true));
            result.Add(new NewsFeedDetail("Adweek", "https://www.adweek.com/feed/", false));
            result.Add(new NewsFeedDetail("Direct Marketing News", "https://feeds.feedburner.com/DMNewsHome", false));
            result.Add(new NewsFeedDetail("Forrester Research", "https://go.forrester.com/blogs/feed", false));
            result.Add(new NewsFeedDetail("Chief Marketing Technologist Blog", "https://chiefmartec.com/feed/", true));

            var sortedResult = result.OrderBy(nf => nf.Title).ToList();
            sortedResult.Insert(0, new NewsFeedDetail("Pelnerex Global Blog", "https://www.pelnerexglobal.example/blog/feed", false));

            return sortedResult;
        }
    }

    /// <summary>
    /// Describes one map region. All properties are get-only and set once in the constructor, so an
    /// entry cannot change, though the shared list holding the entries can.
    /// </summary>
    public class MapLocationInfo
    {
        public MapLocationInfo(string displayName, string code, int zoomLevel, double latitude, double longtitude)
        {
            DisplayName = displayName;
            Code = code;
            ZoomLevel = zoomLevel;
            Latitude = latitude;
            Longtitude = longtitude;
        }

        public string DisplayName { get; }
        public string Code { get; }
        public int ZoomLevel { get; }
        public double Latitude { get; }
        public double Longtitude { get; }
    }
}

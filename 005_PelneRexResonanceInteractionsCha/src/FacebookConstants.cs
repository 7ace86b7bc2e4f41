/*
 * Collects the fixed Facebook Graph endpoints, versioned Graph and graph-video base URLs,
 * permission scope lists, FQL text, URL format strings and small numeric settings used by the
 * Facebook channel. Nothing here has behaviour. Several strings carry {0} and {1} placeholders to
 * be filled by composite formatting, and some end in '=' or '/' so that a value can be appended.
 * The exact punctuation of each literal is part of its contract.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Marks the literals below as not for translation by localization tooling.
    /// </summary>
    [Localizable(false)]
    public static class FacebookConstants
    {
        public static readonly Uri EventsUrl = new Uri("https://www.facebook.com/events/");

        public static readonly Uri FqlGraphUrl = new Uri("https://graph.facebook.com/fql");

        public static readonly Uri DeveloperApplicationsUrl = new Uri("https://graph.facebook.com/me/applications/developer");

        public static readonly Uri AuthorizeUrl = new Uri("https://graph.facebook.com/oauth/authorize");

        public static readonly Uri AccessTokenUrl = new Uri("https://graph.facebook.com/oauth/access_token");

        /// <summary>
        /// FQL multi-query with two named queries. 'comments' pages through a post's comments,
        /// newest first: {0} is the post id, {1} the row offset and {2} the row count of the LIMIT
        /// clause. 'profile' then reads the authors by selecting from #comments, the result of the
        /// first query. In the verbatim string, \"" yields \" around {0}. Example: "123_456", 0 and
        /// 25 give post_id = \"123_456\" ... LIMIT 0,25.
        /// </summary>
        public const String CommentsQueryString = @"'comments': 'SELECT id, fromid, text, likes,time FROM comment WHERE post_id = \""{0}\"" ORDER BY time desc LIMIT {1},{2}', 'profile':'SELECT id, pic_square, type, name, username, url FROM profile WHERE id IN (SELECT fromid FROM #comments)'";

        public const String LoginSucessUri = "https://www.facebook.com/connect/login_success.html";

        public const String APIVersion = "7.0";

        public const String CustomAudiencePermission = "ads_management,business_management";

        /// <summary>
        /// {0} is the Graph object id whose picture is requested.
        /// </summary>
        public const String PictureUrlFormat = "https://graph.facebook.com/{0}/picture";

        public const String MyAccountsAPIUrl = "https://graph.facebook.com/me/accounts";

        public const String GraphUrl = "https://graph.facebook.com/";

        /// <summary>
        /// Ends with 'post_id=' and no quote, so the caller's post id is appended directly after
        /// the equals sign.
        /// </summary>
        public const String RetrievePostInfoQuery = "SELECT comment_info, like_info FROM stream WHERE post_id=";

        public const String MeGraphUrl = "https://graph.facebook.com/me";
        
        /// <summary>
        /// The versioned Graph base URLs end with a slash, so a relative node or edge path can be
        /// appended.
        /// </summary>
        public const String GraphUrlVersion22 = "https://graph.facebook.com/v22.0/";

        public const String GraphUrlVersion23 = "https://graph.facebook.com/v23.0/";
        
        public const String GraphUrlVersion24 = "https://graph.facebook.com/v24.0/";
        
        // Reference https://developers.facebook.com/docs/graph-api/changelog/v8.0-to-be-deprecated/#deprecated-permissions
        public const String PermissionVersion6 = "public_profile,email,manage_pages,publish_pages ";
        
        public const String Permission = "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement";

        // Facebook has changed some permissions for v8.0
        // Reference https://developers.facebook.com/docs/graph-api/changelog/v8.0-to-be-deprecated/#deprecated-permissions
        public const String MarketingPermissionVersion6 = "ads_management,manage_pages,ads_read,publish_pages ,business_management";
        
        public const String MarketingPermission = "ads_management,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,ads_read,pages_manage_posts,pages_manage_engagement,business_management";

        public const String AdSetInfoForRetrieval = "bid_amount,optimization_goal,billing_event,budget_remaining,daily_budget,end_time,bid_strategy,lifetime_budget,name,targeting";

        /// <summary>
        /// {0} is the object id and {1} the access token; only the website_url field is requested.
        /// </summary>
        public const String AppWebsiteUrlAPIFormat = "https://graph.facebook.com/{0}?fields=website_url&access_token={1}";

        public const String PageFeedUrl = "https://graph.facebook.com/{0}/feed";

        /// <summary>
        /// {0} is the node id and {1} the access token placed in the query string.
        /// </summary>
        public const String RetrievePostWithAccessTokenUrlFormat = "https://graph.facebook.com/{0}?access_token={1}";

        /// <summary>
        /// Video calls use the separate graph-video host, at the same API versions as the Graph
        /// base URLs above.
        /// </summary>
        public const String GraphVideoURLVersion22 = "https://graph-video.facebook.com/v22.0/";

        public const String GraphVideoURLVersion23 = "https://graph-video.facebook.com/v23.0/";
        
        public const String GraphVideoURLVersion24 = "https://graph-video.facebook.com/v24.0/";

        public const String OfflineEventPermission = "ads_management, business_management";
        
        public const String LookalikePermission = "ads_management, business_management, pages_read_engagement";
        
        public const String CustomAudienceAllowedType = "CUSTOM,ENGAGEMENT";
        
        public const String AgeRangeDisplayValue = "[Age range]";

        public const String AgeRangeKey = "agerange";
        
        public const String FacebookAudienceFolderName = "FB";
        
        public const String LimitedDataUseOptionLdu = "LDU";
        
        // Country US
        public const Int32 LimitedDataUseCountryUs = 1;
        
        public const Int32 FileNameLength = 38;
        
        public const Int32 MaxFilePathLength = 260;
        
        public const Int32 LookalikeStartRatio = 0;

        public const Int32 LookalikeRatio = 1;
        
    }
}

/*
 * Wraps the Facebook Graph API for one channel: sign-in links and tokens, page posts and comments,
 * page insights, offers, and the ad flow of campaign, ad set, creative and ad, plus custom
 * audiences, lookalikes and offline event uploads. Every request goes through one OAuthFacebook
 * helper, and its Token is mutable state shared by all methods of an instance. Calls that replace
 * it (ReplaceUserTokenWithPageToken, CreateOffer) change the identity used by every later call on
 * the same connection. The constructor picks versioned base URLs that many calls use, while others
 * still build URLs on the unversioned Graph host. Metadata reads for the user, accounts, pages, ad
 * accounts and countries can be cached per token through FacebookReadCache when a positive cache
 * time is configured. Failures are either logged and rethrown, or parsed into a Facebook error and
 * rethrown as a domain exception that carries message, code, subcode and trace id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Holds one OAuth helper, a retry limit and two base URLs. Apart from the helper's token, the
    /// instance keeps no request state, so the order of calls matters only where a method swaps
    /// that token.
    /// </summary>
    public class FacebookConnection
    {
        /// <summary>
        /// Carries the app credentials, redirect URI, scope, timeout, channel and retry limit, and
        /// performs every HTTP call in this class. Its Token property is also read to build cache
        /// keys, so replacing it moves later reads onto a separate cache entry.
        /// </summary>
        private readonly OAuthFacebook _oAuthFacebook;
        /// <summary>
        /// Ceiling used by AddUserToCustomAudience for transient failures. With the default of 0,
        /// the first transient failure raises the counter to 1, which is already at or above 0, so
        /// it throws without waiting or retrying. With 3, the first two failures each wait a minute
        /// and retry, and the third throws, giving at most three attempts.
        /// </summary>
        private readonly int _retryLimit;

        /// <summary>
        /// Builds a connection without assigning a token here. Requests that depend on the helper's
        /// own token need one to be set later, for example through ReplaceUserTokenWithPageToken.
        /// </summary>
        public FacebookConnection(
            string consumerKey,
            string consumerSecret,
            string redirectURI,
            string permissionScope,
            ApiVersion apiVersion = ApiVersion.V7,
            int? requestTimeout = default,
            int retryLimit = 0,
            ChannelBase channel = null)
        {
            // The retry limit is handed to the helper as well as kept in _retryLimit, so both the
            // helper and the upload retry loop below receive the same value.
            _oAuthFacebook = new OAuthFacebook(consumerKey, consumerSecret, redirectURI, permissionScope, requestTimeout, channel, retryLimit);
            UseImpersonation = false;
            _retryLimit = retryLimit;
            // Only V22 and V23 are mapped explicitly. Every other value, including the default V7,
            // falls to the default branch and targets v24.0. Both base URLs end in a slash, so
            // callers append relative paths without a leading slash.
            switch (apiVersion)
            {
                case ApiVersion.V22:
                    this.GraphApiUrl = "https://graph.facebook.com/v22.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v22.0/";
                    break;
                case ApiVersion.V23:
                    this.GraphApiUrl = "https://graph.facebook.com/v23.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v23.0/";
                    break;
                default:
                    this.GraphApiUrl = "https://graph.facebook.com/v24.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v24.0/";
                    break;
            }
        }

        /// <summary>
        /// Same as the other constructor, but seeds the helper with an existing token so
        /// token-bearing calls can be made at once.
        /// </summary>
        public FacebookConnection(
            string consumerKey,
            string consumerSecret,
            string authToken,
            string redirectURI,
            string permissionScope,
            ApiVersion apiVersion = ApiVersion.V7,
            int? requestTimeout = default,
            int retryLimit = 0,
            ChannelBase channel = null)
        {
            // The object initializer runs after the OAuthFacebook constructor, so the supplied
            // authToken replaces anything that constructor may have set.
            _oAuthFacebook = new OAuthFacebook(consumerKey, consumerSecret, redirectURI, permissionScope, requestTimeout, channel, retryLimit)
            {
                Token = authToken
            };
            UseImpersonation = false;
            _retryLimit = retryLimit;
            // Same version mapping as the other constructor. Any unlisted version, including the
            // default V7, resolves to v24.0.
            switch (apiVersion)
            {
                case ApiVersion.V22:
                    this.GraphApiUrl = "https://graph.facebook.com/v22.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v22.0/";
                    break;
                case ApiVersion.V23:
                    this.GraphApiUrl = "https://graph.facebook.com/v23.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v23.0/";
                    break;
                default:
                    this.GraphApiUrl = "https://graph.facebook.com/v24.0/";
                    this.GraphVideoApiUrl = "https://graph-video.facebook.com/v24.0/";
                    break;
            }
        }

        /// <summary>
        /// A public switch that starts false in both constructors. Callers may set it through the
        /// property.
        /// </summary>
        public bool UseImpersonation { get; set; }
        /// <summary>
        /// Versioned Graph base URL ending in a slash. Because it is also part of every cache key,
        /// cached replies from different API versions stay under different keys.
        /// </summary>
        private string GraphApiUrl { get; set; }
        /// <summary>
        /// Versioned base for the separate video-upload host. Within this class, only
        /// CreateVideoPagePost builds URLs from it.
        /// </summary>
        private string GraphVideoApiUrl { get; set; }

        /// <summary>
        ///     Gets the authentication URL to authenticate with Facebook
        /// </summary>
        /// <returns>Returns the URL to be opened in the browser to get the verification pin.</returns>
        public string GetAuthenticationURL()
        {
            try
            {
                // Delegates to the helper. Like most methods here, a failure is logged first and
                // then rethrown with a bare throw, which keeps the original exception type and
                // stack trace for the caller.
                return _oAuthFacebook.AuthorizationLinkGet();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the app token to make requests against the Facebook API on behalf of the app. Do not expose this token to the public.
        /// </summary>
        /// <returns>Returns the app token to be used making requests against the Facebook Graph API.</returns>
        public string GetAppToken()
        {
            try
            {
                // Returns whatever app token the helper produces. The helper's current user or
                // page token is not used for this call.
                return _oAuthFacebook.AppTokenGet();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Replaces the user token with a page token so after this call all actions are made on behalf of the page
        /// </summary>
        /// <param name="pageToken"></param>
        public void ReplaceUserTokenWithPageToken(string pageToken)
        {
            try
            {
                // Overwrites the shared token. Every later call on this connection, and the cache
                // key used by GetCachedResponse and GetCachedList, now uses the page token, until
                // it is replaced again.
                _oAuthFacebook.Token = pageToken;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the website url for the Facebook app
        /// </summary>
        /// <param name="appID">The id of your Facebook app</param>
        /// <param name="appToken">The access token of your Facebook app</param>
        /// <returns>Returns the website url for the Facebook app</returns>
        public string GetAppWebsiteURL(string appID, string appToken)
        {
            try
            {
                // Returned unchanged when the reply is empty or has no website_url key, so callers
                // get an empty string rather than null in those cases.
                var websiteURL = string.Empty;

                // Uses the unversioned Graph host and puts the supplied app token in the query
                // string. For that reason the request passes false as the last WebRequest
                // argument, as other calls that carry their own access_token do.
                var url = string.Format("https://graph.facebook.com/{0}?fields=website_url&access_token={1}", appID, appToken);
                // Deserializes the reply as a flat string map. Numeric values convert to strings,
                // but a nested object value makes Json.NET throw, which the catch logs and
                // rethrows.
                var results = JsonConvert.DeserializeObject<Dictionary<string, string>>(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false));

                // An empty or null reply short-circuits to the empty default without scanning.
                if (results == null || !results.Any())
                {
                    return websiteURL;
                }

                // Linear scan with a case-sensitive match. For {"website_url":"x","id":"1"}, the
                // result is "x". If the key is absent, the loop finishes and the empty default is
                // returned.
                foreach (var item in results)
                {
                    if (string.Equals(item.Key, "website_url", StringComparison.InvariantCulture))
                    {
                        websiteURL = item.Value;
                        break;
                    }
                }

                return websiteURL;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Creates a post on the feed of the given page.
        /// </summary>
        /// <param name="post">The post to be created.</param>
        /// <param name="action">The actions to be displayed with the post.</param>
        /// <param name="pageID">The unique ID for the page that the post will be linked to.</param>
        /// <returns>Returns the id of the message posted to the target Facebook Page's Feed</returns>
        public string SendPost(FacebookPostTemplate post, FacebookAction action, string pageID)
        {
            // Only StandardPost templates produce a request. Any other post type skips the whole
            // block and reaches the empty-string return after the catch.
            try
            {
                if (post.Type == PostType.StandardPost)
                {
                    // A blank message is rejected before anything is sent. This exception is
                    // itself caught below and re-raised through the Facebook error path, so
                    // callers receive the Facebook exception type rather than the user exception.
                    if (string.IsNullOrWhiteSpace(post.Message))
                    {
                        throw FacebookUserException.NoMessageSuppliedWithThePost();
                    }
                    // Builds an x-www-form-urlencoded body. Each value is URL-encoded, and every
                    // later field is prefixed with an ampersand because message is always written
                    // first.
                    var parameters = new StringBuilder(128);
                    parameters.Append("message=").Append(System.Web.HttpUtility.UrlEncode(post.Message));

                    // When the picture comes from a content file or a URL and PictureURL is set,
                    // that URL is sent both as picture and as link. The body can then hold a
                    // second link field if AttachLink also supplies one.
                    if ((post.PictureSource == PictureSource.ImageContentFile) || (post.PictureSource == PictureSource.URL))
                    {
                        if (!string.IsNullOrWhiteSpace(post.PictureURL))
                        {
                            parameters.Append("&picture=").Append(System.Web.HttpUtility.UrlEncode(post.PictureURL));
                            parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(post.PictureURL));
                        }
                    }

                    // Link metadata is added only when AttachLink is set, and each of link, name,
                    // description and caption is added only when non-blank.
                    if (post.AttachLink)
                    {
                        if (!string.IsNullOrWhiteSpace(post.Link))
                        {
                            parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(post.Link));
                        }

                        if (!string.IsNullOrWhiteSpace(post.LinkName))
                        {
                            parameters.Append("&name=").Append(System.Web.HttpUtility.UrlEncode(post.LinkName));
                        }

                        if (!string.IsNullOrWhiteSpace(post.LinkDescription))
                        {
                            parameters.Append("&description=").Append(System.Web.HttpUtility.UrlEncode(post.LinkDescription));
                        }

                        if (!string.IsNullOrWhiteSpace(post.Caption))
                        {
                            parameters.Append("&caption=").Append(System.Web.HttpUtility.UrlEncode(post.Caption));
                        }
                    }
                    // The action is serialized to JSON by the action object and URL-encoded as one
                    // value.
                    if (action != null)
                    {
                        parameters.Append("&actions=").Append(System.Web.HttpUtility.UrlEncode(action.GetJSON()));
                    }
                    // Posts through this method are always published immediately. There is no
                    // draft path here.
                    parameters.Append("&published=true");
                    // Targets the page feed on the unversioned Graph host. pageID is inserted as
                    // given, and the helper's own token is used, since true is passed as the last
                    // argument.
                    var url = string.Format("https://graph.facebook.com/{0}/feed", pageID);
                    // The JSON reply is turned into an XElement rooted at "post", and the new post
                    // id is read from its id attribute.
                    var element = JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), true), "post");

                    string idVal = null;
                    if (element.Attribute("id") != null)
                    {
                        idVal = element.Attribute("id")?.Value;
                    }

                    // Returns null, not an empty string, when the reply has no id attribute.
                    return idVal;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the blank-message check above, is parsed for Facebook
                // error details from its message text, flattened by HandleFacebookError, and
                // rethrown as the Facebook error exception with message, code, subcode and trace
                // id.
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }

            // Reached only when the post type is not StandardPost.
            return string.Empty;
        }

        /// <summary>
        ///     Creates a broadcast post on the feed of the given page.
        /// </summary>
        /// <param name="post">The post to be created.</param>
        /// <param name="action">The actions to be displayed with the post.</param>
        /// <param name="pageID">The unique ID for the page that the post will be linked to.</param>
        /// <returns>Returns the id of the message posted to the target Facebook Page's Feed</returns>
        public string SendPost(FacebookBroadcastPostTemplate post, FacebookAction action, string pageID)
        {
            // Mirrors the FacebookPostTemplate overload field for field for broadcast templates. A
            // change to the request format should be made in both overloads to keep them in step.
            try
            {
                if (post.Type == PostType.StandardPost)
                {
                    // Rejected before any request. The catch below converts this into the Facebook
                    // error exception, like any other failure.
                    if (string.IsNullOrWhiteSpace(post.Message))
                    {
                        throw FacebookUserException.NoMessageSuppliedWithThePost();
                    }

                    var parameters = new StringBuilder(128);
                    parameters.Append("message=").Append(System.Web.HttpUtility.UrlEncode(post.Message));

                    // Picture handling as in the other overload: PictureURL is sent as both
                    // picture and link when the source is a content file or a URL.
                    if ((post.PictureSource == PictureSource.ImageContentFile) || (post.PictureSource == PictureSource.URL))
                    {
                        if (!string.IsNullOrWhiteSpace(post.PictureURL))
                        {
                            parameters.Append("&picture=").Append(System.Web.HttpUtility.UrlEncode(post.PictureURL));
                            parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(post.PictureURL));
                        }
                    }

                    if (post.AttachLink)
                    {
                        if (!string.IsNullOrWhiteSpace(post.Link))
                        {
                            parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(post.Link));
                        }

                        if (!string.IsNullOrWhiteSpace(post.LinkName))
                        {
                            parameters.Append("&name=").Append(System.Web.HttpUtility.UrlEncode(post.LinkName));
                        }

                        if (!string.IsNullOrWhiteSpace(post.LinkDescription))
                        {
                            parameters.Append("&description=").Append(System.Web.HttpUtility.UrlEncode(post.LinkDescription));
                        }

                        if (!string.IsNullOrWhiteSpace(post.Caption))
                        {
                            parameters.Append("&caption=").Append(System.Web.HttpUtility.UrlEncode(post.Caption));
                        }
                    }
                    if (action != null)
                    {
                        parameters.Append("&actions=").Append(System.Web.HttpUtility.UrlEncode(action.GetJSON()));
                    }
                    // Always published immediately. The feed URL uses the unversioned host and the
                    // helper's token.
                    parameters.Append("&published=true");
                    var url = string.Format("https://graph.facebook.com/{0}/feed", pageID);
                    var element = JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), true), "post");

                    string idVal = null;

                    if (element.Attribute("id") != null)
                    {
                        idVal = element.Attribute("id")?.Value;
                    }

                    // Null when the reply carries no id attribute. The empty string below is
                    // returned only for non-standard post types.
                    return idVal;
                }
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }

            return string.Empty;
        }

        /// <summary>
        ///     Gets the details for a specific post
        /// </summary>
        /// <param name="id">The id of the post to be retrieved.</param>
        /// <param name="pageToken">The token used to access the page's feed.</param>
        /// <returns>Returns the details for a specific post</returns>
        public XElement RetreivePost(string id, string pageToken)
        {
            // Takes one of two paths depending on whether a page token is supplied. Both parse the
            // reply into an XElement rooted at "post".
            try
            {
                // With a page token, the token goes into the query string and false is passed as
                // the last argument, so the helper's own token is not used.
                if (!string.IsNullOrWhiteSpace(pageToken))
                {
                    var url = string.Format("https://graph.facebook.com/{0}?access_token={1}", id, pageToken);

                    var post = JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false), "post");

                    return post;
                }

                // Without a page token, the id is appended to the unversioned host and true is
                // passed, as the other calls that carry no access_token of their own do.
                var fullUrl = "https://graph.facebook.com//" + id;

                return JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, fullUrl, string.Empty, true), "post");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the current user's Facebook Pages
        /// </summary>
        /// <returns>Returns the current user's Facebook Pages</returns>
        public List<FacebookPage> GetFacebookPages()
        {
            try
            {
                // Lists the accounts edge of the current token's identity on the unversioned host.
                var url = "https://graph.facebook.com/me/accounts";

                var fbPages = _oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, true);
                // ExtractJson maps the raw reply into FacebookPage objects using the named
                // wrapper. Its out value is discarded.
                return JSONHelper.ExtractJson<List<FacebookPage>>(new[] { "facebookpagewrapper" }, fbPages, out _);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the comments for a given Facebook post
        /// </summary>
        /// <param name="id">The id of the post to get comments for.</param>
        /// <returns></returns>
        public XElement RetreivePostComments(string id)
        {
            try
            {
                // Asks for up to 1000 comments in one page. Any further pages are not followed
                // here. The paged overload below handles cursors.
                var fullUrl = "https://graph.facebook.com/" + id + "/" + "comments?limit=1000";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, fullUrl, string.Empty, true), "post");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the comments from a specified point for a given Facebook post
        /// </summary>
        /// <param name="id">The id of the post to get comments for.</param>
        /// <param name="limit">Specifies the amount of records to return.</param>
        /// <param name="code">The unique access code to the next post.</param>
        /// <returns></returns>
        public XElement RetreivePostComments(string id, int limit, string code)
        {
            try
            {
                // Builds the URL from the id and limit. Example: id "123" and limit 25 give the
                // path 123/comments?limit=25 on the unversioned host.
                var url = $"{"https://graph.facebook.com/" + id}/" + $"comments?limit={limit}";
                // A blank cursor requests the first page. Otherwise the after cursor from a
                // previous reply is appended. With code "abc", the example becomes
                // 123/comments?limit=25&after=abc.
                if (!string.IsNullOrWhiteSpace(code))
                {
                    url = url + "&after=" + code;
                }

                return JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, true), "post");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Insights

        /// <summary>
        ///     Gets details for the current user profile
        /// </summary>
        /// <returns>Returns the details for the current user profile</returns>
        public XElement GetCurrentUserDetails()
        {
            try
            {
                // Read through GetCachedResponse under the scope "me", so repeated calls within
                // the cache time do not hit the network. The reply is rooted at "user".
                return JSONHelper.ParseJSON(GetCachedResponse("me", "https://graph.facebook.com/me"), "user");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the raw reply text for url, either from FacebookReadCache or from a fresh GET.
        /// The scope string, not the URL, distinguishes cache entries, so each call site must pass
        /// a scope unique to the data it reads.
        /// </summary>
        private string GetCachedResponse(string scope, string url)
        {
            var ttlMinutes = AppSettingsConfig.Plugins.Facebook.MetadataCacheMinutes;
            // Caching is bypassed when the configured minutes are zero or negative, or when there
            // is no token to key on, so anonymous or token-less reads are never shared.
            if (ttlMinutes <= 0 || string.IsNullOrWhiteSpace(_oAuthFacebook.Token))
            {
                return _oAuthFacebook.WebGetRequest(url);
            }
            // The key combines the current token with the versioned base URL and the scope.
            // Example: with token T and scope "me", the key is built from T and the base URL
            // followed by "|me". Different tokens or API versions therefore never share an entry.
            var key = FacebookReadCache.BuildKey(_oAuthFacebook.Token, GraphApiUrl + "|" + scope);
            // A hit returns the stored text without any HTTP request.
            if (FacebookReadCache.TryGet(key, out var cached))
            {
                return cached;
            }
            // On a miss, the GET runs first and its text is stored for the configured minutes. If
            // the GET throws, nothing is stored and the exception reaches the caller.
            var fresh = _oAuthFacebook.WebGetRequest(url);
            FacebookReadCache.Set(key, fresh, TimeSpan.FromMinutes(ttlMinutes));
            return fresh;
        }

        /// <summary>
        /// Same cache rules as GetCachedResponse, but for a list produced by the fetch delegate.
        /// The list is stored as JSON text.
        /// </summary>
        private List<T> GetCachedList<T>(string scope, Func<List<T>> fetch)
        {
            var ttlMinutes = AppSettingsConfig.Plugins.Facebook.MetadataCacheMinutes;
            if (ttlMinutes <= 0 || string.IsNullOrWhiteSpace(_oAuthFacebook.Token))
            {
                // With caching off or no token, the delegate runs every time.
                return fetch();
            }
            var key = FacebookReadCache.BuildKey(_oAuthFacebook.Token, GraphApiUrl + "|" + scope);
            if (FacebookReadCache.TryGet(key, out var cached))
            {
                // A hit is deserialized again on each call, so every caller gets its own list
                // instance and changes to it do not alter the cached copy.
                return JsonConvert.DeserializeObject<List<T>>(cached);
            }
            // The delegate's result is serialized for storage and the original list is returned.
            // An exception from the delegate skips the store entirely.
            var fresh = fetch();
            FacebookReadCache.Set(key, JsonConvert.SerializeObject(fresh), TimeSpan.FromMinutes(ttlMinutes));
            return fresh;
        }

        /// <summary>
        ///     Gets the details for all pages that the current user can see.
        /// </summary>
        /// <returns>Returns the details for all pages that the current user can see.</returns>
        public XElement GetUserPages()
        {
            // Cached under the scope "accounts". Unlike the neighbouring methods, there is no
            // log-and-rethrow wrapper here, so errors propagate unlogged from this method.
            return JSONHelper.ParseJSON(GetCachedResponse("accounts", "https://graph.facebook.com/me/accounts"), "accounts");
        }

        /// <summary>
        ///     Gets the details for a specific page.
        /// </summary>
        /// <param name="id">The unique id of the page to get details for.</param>
        /// <returns></returns>
        public XElement GetPageDetails(string id)
        {
            try
            {
                // The scope includes the page id, so each page is cached separately per token.
                // Example: page 42 is stored under the scope "page:42".
                return JSONHelper.ParseJSON(GetCachedResponse("page:" + id, "https://graph.facebook.com/" + id), "page");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the total reach for the given page over the past 7 day period.
        /// </summary>
        /// <param name="id">The unique id of the page.</param>
        /// <returns></returns>
        public XElement GetWeeklyTotalReach(string id)
        {
            try
            {
                // Not cached. It reads the page_impressions_unique insight on the unversioned host
                // with the helper's token and roots the XML at "weeklyTotalReach".
                var url = "https://graph.facebook.com/" + id + "/" + "insights/page_impressions_unique";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "weeklyTotalReach");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the 28-day count of unique people who have engaged with the page.
        /// </summary>
        /// <param name="id">The unique id of the page.</param>
        /// <returns></returns>
        public XElement GetPeopleEngaged(string id)
        {
            try
            {
                // Requests the page_engaged_users metric for the days_28 period. Not cached.
                var url = "https://graph.facebook.com/" + id + "/" + "insights/page_engaged_users/days_28/";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "peopleEngaged");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the information for a particular post to a page.
        /// </summary>
        /// <param name="id">The unique id of the post.</param>
        /// <param name="pageToken">The token used to access the pages wall.</param>
        /// <returns></returns>
        /// <summary>
        /// A GET on the connection's Graph API version (e.g. "{pageId}/feed?fields=..."), with the
        /// connection's token; the raw JSON reply. Read by the client's Facebook feed page part.
        /// </summary>
        public string GetGraphJson(string relativeUrl)
        {
            try
            {
                // TrimStart removes leading slashes because GraphApiUrl already ends in one.
                // Example: "/123/feed?fields=id" becomes the base URL followed by
                // "123/feed?fields=id". The raw JSON is returned unparsed.
                return _oAuthFacebook.WebGetRequest(GraphApiUrl + relativeUrl.TrimStart('/'));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public XElement GetPostInfo(string id, string pageToken)
        {
            try
            {
                // Uses the versioned base with the page token in the query string. One request
                // returns comments, likes and reactions, and the XML is rooted at "status".
                var url = GraphApiUrl + id + "?fields=comments,likes,reactions&access_token=" + pageToken;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false), "status");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets a summary of the comments for a given post.
        /// </summary>
        /// <param name="postID">The unique id of the post.</param>
        /// <param name="pageToken">The token used to access the pages wall.</param>
        /// <returns></returns>
        public XElement GetCommentsSummary(string postID, string pageToken)
        {
            try
            {
                // summary=true asks for the summary block with the comment list. The page token
                // travels in the query string, so false is passed as the last argument.
                var url = "https://graph.facebook.com/" + postID + "/comments?summary=true&access_token=" + pageToken;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false), "summary");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the "from" field of an object, to check whether an id represents a page.
        /// </summary>
        /// <param name="objectID">The unique id of the object being checked.</param>
        /// <returns></returns>
        public XElement GetObjectFrom(string objectID)
        {
            try
            {
                // Requests only the from field of the object, which lets callers compare the
                // author with a page id. The helper's token is used.
                var url = "https://graph.facebook.com/" + objectID + "?fields=from";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "data");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        /// <summary>
        ///     Checks that the given Facebook video has finished processing.
        /// </summary>
        /// <param name="videoID"></param>
        /// <returns></returns>
        public bool VerifyVideoUpload(string videoID)
        {
            // Polls the video's status until it reports ready, reports an error, or the attempt
            // budget runs out. The calling thread is blocked for the whole wait.
            try
            {
                var attempts = 0;
                var process = true;
                // The loop continues while polling is still wanted and attempts are at or below
                // 30. Each still-processing result waits 30 seconds, so the worst case is 31
                // waits, about 15.5 minutes.
                while ((process) && (attempts <= 30))
                {
                    try
                    {
#pragma warning disable S1066 // Collapsible "if" statements should be merged
                        if (IsVideoReady(videoID) == VideoStatus.Success)
#pragma warning restore S1066 // Collapsible "if" statements should be merged
                        {
                            // A ready status ends the loop without counting an attempt.
                            process = false;
                        }
                        else if (IsVideoReady(videoID) == VideoStatus.Processing)
                        {
                            attempts++;
                            System.Threading.Thread.Sleep(30000);
                        }
                        else if (IsVideoReady(videoID) == VideoStatus.Error)
                        {
                            // An error status aborts at once. The inner catch logs it and
                            // rethrows, and the outer catch logs and rethrows again.
                            throw FacebookPelneRexException.VideoFailedToUpload();
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        throw;
                    }
                }
                // A count of 30 or more is reported as false, meaning the polling budget was
                // spent. A ready status reached earlier returns true.
                if (attempts >= 30)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Offers
        /// <summary>
        ///     Creates an offer that can be associated with a post.
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public string CreateOffer(FacebookPostTemplate template)
        {
            try
            {
                // Offers are created on the page's nativeoffers edge on the unversioned host. The
                // page id comes from the template's FacebookPage.
                var fullUrl = "https://graph.facebook.com/" + template.FacebookPage.PageID + "/" + "nativeoffers";

                // Form body for the offer. Title and message are URL-encoded, and the expiration
                // is sent as whole Unix seconds. Example: an expiration of 1970-01-02 00:00 is
                // sent as 86400.
                var fields = new StringBuilder(128);
                fields.AppendFormat("title={0}",
                    System.Web.HttpUtility.UrlEncode(template.OfferForBusiness.Title));
                fields.AppendFormat("&message={0}", System.Web.HttpUtility.UrlEncode(template.Message));
                fields.AppendFormat("&expiration_time={0}",
                    ConvertToUnixTimestamp(template.OfferForBusiness.ExpirationDate));


                // Each optional offer field is added only when non-blank. The claim limit is sent
                // as max_save_count.
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Terms))
                {
                    fields.AppendFormat("&terms={0}",
                        System.Web.HttpUtility.UrlEncode(template.OfferForBusiness.Terms));
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.ClaimLimit))
                {
                    fields.AppendFormat("&max_save_count={0}", template.OfferForBusiness.ClaimLimit);
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.RedemptionLink))
                {
                    fields.AppendFormat("&redemption_link={0}", template.OfferForBusiness.RedemptionLink);
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.RedemptionCode))
                {
                    fields.AppendFormat("&redemption_code={0}", template.OfferForBusiness.RedemptionCode);
                }
                // image_url depends only on PictureSource. Any source other than NoPicture sends
                // PictureURL, whether or not it holds a value.
                if (template.PictureSource != PictureSource.NoPicture)
                {
                    fields.AppendFormat("&image_url={0}", template.PictureURL);
                }
                //Configure coupon type
                switch (template.OfferForBusiness.CouponType)
                {
                    // In-store coupons send a barcode when a barcode type is chosen, otherwise an
                    // in-store code if one is given. Coupon types other than InStoreOnly and
                    // OnlineOnly add no coupon_type field.
                    case OfferOption.CouponType.InStoreOnly:
                        {
                            fields.Append("&coupon_type=in_store_only");
                            //Barcode Value
                            if (template.OfferForBusiness.BarcodeType != OfferOption.BarcodeType.NoCode)
                            {
                                // The enum name is uppercased, then the two UPC forms get an
                                // underscore. A name that uppercases to UPCA becomes UPC_A, one
                                // that uppercases to UPCE becomes UPC_E, and any other name is
                                // sent uppercased as is.
                                var barcodeType = template.OfferForBusiness.BarcodeType.ToString().ToUpper(CultureInfo.InvariantCulture);
                                if (string.Equals(barcodeType, "upca", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    barcodeType = "UPC_A";
                                }
                                else if (string.Equals(barcodeType, "upce", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    barcodeType = "UPC_E";
                                }
                                fields.AppendFormat("&barcode_type={0}", barcodeType);
                                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.BarcodeValue))
                                {
                                    fields.AppendFormat("&barcode_value={0}", template.OfferForBusiness.BarcodeValue);
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.InStoreCode))
                            {
                                fields.AppendFormat("&instore_code={0}", template.OfferForBusiness.InStoreCode);
                            }
                            break;
                        }
                    // Online coupons add the online code only when one is provided.
                    case OfferOption.CouponType.OnlineOnly:
                        {
                            fields.Append("&coupon_type=online_only");
                            if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.OnlineCode))
                            {
                                fields.AppendFormat("&online_code={0}", template.OfferForBusiness.OnlineCode);
                            }
                            break;
                        }
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Details))
                {
                    fields.AppendFormat("&details={0}", template.OfferForBusiness.Details);
                }

                // Builds one discount object with single-quoted keys. type is the enum name and
                // text is the offer title. Example: percentage_off with PercentValue 20 gives
                // {'type':'percentage_off','text':'<title>','value1':20}.
                var discountValues = new StringBuilder(128);
                discountValues.Append("{");
                discountValues.AppendFormat("'type':'{0}'", template.OfferForBusiness.DiscountType);
                discountValues.AppendFormat(",'text':'{0}'", template.OfferForBusiness.Title);
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.percentage_off)
                {
                    // The discount value is written back into the template's Value1 (and Value2
                    // for bogo) before use, so the caller's template is changed by this call.
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.PercentValue.ToString(CultureInfo.InvariantCulture);
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                }
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.cash_discount)
                {
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.DiscountValue.ToString(CultureInfo.InvariantCulture);
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                }
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.bogo)
                {
                    // For buy-one-get-one, BuyOne and GetOne become value1 and value2 in that
                    // order.
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.BuyOne.ToString();
                    template.OfferForBusiness.Value2 = template.OfferForBusiness.GetOne.ToString();
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value2))
                    {
                        discountValues.AppendFormat(",'value2':{0}", template.OfferForBusiness.Value2);
                    }
                }
                discountValues.Append("}");
                // The single discount object is wrapped in an array. The location type is always
                // sent as online, whatever the coupon type.
                fields.AppendFormat("&discounts=[{0}]", discountValues);
                fields.Append("&location_type=online");


                //The offer is sent using the page token
                _oAuthFacebook.Token = template.FacebookPage.PageToken;

                // By this point the shared token has just been set to the page token. It stays set
                // after return, so later calls on this connection act as the page. The reply is
                // rooted at "id".
                var post = JSONHelper.ParseJSON(
                    _oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, fields.ToString(), true), "id");

                string idVal = null;
                if (post.Attribute("id") != null)
                {
                    idVal = post.Attribute("id")?.Value;
                }

                // Null when the reply has no id attribute.
                return idVal;
            }
            catch (Exception ex)
            {
                // Every failure is converted to the Facebook error exception from the parsed error
                // details in the exception message.
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }

        }

        /// <summary>
        ///     Creates an offer that can be associated with a broadcast post.
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public string CreateOffer(FacebookBroadcastPostTemplate template)
        {
            // Broadcast version of CreateOffer. It builds the same fields in the same order, and
            // the two overloads should be changed together.
            try
            {
                // Same nativeoffers edge on the unversioned host, keyed by the template's page id.
                var fullUrl = "https://graph.facebook.com/" + template.FacebookPage.PageID + "/nativeoffers";

                var fields = new StringBuilder(128);
                fields.AppendFormat("title={0}", System.Web.HttpUtility.UrlEncode(template.OfferForBusiness.Title));
                fields.AppendFormat("&message={0}", System.Web.HttpUtility.UrlEncode(template.Message));
                fields.AppendFormat("&expiration_time={0}",
                    ConvertToUnixTimestamp(template.OfferForBusiness.ExpirationDate));


                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Terms))
                {
                    fields.AppendFormat("&terms={0}",
                        System.Web.HttpUtility.UrlEncode(template.OfferForBusiness.Terms));
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.ClaimLimit))
                {
                    fields.AppendFormat("&max_save_count={0}", template.OfferForBusiness.ClaimLimit);
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.RedemptionLink))
                {
                    fields.AppendFormat("&redemption_link={0}", template.OfferForBusiness.RedemptionLink);
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.RedemptionCode))
                {
                    fields.AppendFormat("&redemption_code={0}", template.OfferForBusiness.RedemptionCode);
                }
                if (template.PictureSource != PictureSource.NoPicture)
                {
                    fields.AppendFormat("&image_url={0}", template.PictureURL);
                }
                //Configure coupon type
                switch (template.OfferForBusiness.CouponType)
                {
                    case OfferOption.CouponType.InStoreOnly:
                        {
                            fields.Append("&coupon_type=in_store_only");
                            //Barcode Value
                            if (template.OfferForBusiness.BarcodeType != OfferOption.BarcodeType.NoCode)
                            {
                                // Same barcode naming as the other overload: UPCA and UPCE gain an
                                // underscore, and any other name is sent uppercased.
                                var barcodeType = template.OfferForBusiness.BarcodeType.ToString().ToUpper(CultureInfo.InvariantCulture);
                                if (string.Equals(barcodeType, "upca", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    barcodeType = "UPC_A";
                                }
                                else if (string.Equals(barcodeType, "upce", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    barcodeType = "UPC_E";
                                }
                                fields.AppendFormat("&barcode_type={0}", barcodeType);
                                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.BarcodeValue))
                                {
                                    fields.AppendFormat("&barcode_value={0}", template.OfferForBusiness.BarcodeValue);
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.InStoreCode))
                            {
                                fields.AppendFormat("&instore_code={0}", template.OfferForBusiness.InStoreCode);
                            }
                            break;
                        }
                    case OfferOption.CouponType.OnlineOnly:
                        {
                            fields.Append("&coupon_type=online_only");
                            if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.OnlineCode))
                            {
                                fields.AppendFormat("&online_code={0}", template.OfferForBusiness.OnlineCode);
                            }
                            break;
                        }
                }
                if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Details))
                {
                    fields.AppendFormat("&details={0}", template.OfferForBusiness.Details);
                }

                // Same single-object discount array. The template's Value1 and Value2 are
                // overwritten here too.
                var discountValues = new StringBuilder(128);
                discountValues.Append("{");
                discountValues.AppendFormat("'type':'{0}'", template.OfferForBusiness.DiscountType);
                discountValues.AppendFormat(",'text':'{0}'", template.OfferForBusiness.Title);
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.percentage_off)
                {
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.PercentValue.ToString(CultureInfo.InvariantCulture);
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                }
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.cash_discount)
                {
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.DiscountValue.ToString(CultureInfo.InvariantCulture);
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                }
                if (template.OfferForBusiness.DiscountType == OfferOption.DiscountType.bogo)
                {
                    template.OfferForBusiness.Value1 = template.OfferForBusiness.BuyOne.ToString();
                    template.OfferForBusiness.Value2 = template.OfferForBusiness.GetOne.ToString();
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value1))
                    {
                        discountValues.AppendFormat(",'value1':{0}", template.OfferForBusiness.Value1);
                    }
                    if (!string.IsNullOrWhiteSpace(template.OfferForBusiness.Value2))
                    {
                        discountValues.AppendFormat(",'value2':{0}", template.OfferForBusiness.Value2);
                    }
                }
                discountValues.Append("}");
                fields.AppendFormat("&discounts=[{0}]", discountValues);
                fields.Append("&location_type=online");
                //The offer is sent using the page token
                _oAuthFacebook.Token = template.FacebookPage.PageToken;

                // Sent with the page token that was just assigned to the shared helper. That token
                // remains in place for every later call on this connection.
                var post = JSONHelper.ParseJSON(
                    _oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, fields.ToString(), true), "id");

                string idVal = null;
                if (post.Attribute("id") != null)
                {
                    idVal = post.Attribute("id")?.Value;
                }

                return idVal;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }

        }
        #endregion

        #region Facebook Ads

        /// <summary>
        ///     Creates a campaign group in Facebook to be used to group together related ads within an ad account
        /// </summary>
        /// <param name="accountID">The unique id of the ad account to create the campaign on.</param>
        /// <param name="campaignName">The name of the campaign group to be created.</param>
        /// <param name="objective">The objective for the campaign.</param>
        /// <param name="specialAdCategory"></param>
        /// <param name="apiVersion"></param>
        /// <param name="isUsingOdaxObjective"></param>
        /// <returns></returns>
        public string CreateCampaign(string accountID, string campaignName, string objective, string specialAdCategory, ApiVersion apiVersion, bool isUsingOdaxObjective)
        {
            try
            {
                // Campaigns are created on the versioned base under the ad account, which takes
                // the act_ prefix. Example: account 555 gives act_555/campaigns.
                var fullUrl = GraphApiUrl + "act_" + accountID + "/" + "campaigns";

                var parameters = new StringBuilder(128);
                // New campaigns are always created ACTIVE.
                parameters.Append("status=").Append(System.Web.HttpUtility.UrlEncode("ACTIVE"));
                parameters.Append("&name=").Append(System.Web.HttpUtility.UrlEncode(campaignName));

                var objectiveParameter = string.Empty;
                // Outcome-based objective names map to the OUTCOME_ values. Any name not listed
                // leaves the objective empty, and it is still sent as an empty field.
                if (isUsingOdaxObjective)
                {
                    switch (objective)
                    {
                        case "Awareness":
                            objectiveParameter = "OUTCOME_AWARENESS";
                            break;
                        case "Traffic":
                            objectiveParameter = "OUTCOME_TRAFFIC";
                            break;
                        case "Engagement":
                            objectiveParameter = "OUTCOME_ENGAGEMENT";
                            break;
                        case "Leads":
                            objectiveParameter = "OUTCOME_LEADS";
                            break;
                        case "AppPromotion":
                            objectiveParameter = "OUTCOME_APP_PROMOTION";
                            break;
                        case "Sales":
                            objectiveParameter = "OUTCOME_SALES";
                            break;
                    }
                }
                else
                {
                    // Older objective names map to their upper-case API form. OfferClaims is sent
                    // as LINK_CLICKS, the same as LinkClicks.
                    switch (objective)
                    {
                        case "AppInstalls":
                            objectiveParameter = "APP_INSTALLS";
                            break;
                        case "BrandAwareness":
                            objectiveParameter = "BRAND_AWARENESS";
                            break;
                        case "Conversions":
                            objectiveParameter = "CONVERSIONS";
                            break;
                        case "EventResponses":
                            objectiveParameter = "EVENT_RESPONSES";
                            break;
                        case "LinkClicks":
                            objectiveParameter = "LINK_CLICKS";
                            break;
                        case "OfferClaims":
                            objectiveParameter = "LINK_CLICKS";
                            break;
                        case "PageLikes":
                            objectiveParameter = "PAGE_LIKES";
                            break;
                        case "PostEngagement":
                            objectiveParameter = "POST_ENGAGEMENT";
                            break;
                        case "Reach":
                            objectiveParameter = "REACH";
                            break;
                        case "VideoViews":
                            objectiveParameter = "VIDEO_VIEWS";
                            break;
                    }
                }

                parameters.Append("&objective=").Append(System.Web.HttpUtility.UrlEncode(objectiveParameter));
                // The special ad category is uppercased and appended without URL encoding. A null
                // value throws here and ends up in the catch below.
                parameters.Append("&special_ad_categories=").Append(specialAdCategory.ToUpperInvariant());

                // The reply is read as a general map. A null reply or a null id returns an empty
                // string. A reply with no id key throws from the dictionary indexer and is handled
                // by the catch.
                var campaign = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                if (campaign?["id"] == null)
                {
                    return string.Empty;
                }

                // Re-serializing and stripping double quotes gives the same text for string and
                // numeric ids. Example: "123" and 123 both become 123.
                var campaignID = JsonConvert.SerializeObject(campaign["id"]).Replace("\"", string.Empty);
                return campaignID;
            }
            catch (Exception ex)
            {
                // Campaign failures surface as the marketing variant of the Facebook error
                // exception.
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }

        }

        /// <summary>
        ///     Creates an ad set in Facebook to be used to target campaigns based on criteria supplied
        /// </summary>
        /// <param name="accountID">The unique id of the ad account to create the ad set on.</param>
        /// <param name="adSet">The ad set that contains the criteria used to target the audience.</param>
        /// <param name="adPlacement">The ad set that contains the criteria used to determine placement of ad within platform.</param>
        /// <param name="objective">The campaign objective for which the ad set falls under.</param>
        /// <param name="odaxObjective"></param>
        /// <param name="clientID">The unique id of the client to be used to determine which impersonated Facebook account to use</param>
        /// <param name="useAdPlacement">A boolean to determine whether to use the Ad Placement for this ad set</param>
        /// <param name="usePromotedObject">A boolean to determine whether to use the Promoted Object for this ad set</param>
        /// <param name="applyMobilePlatform">A boolean to determine whether to use the Mobile Platform parameter for this ad set</param>
        /// <param name="isSpecialAdCategory">A boolean to determine whether the ad set falls under a special ad category</param>
        /// <param name="isOdaxObjective"></param>
        /// <returns></returns>
        public string CreateAdSet(
            AdSet adSet,
            AdPlacement adPlacement,
            CampaignObjective objective,
            CampaignObjectiveOdax odaxObjective,
            string accountID,
            string clientID,
            bool useAdPlacement,
            bool usePromotedObject,
            bool applyMobilePlatform,
            bool isSpecialAdCategory,
            bool isOdaxObjective)
        {
            try
            {
                // Ad sets are created under the act_-prefixed ad account on the versioned base.
                var fullUrl = GraphApiUrl + "act_" + accountID + "/" + "adsets";

                var parameters = new StringBuilder(128);
                parameters.Append("name=").Append(System.Web.HttpUtility.UrlEncode(adSet.AdSetName));

                // Every listed outcome-based objective sends the same ODAX optimization goal. An
                // unlisted value sends no optimization_goal at all.
                if (isOdaxObjective)
                {
                    switch (odaxObjective)
                    {
                        case CampaignObjectiveOdax.Awareness:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                        case CampaignObjectiveOdax.Engagement:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                        case CampaignObjectiveOdax.Leads:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                        case CampaignObjectiveOdax.Sales:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                        case CampaignObjectiveOdax.Traffic:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                        case CampaignObjectiveOdax.AppPromotion:
                            parameters.Append("&optimization_goal=ODAX");
                            break;
                    }
                }
                else
                {
                    // Four older objectives have fixed goals. The other six take the goal from
                    // adSet.Optimization through ConvertOptimizationGoalParameter. Example: Reach
                    // with Optimization set to Impressions sends IMPRESSIONS.
                    switch (objective)
                    {
                        case CampaignObjective.BrandAwareness:
                            parameters.Append("&optimization_goal=AD_RECALL_LIFT");
                            break;
                        case CampaignObjective.EventResponses:
                            parameters.Append("&optimization_goal=EVENT_RESPONSES");
                            break;
                        case CampaignObjective.OfferClaims:
                            parameters.Append("&optimization_goal=LINK_CLICKS");
                            break;
                        case CampaignObjective.VideoViews:
                            parameters.Append("&optimization_goal=THRUPLAY");
                            break;
                        case CampaignObjective.AppInstalls:
                        case CampaignObjective.Conversions:
                        case CampaignObjective.LinkClicks:
                        case CampaignObjective.PageLikes:
                        case CampaignObjective.PostEngagement:
                        case CampaignObjective.Reach:
                            parameters.Append("&optimization_goal=").Append(ConvertOptimizationGoalParameter(adSet.Optimization));
                            break;
                    }
                }

                // The billing event follows the bid type. OfferClaims bills as LINK_CLICKS, and an
                // unmatched bid type sends an empty billing_event.
                var billingEvent = string.Empty;
                switch (adSet.BidType)
                {
                    case BidType.AppInstalls:
                        billingEvent = "APP_INSTALLS";
                        break;
                    case BidType.Impressions:
                        billingEvent = "IMPRESSIONS";
                        break;
                    case BidType.LinkClicks:
                        billingEvent = "LINK_CLICKS";
                        break;
                    case BidType.OfferClaims:
                        billingEvent = "LINK_CLICKS";
                        break;
                    case BidType.PageLikes:
                        billingEvent = "PAGE_LIKES";
                        break;
                }

                parameters.Append("&billing_event=").Append(System.Web.HttpUtility.UrlEncode(billingEvent));
                // With automatic bidding, the bid strategy decides which bid fields are sent.
                // Otherwise a bid_amount is sent for each listed bid type.
                if (adSet.IsAutoBid)
                {
                    // The amount is made into digits only by removing separators from its
                    // invariant text. Example: text "1.50" becomes "150". The result depends on
                    // how many decimals the text carries, so "1.5" becomes "15".
                    var bidAmountStr = adSet.MaxBidValue.ToString(CultureInfo.InvariantCulture);
                    bidAmountStr = bidAmountStr.Replace(",", string.Empty);
                    bidAmountStr = bidAmountStr.Replace(".", string.Empty);
                    switch (adSet.BidStrategy)
                    {
                        // Lowest cost without a cap sends no bid amount. The capped and cost-cap
                        // strategies send the digit-only amount computed above.
                        case BidStrategy.LowestCostWithoutCap:
                            parameters.Append("&bid_strategy=LOWEST_COST_WITHOUT_CAP");
                            break;
                        case BidStrategy.LowestCostWithBidCap:
                            parameters.Append("&bid_strategy=LOWEST_COST_WITH_BID_CAP");
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        case BidStrategy.CostCap:
                            parameters.Append("&bid_strategy=COST_CAP");
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        // Minimum return on ad spend is sent as a bid_constraints JSON object
                        // holding roas_average_floor, with the value inserted as text.
                        case BidStrategy.LowestCostWithMinimumROAS:
                            parameters.Append("&bid_strategy=LOWEST_COST_WITH_MIN_ROAS");
                            parameters.Append("&bid_constraints={\"roas_average_floor\":")
                                .Append(adSet.MinReturnOnAdvertiserSpend);
                            parameters.Append("}");
                            break;
                    }
                }
                else
                {
                    // Manual bidding applies the same digit-only conversion and sends bid_amount
                    // for all five listed bid types.
                    var bidAmountStr = adSet.MaxBidValue.ToString(CultureInfo.InvariantCulture);
                    bidAmountStr = bidAmountStr.Replace(",", string.Empty);
                    bidAmountStr = bidAmountStr.Replace(".", string.Empty);
                    switch (adSet.BidType)
                    {
                        case BidType.AppInstalls:
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        case BidType.LinkClicks:
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        case BidType.Impressions:
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        case BidType.OfferClaims:
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                        case BidType.PageLikes:
                            parameters.Append("&bid_amount=").Append(bidAmountStr);
                            break;
                    }
                }

                // The budget uses the same digit-only conversion as the bid. Example: text "25.00"
                // becomes "2500".
                var budgetValue = adSet.BudgetAmount.ToString(CultureInfo.InvariantCulture);
                budgetValue = budgetValue.Replace(",", string.Empty);
                budgetValue = budgetValue.Replace(".", string.Empty);

                // A daily budget is sent with end_time 0. A lifetime budget sends the end date as
                // Unix seconds. If EndDate is null, DateTime.MinValue is used, which converts to a
                // large negative number. Any other budget type sends no budget field.
                if (adSet.BudgetType == BudgetType.Daily)
                {
                    parameters.Append("&daily_budget=").Append(System.Web.HttpUtility.UrlEncode(budgetValue));
                    parameters.Append("&end_time=0");
                }
                else if (adSet.BudgetType == BudgetType.Lifetime)
                {
                    parameters.Append("&lifetime_budget=").Append(System.Web.HttpUtility.UrlEncode(budgetValue));
                    parameters.Append("&end_time=").Append(ConvertToUnixTimestamp(
                        adSet.EndDate.GetValueOrDefault()));
                }

                // Ad sets are created ACTIVE and attached to the campaign id stored in
                // CampaignGroupID.
                parameters.Append("&status=").Append(System.Web.HttpUtility.UrlEncode("ACTIVE"));
                parameters.Append("&campaign_id=").Append(System.Web.HttpUtility.UrlEncode(adSet.CampaignGroupID));
                // The promoted object is passed through as supplied text, URL-encoded, only when
                // the caller asks for it.
                if (usePromotedObject)
                {
                    parameters.Append("&promoted_object=").Append(System.Web.HttpUtility.UrlEncode(adSet.PromotedObject));
                }

                // A frequency cap is sent only when both the optimization goal and the campaign
                // objective are Reach. Example: 7 days and 2 impressions give
                // [{'event':'IMPRESSIONS','interval_days':7,'max_frequency':2}], with the inner
                // text URL-encoded.
                if (adSet.Optimization == OptimizationGoal.Reach && objective == CampaignObjective.Reach)
                {
                    var sb = new StringBuilder(128);
                    sb.Append("'event':'IMPRESSIONS'");
                    sb.Append(",'interval_days':").Append(adSet.FrequencyCapDays);
                    sb.Append(",'max_frequency':").Append(adSet.FrequencyCapImpression);
                    parameters.Append("&frequency_control_specs=[{" + System.Web.HttpUtility.UrlEncode(sb.ToString()) + "}]");
                }

                // Collects the targeting spec as single-quoted JSON members without the outer
                // braces. The geo locations always come first, and every later section begins with
                // a comma.
                var targeting = new StringBuilder(128);

                #region Location
                // Each semicolon-separated location makes its own search request. The search uses
                // the entry as written, while the match below compares against the trimmed entry.
                var locations = adSet.Location.Split(';').ToList();
                var countries = new List<string>();
                var regions = new List<string>();
                var cities = new List<string>();
                var zips = new List<string>();
                foreach (var location in locations)
                {
                    var parentElements = SearchLocation(location).Elements();
                    foreach (var parentElement in parentElements)
                    {
                        // Only child elements whose XML text starts with a data element carrying a
                        // key attribute are considered. The returned name must equal the trimmed
                        // location, ignoring case.
                        if (parentElement.ToString().StartsWith("<data key"))
                        {
                            if (string.Equals(parentElement.Attribute("name")?.Value, location.Trim(),
                                StringComparison.InvariantCultureIgnoreCase))
                            {
                                var type = parentElement.Attribute("type")?.Value;
                                // Countries are kept as quoted keys. Regions and zips become key
                                // objects, and cities also get a 15-mile radius. Other location
                                // types found by the search are ignored.
                                switch (type)
                                {
                                    case "country":
                                        countries.Add("'" + parentElement.Attribute("key")?.Value + "'");
                                        break;
                                    case "region":
                                        regions.Add("'key':'" + parentElement.Attribute("key")?.Value + "'");
                                        break;
                                    case "city":
                                        cities.Add("'key':'" + parentElement.Attribute("key")?.Value +
                                                   "', 'radius':15, 'distance_unit':'mile'");
                                        break;
                                    case "zip":
                                        zips.Add("'key':'" + parentElement.Attribute("key")?.Value + "'");
                                        break;
                                }
                            }
                        }
                    }
                }

                // Joins the non-empty groups into one object. Example: country key 'k1' and city
                // key '9' give {'countries':['k1'],'cities':[{'key':'9', 'radius':15,
                // 'distance_unit':'mile'}]}.
                var searchedLocation = "{";
                if (countries.Count > 0)
                {
                    var countryString = string.Empty;
                    foreach (var country in countries)
                    {
                        countryString = string.IsNullOrWhiteSpace(countryString)
                            ? country
                            : countryString + "," + country;
                    }
                    searchedLocation = searchedLocation + "'countries':[" + countryString + "]";
                }
                if (regions.Count > 0)
                {
                    var regionString = string.Empty;
                    foreach (var region in regions)
                    {
                        regionString = string.IsNullOrWhiteSpace(regionString)
                            ? "{" + region + "}"
                            : regionString + ",{" + region + "}";
                    }
                    // Whether a comma is needed is decided by checking whether anything was
                    // already added after the opening brace.
                    searchedLocation = searchedLocation +
                                       (string.Equals(searchedLocation, "{", StringComparison.InvariantCulture)
                                           ? "'regions':["
                                           : ",'regions':[") + regionString + "]";
                }
                if (cities.Count > 0)
                {
                    var cityString = string.Empty;
                    foreach (var city in cities)
                    {
                        cityString = string.IsNullOrWhiteSpace(cityString)
                            ? "{" + city + "}"
                            : cityString + ",{" + city + "}";
                    }
                    searchedLocation = searchedLocation +
                                       (string.Equals(searchedLocation, "{", StringComparison.InvariantCulture)
                                           ? "'cities':["
                                           : ",'cities':[") + cityString + "]";
                }
                if (zips.Count > 0)
                {
                    var zipString = string.Empty;
                    foreach (var zip in zips)
                    {
                        zipString = string.IsNullOrWhiteSpace(zipString)
                            ? "{" + zip + "}"
                            : zipString + ",{" + zip + "}";
                    }
                    searchedLocation = searchedLocation +
                                       (string.Equals(searchedLocation, "{", StringComparison.InvariantCulture)
                                           ? "'zips':["
                                           : ",'zips':[") + zipString + "]";
                }
                searchedLocation = searchedLocation + "}";

                // If no location matched, the user exception is thrown. The catch below converts
                // it into the marketing error exception.
                if ((countries.Count == 0) && (regions.Count == 0) && (cities.Count == 0) && (zips.Count == 0))
                {
                    throw FacebookUserException.FacebookDidNotFindAnyValidLocationFromYourSelection();
                }

                targeting.Append("'geo_locations':").Append(searchedLocation);
                #endregion

                #region Interest
                // Interests are left out entirely for special ad categories.
                if (!isSpecialAdCategory)
                {
                    // Interests are split on commas without trimming and single-quoted. Example:
                    // "a,b" becomes ['a','b'] and is sent for validation.
                    var interests = adSet.Interests.Split(',');
                    var listString = interests.ToList();
                    var validInterests = "[";
                    foreach (var interest in listString)
                    {
                        validInterests = validInterests + (string.Equals(validInterests, "[", StringComparison.InvariantCulture) ? "'" : ",'") +
                                         interest + "'";
                    }
                    validInterests = validInterests + "]";

                    // Only entries the validation search marks valid are kept, rebuilt as
                    // {'id':...,'name':...} objects from the search reply.
                    var interestElement = ValidateInterest(validInterests);
                    var hasValidInterest = false;
                    validInterests = "[";
                    foreach (var interestList in interestElement.Elements())
                    {
                        if (string.Equals(interestList.Attribute("valid")?.Value, "true", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (string.Equals(validInterests, "[", StringComparison.InvariantCultureIgnoreCase))
                            {
                                validInterests = string.Concat(validInterests, "{'id':'", interestList.Attribute("id")?.Value, "','name':'", interestList.Attribute("name")?.Value, "'}");
                            }
                            else
                            {
                                validInterests = string.Concat(validInterests, ",{'id':'", interestList.Attribute("id")?.Value, "','name':'", interestList.Attribute("name")?.Value, "'}");
                            }

                            if (!hasValidInterest)
                            {
                                hasValidInterest = true;
                            }
                        }
                    }
                    validInterests = validInterests + "]";

                    // Throws when the validation left nothing, so an ad set is never sent with an
                    // empty interest list.
                    if (!hasValidInterest)
                    {
                        throw FacebookUserException.FacebookDidNotFindAnyValidInterestFromYourSelection();
                    }

                    targeting.Append(",'interests':").Append(validInterests);
                }
                #endregion

                #region Ad Placement
                // Turns placement flags into up to five targeting arrays. Example: DesktopFeed and
                // InstagramStream only give device ['desktop','mobile'], publisher
                // ['facebook','instagram'], facebook_positions ['feed'] and instagram_positions
                // ['stream'], and the empty messenger array is dropped.
                if (useAdPlacement)
                {
                    var devicePlatformValue = "'device_platforms':[";
                    if (adPlacement.DesktopFeed || adPlacement.RightColumn)
                    {
                        devicePlatformValue += "'desktop'";
                    }
                    if (adPlacement.InstagramStream || adPlacement.MobileExternal || adPlacement.MobileFeed)
                    {
                        // Checking for a trailing apostrophe tells whether the array already has
                        // an entry, since the opening text ends in a bracket.
                        devicePlatformValue += devicePlatformValue.EndsWith("'") ? ",'mobile'" : "'mobile'";
                    }
                    devicePlatformValue += "]";

                    var publisherPlatformValue = "'publisher_platforms':[";
                    if (adPlacement.DesktopFeed || adPlacement.RightColumn || adPlacement.MobileFeed)
                    {
                        publisherPlatformValue += "'facebook'";
                    }
                    if (adPlacement.InstagramStream || adPlacement.InstagramStories || adPlacement.InstagramExplore)
                    {
                        publisherPlatformValue += publisherPlatformValue.EndsWith("'") ? ",'instagram'" : "'instagram'";
                    }
                    // External mobile placement also turns on the facebook publisher if it is
                    // missing, then adds audience_network.
                    if (adPlacement.MobileExternal)
                    {
                        if (!publisherPlatformValue.Contains("'facebook'"))
                        {
                            publisherPlatformValue += publisherPlatformValue.EndsWith("'") ? ",'facebook'" : "'facebook'";
                        }
                        publisherPlatformValue += publisherPlatformValue.EndsWith("'") ? ",'audience_network'" : "'audience_network'";
                    }
                    if (adPlacement.FacebookMessengerHome || adPlacement.FacebookMessengerSponsoredMessages ||
                        adPlacement.FacebookMessengerStories)
                    {
                        publisherPlatformValue += publisherPlatformValue.EndsWith("'") ? ",'messenger'" : "'messenger'";
                    }
                    publisherPlatformValue += "]";

                    var facebookPositionValue = "'facebook_positions':[";
                    if (adPlacement.DesktopFeed || adPlacement.MobileExternal || adPlacement.MobileFeed)
                    {
                        facebookPositionValue += "'feed'";
                    }
                    if (adPlacement.RightColumn)
                    {
                        facebookPositionValue += facebookPositionValue.EndsWith("'") ? ",'right_hand_column'" : "'right_hand_column'";
                    }
                    // Messenger stories add 'story' to facebook_positions here and also to
                    // messenger_positions below.
                    if (adPlacement.FacebookMessengerStories)
                    {
                        facebookPositionValue += facebookPositionValue.EndsWith("'") ? ",'story'" : "'story'";
                    }
                    facebookPositionValue += "]";

                    var instagramPositionValue = "'instagram_positions':[";
                    if (adPlacement.InstagramStream)
                    {
                        instagramPositionValue += "'stream'";
                    }
                    if (adPlacement.InstagramStories)
                    {
                        instagramPositionValue += instagramPositionValue.EndsWith("'") ? ",'story'" : "'story'";
                    }
                    if (adPlacement.InstagramExplore)
                    {
                        instagramPositionValue += instagramPositionValue.EndsWith("'") ? ",'explore'" : "'explore'";
                    }
                    instagramPositionValue += "]";

                    var messengerPositionValue = "'messenger_positions':[";
                    if (adPlacement.FacebookMessengerHome)
                    {
                        messengerPositionValue += "'messenger_home'";
                    }
                    if (adPlacement.FacebookMessengerSponsoredMessages)
                    {
                        messengerPositionValue += messengerPositionValue.EndsWith("'") ? ",'sponsored_messages'" : "'sponsored_messages'";
                    }
                    if (adPlacement.FacebookMessengerStories)
                    {
                        messengerPositionValue += messengerPositionValue.EndsWith("'") ? ",'story'" : "'story'";
                    }
                    messengerPositionValue += "]";

                    // Arrays that stayed empty are skipped, and the rest are comma-joined in a
                    // fixed order.
                    var placementValue = string.Empty;
                    var hasParameterAdded = false;
                    if (!devicePlatformValue.EndsWith("[]"))
                    {
                        placementValue += devicePlatformValue;
                        hasParameterAdded = true;
                    }
                    if (!publisherPlatformValue.EndsWith("[]"))
                    {
                        if (hasParameterAdded)
                        {
                            placementValue += ",";
                        }
                        placementValue += publisherPlatformValue;
                        hasParameterAdded = true;
                    }
                    if (!facebookPositionValue.EndsWith("[]"))
                    {
                        if (hasParameterAdded)
                        {
                            placementValue += ",";
                        }
                        placementValue += facebookPositionValue;
                        hasParameterAdded = true;
                    }
                    if (!instagramPositionValue.EndsWith("[]"))
                    {
                        if (hasParameterAdded)
                        {
                            placementValue += ",";
                        }
                        placementValue += instagramPositionValue;
                        hasParameterAdded = true;
                    }
                    if (!messengerPositionValue.EndsWith("[]"))
                    {
                        if (hasParameterAdded)
                        {
                            placementValue += ",";
                        }
                        placementValue += messengerPositionValue;
                    }

                    // The leading comma is needed because geo_locations always precedes this
                    // section.
                    if (!string.IsNullOrWhiteSpace(placementValue))
                    {
                        targeting.Append("," + placementValue);
                    }
                }
                #endregion

                #region Platform
                // Operating system targeting is added only when requested. Any mobile platform
                // value other than the three listed adds nothing.
                if (applyMobilePlatform)
                {
                    switch (adSet.MobilePlatform)
                    {
                        case ReachMobile.All:
                            targeting.Append(",'user_os':['iOS','Android']");
                            break;
                        case ReachMobile.Android:
                            targeting.Append(",'user_os':['Android']");
                            break;
                        case ReachMobile.iOS:
                            targeting.Append(",'user_os':['iOS']");
                            break;
                    }
                }
                #endregion

                #region Age & Gender
                // Because && binds tighter than ||, age and gender are sent unless the ad set is
                // in a special ad category and either US flag is set.
                if (!isSpecialAdCategory || !adSet.AdvertiserBasedInTheUS && !adSet.AdTargetedToTheUS)
                {
                    // Men are sent as '1' and Women as '2'. All sends no genders member.
                    switch (adSet.Gender)
                    {
                        case ReachGender.Men:
                            targeting.Append(",'genders':['1']");
                            break;
                        case ReachGender.Women:
                            targeting.Append(",'genders':['2']");
                            break;
                        case ReachGender.All:
                            break;
                    }

                    // Both age bounds are always sent whenever this block runs.
                    targeting.Append(",'age_min':").Append(adSet.MinAge.ToString());
                    targeting.Append(",'age_max':").Append(adSet.MaxAge.ToString());
                }
                #endregion

                // The accumulated members are URL-encoded and wrapped in unencoded braces to form
                // the targeting object.
                parameters.Append("&targeting={" + System.Web.HttpUtility.UrlEncode(targeting.ToString()) + "}");

                // A null reply or null id returns an empty string. Otherwise the id is stripped of
                // JSON quotes, as in CreateCampaign.
                var adSetJsonResult =
                    JsonConvert.DeserializeObject<Dictionary<string, object>>(
                        _oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                if (adSetJsonResult?["id"] == null)
                {
                    return string.Empty;
                }

                return JsonConvert.SerializeObject(adSetJsonResult["id"]).Replace("\"", string.Empty);
            }
            catch (Exception ex)
            {
                // Any failure here, including the location and interest checks above, becomes the
                // marketing error exception.
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        ///     Creates an ad creative in Facebook to define the contents of the ad for a campaign
        /// </summary>
        /// <param name="accountID">The unique id of the ad account to create the creative on.</param>
        /// <param name="postID">The unique id of the Facebook post to be used in the creative.</param>
        /// <param name="objectURL">The URL to link the ad post to.</param>
        /// <param name="title">The title to be displayed in the ad post.</param>
        /// <param name="bodyText">The text body of the ad post.</param>
        /// <param name="imageURL">The id of the image to display in the ad post.</param>
        /// <param name="useObjectIDInstead">A boolean to determine whether to use the Object ID instead of the Story ID</param>
        /// <param name="useConversionImage">A boolean to determine whether to use the image for the post or post without image</param>
        /// <param name="instagramID"></param>
        /// <param name="isForCarousel"></param>
        /// <param name="isOffer"></param>
        /// <param name="isEvent"></param>
        /// <param name="isVideoWithCallToAction"></param>
        /// <param name="isVideoWithoutCallToAction"></param>
        /// <param name="isStandardAppInstall"></param>
        /// <param name="isPageLike"></param>
        /// <param name="skipObjectAndStoryIDs"></param>
        /// <param name="offerID"></param>
        /// <param name="pageID"></param>
        /// <param name="callToAction"></param>
        /// <returns></returns>
        public string CreateCreative(
            string accountID,
            string postID,
            string objectURL,
            string title,
            string bodyText,
            string imageURL,
            bool useObjectIDInstead,
            bool useConversionImage,
            string instagramID,
            bool isForCarousel,
            bool isOffer,
            bool isEvent,
            bool isVideoWithCallToAction,
            bool isVideoWithoutCallToAction,
            bool isStandardAppInstall,
            bool isPageLike,
            bool skipObjectAndStoryIDs,
            string offerID,
            string pageID,
            string callToAction)
        {
            // Branches are checked in order and the first true flag wins: offer, event, video with
            // and without a call to action, standard app install, page like, conversion image,
            // then the object or story id fallback. Offer, both video, app install and conversion
            // image branches make no request. They return the creative spec as JSON text, which
            // CreateAd accepts when notUsingCreativeID is true. The other branches post and return
            // the created id.
            try
            {
                var fullUrl = GraphApiUrl + "act_" + accountID + "/" + "adcreatives";

                var parameters = new StringBuilder(128);
                // titleStr holds the URL-encoded title, and that encoded form is what goes into
                // the JSON specs below.
                var titleStr = string.IsNullOrWhiteSpace(title) ? string.Empty : System.Web.HttpUtility.UrlEncode(title);

                // Offer creative: a link_data block carrying the offer id, under a page-owned
                // object_story_spec. Returned as JSON text without being sent.
                if (isOffer)
                {
                    var json = new JObject
                    {
                        ["name"] = titleStr
                    };
                    var linkData = new JObject
                    {
                        ["link"] = objectURL,
                        ["picture"] = imageURL,
                        ["message"] = bodyText,
                        ["offer_id"] = offerID
                    };

                    var objectStorySpec = new JObject
                    {
                        ["link_data"] = linkData,
                        ["page_id"] = pageID
                    };

                    json["object_story_spec"] = objectStorySpec;
                    return json.ToString();
                }

                // Event creative: an EVENT_RSVP call to action on the link. It is posted with
                // object_type=EVENT, and the new creative id is returned.
                if (isEvent)
                {
                    var json = new JObject
                    {
                        ["page_id"] = pageID
                    };
                    var callToActionVal = new JObject
                    {
                        ["type"] = "EVENT_RSVP"
                    };
                    var linkData = new JObject
                    {
                        ["link"] = System.Web.HttpUtility.UrlEncode(objectURL),
                        ["call_to_action"] = callToActionVal
                    };

                    json["link_data"] = linkData;
                    parameters.Append("{");
                    parameters.Append($"object_type=EVENT");
                    parameters.Append($"&object_story_spec={json}");

                    var creative = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                    if (creative?["id"] == null)
                    {
                        return string.Empty;
                    }

                    var creativeID = JsonConvert.SerializeObject(creative["id"]).Replace("\"", string.Empty);
                    return creativeID;
                }

                // Video creative with a button. The call to action type is the raw callToAction
                // string and points at objectURL. postID is used as the video id.
                if (isVideoWithCallToAction)
                {
                    var json = new JObject
                    {
                        ["name"] = titleStr
                    };
                    var linkData = new JObject();
                    var videoData = new JObject();
                    var cta = new JObject();
                    var ctaValue = new JObject
                    {
                        ["link"] = objectURL
                    };

                    cta["type"] = callToAction;
                    cta["value"] = ctaValue;

                    videoData["call_to_action"] = cta;
                    videoData["image_url"] = imageURL;
                    videoData["video_id"] = postID;
                    videoData["message"] = bodyText;
                    videoData["title"] = titleStr;

                    linkData["video_data"] = videoData;
                    linkData["page_id"] = pageID;

                    json["object_story_spec"] = linkData;
                    return json.ToString();
                }

                // Video creative without a button. The title is included only when the original
                // title is non-blank.
                if (isVideoWithoutCallToAction)
                {
                    var json = new JObject
                    {
                        ["name"] = titleStr
                    };
                    var linkData = new JObject();
                    var videoData = new JObject
                    {
                        ["image_url"] = imageURL,
                        ["video_id"] = postID,
                        ["message"] = bodyText
                    };
                    if (!string.IsNullOrWhiteSpace(title))
                    {
                        videoData["title"] = titleStr;
                    }

                    linkData["video_data"] = videoData;
                    linkData["page_id"] = pageID;

                    json["object_story_spec"] = linkData;
                    return json.ToString();
                }

                // App install creative. instagram_actor_id sits at the top level when given, and
                // picture and video id are each optional.
                if (isStandardAppInstall)
                {
                    var json = new JObject
                    {
                        ["name"] = titleStr
                    };
                    if (!string.IsNullOrWhiteSpace(instagramID))
                    {
                        json["instagram_actor_id"] = instagramID;
                    }

                    var linkData = new JObject();
                    var objectStorySpec = new JObject();
                    var cta = new JObject();
                    var ctaValue = new JObject
                    {
                        ["link"] = objectURL
                    };
                    cta["type"] = callToAction;
                    cta["value"] = ctaValue;

                    objectStorySpec["call_to_action"] = cta;
                    objectStorySpec["link"] = objectURL;
                    if (!string.IsNullOrWhiteSpace(imageURL))
                    {
                        objectStorySpec["picture"] = imageURL;
                    }
                    if (!string.IsNullOrWhiteSpace(postID))
                    {
                        objectStorySpec["video_id"] = postID;
                    }
                    objectStorySpec["message"] = bodyText;

                    linkData["link_data"] = objectStorySpec;
                    linkData["page_id"] = pageID;

                    json["object_story_spec"] = linkData;
                    return json.ToString();
                }

                // Page-like creative. The link points at the page itself and call_to_action is the
                // raw string. Unlike the other spec branches, this one is posted and returns an
                // id.
                if (isPageLike)
                {
                    var json = new JObject
                    {
                        ["page_id"] = pageID
                    };

                    var linkData = new JObject
                    {
                        ["link"] = System.Web.HttpUtility.UrlEncode("https://facebook.com/" + pageID)
                    };

                    if (!string.IsNullOrWhiteSpace(imageURL))
                    {
                        linkData["picture"] = imageURL;
                    }

                    linkData["message"] = bodyText;
                    linkData["call_to_action"] = callToAction;

                    json["link_data"] = linkData;

                    parameters.Append("object_story_spec=" + json);

                    var creative = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                    if (creative?["id"] == null)
                    {
                        return string.Empty;
                    }

                    var creativeID = JsonConvert.SerializeObject(creative["id"]).Replace("\"", string.Empty);
                    return creativeID;
                }

                // Conversion-image creative. The call to action is included only when one is
                // given.
                if (useConversionImage)
                {
                    var json = new JObject
                    {
                        ["name"] = titleStr
                    };

                    if (!string.IsNullOrWhiteSpace(instagramID))
                    {
                        json["instagram_actor_id"] = instagramID;
                    }
                    var linkData = new JObject();
                    var objectStorySpec = new JObject();
                    if (!string.IsNullOrWhiteSpace(callToAction))
                    {
                        var cta = new JObject();
                        var ctaValue = new JObject
                        {
                            ["link"] = objectURL
                        };
                        cta["type"] = callToAction;
                        cta["value"] = ctaValue;
                        objectStorySpec["call_to_action"] = cta;
                    }
                    objectStorySpec["link"] = objectURL;
                    if (!string.IsNullOrWhiteSpace(imageURL))
                    {
                        objectStorySpec["picture"] = imageURL;
                    }
                    objectStorySpec["message"] = bodyText;

                    linkData["link_data"] = objectStorySpec;
                    linkData["page_id"] = pageID;

                    json["object_story_spec"] = linkData;
                    return json.ToString();
                }

                // Fallback form post: the id is sent as object_id or as object_story_id. The
                // Instagram actor is attached only on the story path.
                if (useObjectIDInstead)
                {
                    parameters.AppendFormat("object_id={0}", System.Web.HttpUtility.UrlEncode(postID));
                }
                else
                {
                    parameters.AppendFormat("object_story_id={0}", System.Web.HttpUtility.UrlEncode(postID));
                    if (!string.IsNullOrWhiteSpace(instagramID) && (instagramID.Length > 0))
                    {
                        parameters.AppendFormat("&instagram_actor_id={0}",
                            System.Web.HttpUtility.UrlEncode(instagramID));
                    }
                }
                // Carousel creatives omit object_url even when one is supplied.
                if (!isForCarousel)
                {
                    if (!string.IsNullOrWhiteSpace(objectURL))
                    {
                        parameters.AppendFormat("&object_url={0}",
                            System.Web.HttpUtility.UrlEncode(objectURL));
                    }
                }
                // Title, body and image URL are each added only when non-blank.
                if (!string.IsNullOrWhiteSpace(title))
                {
                    parameters.AppendFormat("&title={0}", titleStr);
                }
                if (!string.IsNullOrWhiteSpace(bodyText))
                {
                    parameters.AppendFormat("&body={0}", bodyText);
                }
                if (!string.IsNullOrWhiteSpace(imageURL))
                {
                    parameters.AppendFormat("&image_url={0}", System.Web.HttpUtility.UrlEncode(imageURL));
                }

                // An empty string means the reply had no id, or a null one.
                var creativeObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                if (creativeObject?["id"] == null)
                {
                    return string.Empty;
                }

                var id = JsonConvert.SerializeObject(creativeObject["id"]).Replace("\"", string.Empty);
                return id;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        /// Creates the ad under the act_-prefixed account. Callers pass either a creative spec as
        /// JSON text, usually from CreateCreative, or an existing creative id.
        /// </summary>
        public string CreateAd(string accountID, string creative, string campaignID, string adSetID, string name, bool notUsingCreativeID)
        {
            try
            {
                var fullUrl = GraphApiUrl + "act_" + accountID + "/" + "ads";

                var parameters = new StringBuilder(128);
                if (notUsingCreativeID)
                {
                    // The percent-encoded line breaks %0d%0a are replaced with the text \r\n
                    // before encoding, so they arrive as JSON escape sequences. Example:
                    // "a%0d%0ab" becomes a, backslash-r, backslash-n, b.
                    parameters.Append("creative=").Append(System.Web.HttpUtility.UrlEncode(creative.Replace("%0d%0a", "\\r\\n")));
                }
                else
                {
                    // A creative id is wrapped as {'creative_id':'<id>'} and sent unencoded.
                    parameters.Append("creative={'creative_id':'" + creative + "'}");
                }
                parameters.Append("&campaign_group_id=").Append(System.Web.HttpUtility.UrlEncode(campaignID));
                parameters.Append("&adset_id=").Append(System.Web.HttpUtility.UrlEncode(adSetID));
                parameters.Append("&name=").Append(System.Web.HttpUtility.UrlEncode(name));
                // Ads are always created ACTIVE.
                parameters.Append("&status=ACTIVE");

                var ad = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, fullUrl, parameters.ToString(), true));
                if (ad?["id"] == null)
                {
                    return string.Empty;
                }

                var adID = JsonConvert.SerializeObject(ad["id"]).Replace("\"", string.Empty);
                return adID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateLinkPagePost(string pageID,
            string pageToken,
            bool isPublished,
            string link,
            string callToAction,
            string message)
        {
            try
            {
                // Posts to the page feed on the versioned base. The page token travels in the
                // body, so false is passed as the last argument.
                var url = GraphApiUrl + pageID + "/" + "feed";

                var parameters = new StringBuilder(128);
                parameters.Append("&access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(link));
                parameters.Append("&call_to_action=").Append(System.Web.HttpUtility.UrlEncode(callToAction));
                parameters.Append("&message=").Append(System.Web.HttpUtility.UrlEncode(message));
                // published is sent as 1 or 0. An unpublished post can still be used as an ad's
                // story.
                parameters.Append(isPublished ? "&published=1" : "&published=0");

                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));
                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                var pageAdPostID = JsonConvert.SerializeObject(page["id"]).Replace("\"", string.Empty);
                return pageAdPostID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var errorMessage, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(errorMessage, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateImagePagePost(
            string pageID,
            string pageToken,
            string callToAction,
            string message,
            string pictureURL,
            bool isPublished,
            string link)
        {
            try
            {
                var url = GraphApiUrl + pageID + "/" + "feed";

                var parameters = new StringBuilder(128);
                // When present, call_to_action comes first with its own trailing ampersand, so the
                // message field that follows always has a separator.
                if (!string.IsNullOrWhiteSpace(callToAction))
                {
                    parameters.Append("call_to_action=").Append(System.Web.HttpUtility.UrlEncode(callToAction)).Append("&");
                }
                parameters.Append("message=").Append(System.Web.HttpUtility.UrlEncode(message));
                if (!string.IsNullOrWhiteSpace(pictureURL))
                {
                    parameters.Append("&picture=").Append(System.Web.HttpUtility.UrlEncode(pictureURL));
                }
                // The page token is added only when non-blank, so a blank token sends the post
                // without an access_token field.
                if (!string.IsNullOrWhiteSpace(pageToken))
                {
                    parameters.Append("&access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                }
                if (!string.IsNullOrWhiteSpace(link))
                {
                    parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(link));
                }
                parameters.Append(isPublished ? "&published=1" : "&published=0");

                var fbPage = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));

                if (fbPage?["id"] == null)
                {
                    return string.Empty;
                }

                var fbPageID = JsonConvert.SerializeObject(fbPage["id"]).Replace("\"", string.Empty);
                return fbPageID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var errorMessage, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(errorMessage, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateVideoPagePost(
            string pageID,
            string pageToken,
            string callToAction,
            string description,
            string fileName,
            string name,
            string fileURL,
            bool isPublished)
        {
            try
            {
                // Video uploads go to the separate video host. Facebook fetches the file itself
                // from fileURL, so no file bytes are sent from here.
                var url = GraphVideoApiUrl + pageID + "/" + "videos";
                var parameters = new StringBuilder(128);
                parameters.Append("access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&description=").Append(System.Web.HttpUtility.UrlEncode(description));
                parameters.Append("&name=").Append(System.Web.HttpUtility.UrlEncode(name));
                parameters.Append("&file_url=").Append(System.Web.HttpUtility.UrlEncode(fileURL));
                // Unpublished videos are marked as ad-only content.
                if (!isPublished)
                {
                    parameters.Append("&unpublished_content=ADS_POST");
                }

                // The URL is checked before sending. An invalid one throws a URI format exception
                // that carries the URL and this method's name in its Data, and the catch below
                // converts it.
                if (!Uri.TryCreate(url, UriKind.Absolute, out var createdUrl))
                {
                    var exception = PelneRexException.UriFormatException(url);
                    exception.Data["Url"] = url;
                    exception.Data["Method"] = $"{typeof(FacebookConnection).FullName}.CreateVideoPagePost";
                    throw exception;
                }
                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, createdUrl.ToString(), parameters.ToString(), false));
                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                // Quotes, apostrophes and backslashes are removed, and the page id is prefixed.
                // Example: page 111 and reply id 222 give 111_222.
                var fbPageID = JsonConvert.SerializeObject(page["id"]);
                fbPageID = fbPageID.Replace("'", string.Empty);
                fbPageID = fbPageID.Replace("\"", string.Empty);
                fbPageID = fbPageID.Replace("\\", string.Empty);
                return pageID + '_' + fbPageID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateImageCarouselPagePost(
            string pageID,
            string pageToken,
            string message,
            string link,
            string caption,
            string callToAction,
            bool multiShareOptimized,
            bool multiShareEndCard,
            System.Collections.ObjectModel.ObservableCollection<CarouselCard> linkObjects,
            bool isPublished)
        {
            try
            {
                // Builds the child_attachments JSON array by hand, one object per card. A comma is
                // placed before every card but the first by checking whether anything follows the
                // opening bracket.
                var childAttachments = string.Empty;
                childAttachments += "[";
                foreach (var item in linkObjects)
                {
                    if (childAttachments != "[")
                    {
                        childAttachments += ",";
                    }
                    childAttachments += "{";
                    childAttachments = childAttachments + "\"link\":\"" + item.Link + "\",";
                    childAttachments = childAttachments + "\"name\":\"" + item.CardName + "\",";
                    childAttachments = childAttachments + "\"description\":\"" + item.CardDescription + "\",";
                    childAttachments = childAttachments + "\"picture\":\"" + item.PictureURL + "\",";
                    // The call to action is added as a plain string on each card unless it equals
                    // the empty string.
                    if (callToAction != string.Empty)
                    {
                        childAttachments = childAttachments + "\"call_to_action\":\"" + callToAction + "\"";
                    }
                    childAttachments += "}";
                }
                childAttachments += "]";

                var url = GraphApiUrl + pageID + "/" + "feed";
                var parameters = new StringBuilder(128);
                parameters.Append("access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&message=").Append(System.Web.HttpUtility.UrlEncode(message));
                parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(link));
                parameters.Append("&child_attachments=").Append(System.Web.HttpUtility.UrlEncode(childAttachments));
                // StringBuilder writes booleans as True or False, so these two fields are sent in
                // that form.
                parameters.Append("&multi_share_optimized=").Append(multiShareOptimized);
                parameters.Append("&multi_share_end_card=").Append(multiShareEndCard);
                parameters.Append(isPublished ? "&published=1" : "&published=0");

                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));
                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                var pageAdPostID = JsonConvert.SerializeObject(page["id"]).Replace("\"", string.Empty);
                return pageAdPostID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var errorMessage, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(errorMessage, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateVideoCarouselPagePost(
            string pageID,
            string pageToken,
            string message,
            string link,
            string caption,
            bool multiShareOptimized,
            bool multiShareEndCard,
            System.Collections.ObjectModel.ObservableCollection<CarouselCard> linkObjects,
            bool isPublished,
            string callToAction)
        {
            try
            {
                // Same card assembly as the image carousel, plus each card's video id. The call to
                // action, when non-blank, is a single-quoted object with a type member.
                var childAttachments = string.Empty;
                childAttachments += "[";
                foreach (var item in linkObjects)
                {
                    if (childAttachments != "[")
                    {
                        childAttachments += ",";
                    }
                    childAttachments += "{";
                    childAttachments = childAttachments + "\"link\":\"" + item.Link + "\",";
                    childAttachments = childAttachments + "\"name\":\"" + item.CardName + "\",";
                    childAttachments = childAttachments + "\"description\":\"" + item.CardDescription + "\",";
                    childAttachments = childAttachments + "\"picture\":\"" + item.PictureURL + "\",";
                    childAttachments = childAttachments + "\"video_id\":\"" + item.VideoID + "\"";
                    if (!string.IsNullOrWhiteSpace(callToAction))
                    {
                        childAttachments = childAttachments + ",'call_to_action':{'type':'" + callToAction + "'}";
                    }
                    childAttachments += "}";
                }
                childAttachments += "]";

                var url = GraphApiUrl + pageID + "/" + "feed";
                var parameters = new StringBuilder(128);
                parameters.Append("access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&message=").Append(System.Web.HttpUtility.UrlEncode(message));
                parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(link));
                parameters.Append("&child_attachments=").Append(System.Web.HttpUtility.UrlEncode(childAttachments));
                parameters.Append("&multi_share_optimized=").Append(multiShareOptimized);
                parameters.Append("&multi_share_end_card=").Append(multiShareEndCard);
                parameters.Append(isPublished ? "&published=1" : "&published=0");

                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));
                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                var pageAdPostID = JsonConvert.SerializeObject(page["id"]).Replace("\"", string.Empty);
                return pageAdPostID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var errorMessage, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(errorMessage, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateMobileAppImageCarouselPagePost(
            string pageID,
            string pageToken,
            string message,
            string link,
            string caption,
            string callToAction,
            bool multiShareOptimized,
            bool multiShareEndCard,
            System.Collections.ObjectModel.ObservableCollection<CarouselCard> linkObjects,
            bool isPublished)
        {
            try
            {
                var childAttachments = string.Empty;
                childAttachments += "[";
                // The mobile-app carousel always writes a call_to_action on every card, and it
                // also sends the caption field.
                foreach (var item in linkObjects)
                {
                    if (childAttachments != "[")
                    {
                        childAttachments += ",";
                    }
                    childAttachments += "{";
                    childAttachments = childAttachments + "\"link\":\"" + item.Link + "\",";
                    childAttachments = childAttachments + "\"name\":\"" + item.CardName + "\",";
                    childAttachments = childAttachments + "\"description\":\"" + item.CardDescription + "\",";
                    childAttachments = childAttachments + "\"picture\":\"" + item.PictureURL + "\",";
                    childAttachments = childAttachments + "\"call_to_action\":\"" + callToAction + "\"";
                    childAttachments += "}";
                }
                childAttachments += "]";

                var url = GraphApiUrl + pageID + "/" + "feed";
                var parameters = new StringBuilder(128);
                parameters.Append("access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&caption=").Append(System.Web.HttpUtility.UrlEncode(caption));
                parameters.Append("&message=").Append(System.Web.HttpUtility.UrlEncode(message));
                parameters.Append("&link=").Append(System.Web.HttpUtility.UrlEncode(link));
                parameters.Append("&child_attachments=").Append(System.Web.HttpUtility.UrlEncode(childAttachments));
                parameters.Append("&multi_share_optimized=").Append(multiShareOptimized);
                parameters.Append("&multi_share_end_card=").Append(multiShareEndCard);
                parameters.Append(isPublished ? "&published=1" : "&published=0");

                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));
                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                var pageAdPostID = JsonConvert.SerializeObject(page["id"]).Replace("\"", string.Empty);
                return pageAdPostID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var errorMessage, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(errorMessage, errorCode, subCode, fbTraceId);
            }
        }

        public string CreateSlideshowVideo(
            string pageID,
            string pageToken,
            int duration,
            int transition,
            System.Collections.ObjectModel.ObservableCollection<SlideshowImage> slideshowImages)
        {
            try
            {
                // Collects the slide image URLs as a single-quoted list. Example: two images give
                // ['u1','u2'].
                var imagesUrls = string.Empty;
                imagesUrls += "[";
                foreach (var item in slideshowImages)
                {
                    if (imagesUrls != "[")
                    {
                        imagesUrls += ",";
                    }
                    imagesUrls += '\'' + item.PictureURL + '\'';
                }
                imagesUrls += "]";

                // The slideshow is created on the page's videos edge of the versioned Graph base,
                // not the video host. Duration and transition are placed into the spec as given,
                // and the key names say milliseconds.
                var url = GraphApiUrl + pageID + "/" + "videos";
                var parameters = new StringBuilder(128);
                parameters.Append("access_token=").Append(System.Web.HttpUtility.UrlEncode(pageToken));
                parameters.Append("&slideshow_spec={");
                parameters.AppendFormat("'images_urls':{0},", imagesUrls);
                parameters.AppendFormat("'duration_ms':{0},", duration);
                parameters.AppendFormat("'transition_ms':{0}", transition);
                parameters.Append("}");

                var page = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, parameters.ToString(), false));

                if (page?["id"] == null)
                {
                    return string.Empty;
                }

                var pageAdPostID = JsonConvert.SerializeObject(page["id"]).Replace("\"", string.Empty);
                return pageAdPostID;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        public List<AdAccountData> GetAdAccounts()
        {
            try
            {
                // Cached under the scope "adaccounts". Only the id, name and business fields are
                // requested.
                var fullUrl = GraphApiUrl + "me/adaccounts?fields=account_id,name,business";

                // A null reply or null data returns an empty list. The data block is re-serialized
                // so it can be read as AdAccountData.
                var ads = JsonConvert.DeserializeObject<Dictionary<string, object>>(GetCachedResponse("adaccounts", fullUrl));
                if (ads?["data"] == null)
                {
                    return new List<AdAccountData>();
                }

                var data = JsonConvert.DeserializeObject<List<AdAccountData>>(
                    JsonConvert.SerializeObject(ads["data"]));

                return data;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        /// Follows paging links until there is no next page, the requested limit is met, or a page
        /// comes back empty. A limit of zero or less collects every page.
        /// </summary>
        public List<CustomAudience> GetAdCustomAudiences(string adAccountId, int limit, bool isFilterResult = true)
        {
            try
            {
                var isFinish = false;
                var customAudienceData = new List<CustomAudience>();
                // The page size comes from configuration, not from limit. limit only caps what
                // this method keeps.
                var fullUrl = GraphApiUrl + $"act_{adAccountId}/" + $"customaudiences?limit={AppSettingsConfig.Plugins.Facebook.CustomAudienceListRequestLimit}&fields=id,name,operation_status,subtype";

                // get the filter array
                var filter = FacebookHelper.GetCustomAudienceTypeFilter();
                // Call Facebook APIs until there is no 'Next' link.
                while (!isFinish)
                {
                    var ads = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebGetRequest(fullUrl));
                    if (ads?["data"] == null)
                    {
                        return new List<CustomAudience>();
                    }

                    var data = JsonConvert.DeserializeObject<List<CustomAudience>>(
                        JsonConvert.SerializeObject(ads["data"]));

                    // An empty page ends the loop and keeps what was already gathered.
                    if (data == null || !data.Any())
                    {
                        break;
                    }

                    var paging = JsonConvert.DeserializeObject<ListPaging>(
                        JsonConvert.SerializeObject(ads["paging"]));

                    // No next link marks the final pass. Otherwise the next request uses the
                    // absolute URL Facebook returned.
                    if (string.IsNullOrEmpty(paging?.Next))
                    {
                        isFinish = true;
                        fullUrl = string.Empty;
                    }
                    else
                    {
                        fullUrl = paging.Next;
                    }
                    if (data.Any())
                    {
                        List<CustomAudience> filteredData;
                        // With filtering on, only audiences whose subtype appears in the
                        // configured filter are kept, compared without regard to case.
                        if (isFilterResult)
                        {
                            filteredData = new List<CustomAudience>();
                            foreach (var itemData in data)
                            {
                                // filter the Audience Type
                                if (filter.Contains(itemData.AudienceSubType, StringComparer.InvariantCultureIgnoreCase))
                                {
                                    filteredData.Add(itemData);
                                }
                            }
                        }
                        else
                        {
                            filteredData = data;
                        }

                        // Example: with limit 5, a first page of 3 kept items adds all 3. A second
                        // page of 4 adds the remaining 2 and stops. When the needed count equals
                        // the page's count, the else path takes the whole page and stops.
                        if (limit > 0)
                        {
                            var neededQuantity = limit - customAudienceData.Count;
                            if (neededQuantity > filteredData.Count)
                            {
                                customAudienceData.AddRange(filteredData);
                            }
                            else
                            {
                                customAudienceData.AddRange(filteredData.GetRange(0, neededQuantity));
                                isFinish = true;
                            }
                        }
                        else
                        {
                            customAudienceData.AddRange(filteredData);
                        }
                    }
                }

                return customAudienceData;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region GetCountriesInformation

        public List<Country> GetCountries()
        {
            try
            {
                // Country lists are cached under the scope "countries". FetchCountries runs only
                // on a miss or when caching is off.
                return GetCachedList("countries", FetchCountries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private List<Country> FetchCountries()
        {
            var isFinish = false;
            var countryData = new List<Country>();
            // Searches ad geolocations limited to the country type, asking for name, type and
            // country code.
            var fullUrl = GraphApiUrl + "search?fields=name%2Ctype%2Ccountry_code&type=adgeolocation&location_types=['country']";
            while (!isFinish)
            {
                var ads = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebGetRequest(fullUrl));
                if (ads?["data"] == null)
                {
                    return new List<Country>();
                }

                var data = JsonConvert.DeserializeObject<List<Country>>(
                    JsonConvert.SerializeObject(ads["data"]));
                // An empty data page ends paging and returns what was collected so far.
                if (data == null || data.Count == 0)
                {
                    return countryData;
                }

                // The next page link is followed only when the reply has a paging block.
                if (ads.ContainsKey("paging"))
                {
                    var paging = JsonConvert.DeserializeObject<ListPaging>(
                    JsonConvert.SerializeObject(ads["paging"]));

                    if (string.IsNullOrEmpty(paging?.Next))
                    {
                        isFinish = true;
                        fullUrl = string.Empty;
                    }
                    else
                    {
                        fullUrl = paging.Next;
                    }
                }

                if (data.Any())
                {
                    countryData.AddRange(data);
                }
            }

            return countryData;
        }
        #endregion

        #region Offline Event and Events APIs
        public List<OfflineEvent> GetOfflineEvents(string businessId)
        {
            try
            {
                // Lists the offline conversion data sets of a business on the versioned base.
                var url = GraphApiUrl + businessId + "/" + "offline_conversion_data_sets";
                var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebGetRequest(url));
                // A null reply or null data returns an empty list.
                if (response?["data"] == null)
                {
                    return new List<OfflineEvent>();
                }
                var offlineEvents = JsonConvert.DeserializeObject<List<OfflineEvent>>(JsonConvert.SerializeObject(response["data"]));
                return offlineEvents;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region GetCustomAudiences and related APIs
        public CustomAudience GetLookalikeDetails(string lookalikeId)
        {
            try
            {
                // Reads a single audience with its upper-bound size estimate into a
                // CustomAudience.
                var url = GraphApiUrl + lookalikeId + "?fields=id,name,approximate_count_upper_bound";
                var lookalike = JsonConvert.DeserializeObject<CustomAudience>(_oAuthFacebook.WebGetRequest(url));
                return lookalike;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region GetOfflineEvents and related APIs
        public List<OfflineEvent> GetOfflineEventsByAddAccount(string accountId)
        {
            // Reads the ad account's offline data sets through a nested field selection. No
            // log-and-rethrow wrapper is used here.
            var url = GraphApiUrl + "act_" + accountId + "?fields=offline_conversion_data_sets{id,auto_track_for_ads}";
            var resultDataStr = _oAuthFacebook.WebGetRequest(url);
            var result = JsonConvert.DeserializeObject<OfflineEventDataSet>(resultDataStr);
            // Returns null when the reply deserializes to null.
            return result?.OfflineEventDataSets.OfflineEvents;
        }
        #endregion

        #region CreateCustomerAudience and related APIs
        public string CreateCustomAudience(
            string adAccount,
            string customAudienceName,
            CustomerFileSource customerFileSource)
        {
            try
            {
                // Lookup by exact name among the filtered audiences of all pages. If one exists,
                // its id is returned and nothing is created, so repeated calls with the same name
                // are idempotent. Audiences of subtypes outside the filter are not seen by this
                // check.
                var existingAudiences = GetAdCustomAudiences(adAccount, 0);
                if (existingAudiences.Any(rec => rec.AudienceName == customAudienceName))
                {
                    return existingAudiences
                        .FirstOrDefault(rec => rec.AudienceName == customAudienceName)?
                        .AudienceID;
                }

                // An unlisted source leaves customer_file_source empty.
                var customerFileSourceStr = string.Empty;
                switch (customerFileSource)
                {
                    case CustomerFileSource.UserProvidedOnly:
                        customerFileSourceStr = "USER_PROVIDED_ONLY";
                        break;
                    case CustomerFileSource.PartnerProvidedOnly:
                        customerFileSourceStr = "PARTNER_PROVIDED_ONLY";
                        break;
                    case CustomerFileSource.BothUserandPartnerProvided:
                        customerFileSourceStr = "BOTH_USER_AND_PARTNER_PROVIDED";
                        break;
                }

                var url = GraphApiUrl + "act_" + adAccount + "/" + "customaudiences";
                // The audience name doubles as the description. The fields are sent as given,
                // without URL encoding.
                var fields = $"name={customAudienceName}&subtype=CUSTOM&description={customAudienceName}&customer_file_source={customerFileSourceStr}";
                var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, fields, true));
                // Returns the id from a string map of the reply, or null if the reply is null.
                return result?["id"];
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }
        #endregion

        #region CreateLookalike and related APIs
        public string CreateLookalike(string adAccountId, string lookalikeName, string customAudienceId, string payload)
        {
            try
            {
                // Reads every page of audiences without the subtype filter, so lookalikes and all
                // origin types are visible to both checks below.
                var existingLookalikes = GetAdCustomAudiences(adAccountId, 0, false);
                // A duplicate name is refused rather than reused. This exception passes through
                // the catch below and is reported as a failed lookalike creation.
                if (existingLookalikes.Any(rec => rec.AudienceName == lookalikeName))
                {
                    throw FacebookPelneRexException.TheProvidedLookalikeName0AlreadyExists(lookalikeName);
                }

                // The origin audience must exist in the same ad account.
                if (existingLookalikes.All(rec => rec.AudienceID != customAudienceId))
                {
                    throw FacebookPelneRexException.CannotFindFacebookAudienceID0(customAudienceId);
                }

                var url = GraphApiUrl + "act_" + adAccountId + "/" + "customaudiences";
                // payload is placed into lookalike_spec as given.
                var fields = $"fields=name,id&name={lookalikeName}&subtype=LOOKALIKE&origin_audience_id={customAudienceId}&lookalike_spec={payload}";
                var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, fields, true));
                return result?["id"];
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                var errMessage = ex.Message;
                // Prefers the parsed Facebook message when there is one, and otherwise uses the
                // raw exception message.
                if (!string.IsNullOrEmpty(fbError?.Message))
                {
                    errMessage = fbError?.Message;
                }
                throw FacebookPelneRexException.FailedToCreateFacebookLookalikeAudience0WithError(lookalikeName, errMessage);
            }
        }
        #endregion

        #region Add People to CustomAudience and related APIs
        public AddUserToCustomAudienceResult AddUserToCustomAudience(
            string audienceID,
            string data,
            IActionInstanceChannelExecution actionInstanceChannel = null,
            bool isDelete = false)
        {
            try
            {
                // Posting adds users to the audience's users edge, and deleting removes them. The
                // data is sent as the payload field.
                var url = GraphApiUrl + audienceID + "/" + "users";
                var method = isDelete ? HttpMethod.Delete : HttpMethod.Post;

                var retry = true;
                var responseVal = string.Empty;
                var retryCounter = 0;
                // Retries only errors that FacebookExceptionHelper classes as transient. Other
                // errors throw the unretryable exception at once.
                do
                {
                    try
                    {
                        responseVal = _oAuthFacebook.WebRequest(method, url, "payload=" + data, true);
                        retry = false;
                    }
                    catch (Exception ex)
                    {
                        if (FacebookExceptionHelper.IsTransientError(ex))
                        {
                            retryCounter++;
                            // Counts failures, not retries. See _retryLimit for how the limit
                            // turns into a number of attempts.
                            if (retryCounter >= _retryLimit)
                            {
                                throw FacebookPelneRexException.CustomAudienceUploadStillFailedAfterReachingRetryLimit(ex);
                            }

                            // Progress is logged to the action instance when one is given,
                            // formatted with the current failure count and the limit.
                            actionInstanceChannel?.LogCurrentActivity(
                                string.Format(
                                    PelneRex.Plugins.Globalization.Shared.CustomAudienceUploadFailed,
                                    retryCounter,
                                    _retryLimit));
                            // Waits one minute between attempts, blocking the calling thread.
                            System.Threading.Thread.Sleep(60000);
                        }
                        else
                        {
                            throw FacebookPelneRexException.CustomAudienceUploadFailedWithUnretryableError(ex);
                        }
                    }
                }
                while (retry);

                // The last successful reply is read as the upload result.
                var result =
                    JsonConvert.DeserializeObject<AddUserToCustomAudienceResult>(
                        responseVal);
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Offline event data upload and related APIs
        public OfflineEventUploadResult UploadOfflineEventData(string offlineEventId, string uploadTag, string data)
        {
            try
            {
                // Sends one batch of offline events with its upload tag. Both values go into the
                // body as given.
                var url = GraphApiUrl + offlineEventId + "/" + "events";
                var response = JsonConvert
                    .DeserializeObject<OfflineEventUploadResult>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, "upload_tag=" + uploadTag + "&data=" + data, true));
                return response;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        public OfflineEventUploadResult UploadOfflineEventDataViaConversionApi(string datasetId, string data)
        {
            try
            {
                // Sends events to a dataset's events edge with only a data field and no upload
                // tag.
                var url = GraphApiUrl + datasetId + "/" + "events";
                var response = JsonConvert
                    .DeserializeObject<OfflineEventUploadResult>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, "data=" + data, true));
                return response;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }
        #endregion

        #region Create Offline Event and related APIs
        public string CreateOfflineEvent(
            string adAccount,
            string businessId,
            string eventName,
            string eventDescription)
        {
            try
            {
                // An existing data set with the same name is reused, and its id is returned
                // without creating another.
                var existingOfflineEvents = GetOfflineEvents(businessId);
                if (existingOfflineEvents.Any(rec => rec.OfflineEventName == eventName))
                {
                    return existingOfflineEvents
                        .FirstOrDefault(rec => rec.OfflineEventName == eventName)?
                        .OfflineEventID;
                }

                var url = GraphApiUrl + businessId + "/" + "offline_conversion_data_sets";
                // Name and description go into the body as given.
                var fields = "name=" + eventName + "&description=" + eventDescription;
                var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, fields, true));
                return result?["id"];
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region GetOfflineEventDetails and related APIs
        public OfflineEventDetails GetOfflineEventDetails(string offlineEventId)
        {
            try
            {
                // A null id falls back to an empty string, which requests the versioned base
                // itself.
                var fullUrl = GraphApiUrl + (offlineEventId ?? "");
                var fields = "fields=matched_entries,valid_entries,event_stats,name,id";
                // The field list is sent both in the query string and as the body argument of this
                // GET.
                var offlineEventDetails = JsonConvert.DeserializeObject<OfflineEventDetails>(
                    _oAuthFacebook.WebRequest(HttpMethod.Get, fullUrl + '?' + fields, fields, true));

                if (offlineEventDetails == null)
                {
                    return null;
                }

                // event_stats arrives as a string holding JSON, so it is parsed a second time into
                // EventStats.
                offlineEventDetails.EventStats = JsonConvert.DeserializeObject<OfflineEventStat>(
                    offlineEventDetails.EventStatsRaw);

                return offlineEventDetails;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Any failure is logged and replaced by a dedicated exception that wraps the
                // original one.
                throw FacebookPelneRexException.UnableToGetOfflineEventDetails(ex);
            }
        }
        #endregion

        #region AssignAdAccountPermission and related APIs
        public bool AssignAdAccountPermission(string adAccount, string businessId, string offlineEventId)
        {
            try
            {
                // Grants the ad account use of the offline data set. The reply's success flag is
                // returned.
                var url = GraphApiUrl + offlineEventId + "/" + "adaccounts";
                var fields = "business=" + businessId + "&account_id=" + adAccount;
                var result = JsonConvert.DeserializeObject<Dictionary<string, bool>>(_oAuthFacebook.WebRequest(HttpMethod.Post, url, fields, true));
                if (result == null)
                {
                    return false;
                }
                // A reply without a success key throws from the indexer and is reported through
                // the catch.
                return result["success"];
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                // Uses the parsed Facebook error message when present, and otherwise wraps the
                // original exception.
                if (!string.IsNullOrEmpty(fbError?.ErrrorMessage))
                {
                    throw FacebookPelneRexException.FailedToAssignAdAccountInOfflineEventWithMessage(fbError.ErrrorMessage);
                }
                throw FacebookPelneRexException.FailedToAssignAdAccountInOfflineEvent(ex);
            }
        }
        #endregion
        #endregion

        #region GetNextPage
        public XElement GetNextPagedData(string nextURL)
        {
            try
            {
                // nextURL is the absolute paging link from an earlier reply, so it is requested
                // unchanged and parsed with the root "data".
                var response = _oAuthFacebook.WebGetRequest(nextURL);
                return JSONHelper.ParseJSON(response, "data");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public JObject GetNextPagedDataAsJobject(string nextURL)
        {
            try
            {
                // Same as GetNextPagedData, but the reply is returned as a JObject rather than
                // converted to XML.
                var response = _oAuthFacebook.WebGetRequest(nextURL);
                return JObject.Parse(response);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region GetCampaigns
        /// <summary>
        ///     Gets the details the campaigns set for a given ad account.
        /// </summary>
        /// <param name="adAccountID">The Facebook Ad Account ID.</param>
        /// <param name="fields">Fields to get.</param>
        /// <returns></returns>
        public XElement GetCampaigns(string adAccountID, string fields)
        {
            try
            {
                // fields is passed through as given, so callers choose and format the field list.
                var fullUrl = GraphApiUrl + "act_" + adAccountID + "/" + "campaigns?fields=" + fields;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(fullUrl), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }
        #endregion

        #region GetAdSets
        /// <summary>
        /// Gets the ad sets details assigned to some campaign.
        /// </summary>
        /// <param name="campaignID">The Facebook target campaign.</param>
        /// <param name="fields">Fields to get.</param>
        /// <returns></returns>
        public XElement GetAdSets(string campaignID, string fields)
        {
            try
            {
                // Lists the ad sets under one campaign id on the versioned base.
                var fullUrl = GraphApiUrl + campaignID + "/" + "adsets?fields=" + fields;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(fullUrl), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }
        #endregion

        #region GetCreatives
        /// <summary>
        ///     Gets the ad creatives details assigned to a given ad set.
        /// </summary>
        /// <param name="adSetID">The unique id of the ad set.</param>
        /// <param name="fields">Fields to get.</param>
        /// <returns></returns>
        public XElement GetCreatives(string adSetID, string fields)
        {
            try
            {
                // Lists the creatives under one ad set id.
                var fullUrl = GraphApiUrl + adSetID + "/" + "adcreatives?fields=" + fields;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(fullUrl), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }
        #endregion


        /// <summary>
        ///     Gets the events for a given page.
        /// </summary>
        /// <param name="pageID">The unique id of the page to get events for.</param>
        /// <returns></returns>
        public XElement GetEvents(string pageID)
        {
            try
            {
                // Asks only for id, name, start and end time of the page's events.
                var url = GraphApiUrl + pageID + "/" + "events?fields=id,name,start_time,end_time";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "data");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the offers for a given page.
        /// </summary>
        /// <param name="pageID">The unique id of the page to get offers for.</param>
        /// <param name="pageToken"></param>
        /// <returns></returns>
        public System.Collections.ObjectModel.ObservableCollection<Offer> GetOffers(string pageID, string pageToken)
        {
            try
            {
                // Uses the unversioned host with the page token in the query string, so false is
                // passed as the last argument.
                var url = "https://graph.facebook.com/" + pageID + "/nativeoffers?fields=id,title,location_type,expiration_time,redemption_link&access_token=" + pageToken;

                var fbOffers = _oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false);
                // Maps the reply into Offer objects through the named wrapper, and the out value
                // is discarded.
                return JSONHelper.ExtractJson<System.Collections.ObjectModel.ObservableCollection<Offer>>(new[] { "facebookofferwrapper" }, fbOffers, out _);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the redemption link of a specific offer.
        /// </summary>
        /// <param name="offerID">The unique ID of the offer to get redemption link.</param>
        /// <returns></returns>
        public string GetOfferRedemptionLink(string offerID)
        {
            try
            {
                var url = "https://graph.facebook.com/" + offerID + "?fields=redemption_link";
                var offer = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, true));
                // A null reply or missing link value gives an empty string.
                if (offer?["redemption_link"] == null)
                {
                    return string.Empty;
                }

                // The value is re-serialized as JSON text and apostrophes are removed. The
                // surrounding JSON double quotes stay in the returned text.
                var fbOfferID = JsonConvert.SerializeObject(offer["redemption_link"]).Replace("'", string.Empty);
                return fbOfferID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the posts for a given page.
        /// </summary>
        /// <param name="pageID">The unique id of the page to get posts for.</param>
        /// <returns></returns>
        public Newtonsoft.Json.Linq.JObject GetPagePosts(string pageID)
        {
            try
            {
                // Reads the feed with id, message and created time only, and returns the parsed
                // JSON object.
                var url = "https://graph.facebook.com/" + pageID + "/" + "feed?fields=id,message,created_time";
                return Newtonsoft.Json.Linq.JObject.Parse(_oAuthFacebook.WebGetRequest(url));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Gets the instagram account details for a given ad account.
        /// </summary>
        /// <param name="adAccountID">Unique id of the ad account to get instagram account details for.</param>
        /// <param name="throwException">Field to define if an exception should be thrown or return an empty list if no instagram account was found.</param>
        /// <returns></returns>
        public List<InstagramAccount> GetInstagramAccounts(string adAccountID, bool throwException)
        {
            try
            {
                // Reads the ad account's Instagram accounts. A null reply or null data gives an
                // empty list.
                var url = GraphApiUrl + "act_" + adAccountID + "/" + "instagram_accounts?fields=username,profile_pic,id";
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(_oAuthFacebook.WebGetRequest(url));
                if (result?["data"] == null)
                {
                    return new List<InstagramAccount>();
                }

                // Renames the JSON keys by text replacement so they match the InstagramAccount
                // properties. Example: "username" becomes "Username" and "id" becomes "AccountID".
                var data = JsonConvert.DeserializeObject<List<InstagramAccount>>(
                    JsonConvert.SerializeObject(result?["data"]).Replace("\"username\":", "\"Username\":")
                        .Replace("\"profile_pic\":", "\"ProfilePicURL\":")
                        .Replace("\"id\":", "\"AccountID\":"));

                return data;
            }
            catch (Exception ex)
            {
                // When throwException is false, any failure is swallowed without logging and an
                // empty list is returned.
                if (throwException)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }

                return new List<InstagramAccount>();
            }
        }

        /// <summary>
        ///     Checks the processing status to see if it is ready to be processed.
        /// </summary>
        /// <param name="videoID">Unique id of the video to check.</param>
        /// <returns></returns>
        public VideoStatus IsVideoReady(string videoID)
        {
            try
            {
                // Reads only the status field of the video.
                var url = GraphApiUrl + videoID + "?fields=status";
                var result = _oAuthFacebook.WebGetRequest(url);
                // Decided by substring search of the raw reply. "ready" is checked first, so a
                // reply containing both words counts as Success. Anything with neither word is
                // Processing.
                if (result.Contains("ready"))
                {
                    return VideoStatus.Success;
                }

                if (result.Contains("error"))
                {
                    return VideoStatus.Error;
                }

                return VideoStatus.Processing;
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        ///     Gets the details for a specific ad.
        /// </summary>
        /// <param name="adID">The unique id of the required ad.</param>
        /// <returns></returns>
        public XElement GetAdInsights(string adID)
        {
            try
            {
                // Reads the default insights of one ad on the versioned base.
                var fullUrl = GraphApiUrl + adID + "/" + "insights";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(fullUrl), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        ///     Gets the comments for a given ad.
        /// </summary>
        /// <param name="objectStoryID">The unique id of the objectStory that was used to promote the ad.</param>
        /// <returns></returns>
        public XElement GetStoryComments(string objectStoryID)
        {
            try
            {
                // summary=1 asks for the summary block with the comment list.
                var url = GraphApiUrl + objectStoryID + "/" + "comments?summary=1";
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "data");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Validates whether or not a list of interessts is valid.
        /// </summary>
        /// <param name="interestList">List of interests to be validated.</param>
        /// <returns></returns>
        public XElement ValidateInterest(string interestList)
        {
            try
            {
                // interestList is the bracketed list built in CreateAdSet, appended to the query
                // as given.
                var url = GraphApiUrl + "search?type=adinterestvalid&interest_list=" + interestList;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        ///     Searches for valid locations that could be used to target ads against.
        /// </summary>
        /// <param name="location">Location to search for.</param>
        /// <returns></returns>
        public XElement SearchLocation(string location)
        {
            try
            {
                // The location text is appended to the query as given.
                var url = GraphApiUrl + "search?type=adgeolocation&q=" + location;
                return JSONHelper.ParseJSON(_oAuthFacebook.WebGetRequest(url), "data");
            }
            catch (Exception ex)
            {
                var fbError = FacebookHelper.GetFacebookError(ex.Message);
                HandleFacebookError(fbError, out var message, out var errorCode, out var subCode, out var fbTraceId);
                throw FacebookPelneRexException.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(message, errorCode, subCode, fbTraceId);
            }
        }

        /// <summary>
        ///     Returns the reactinos for a given post.
        /// </summary>
        /// <param name="postID">The unique id of the post.</param>
        /// <param name="pageToken"></param>
        /// <returns></returns>
        public List<Reaction> GetReactions(string postID, string pageToken)
        {
            try
            {
                // Asks for the reactions edge with its total count summary. The page token travels
                // in the query string.
                var url = GraphApiUrl + postID + "?fields=reactions.summary(total_count)&access_token=" + pageToken;

                var react = _oAuthFacebook.WebRequest(HttpMethod.Get, url, string.Empty, false);
                var reactions = new List<Reaction>();
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(react);
                if (result != null)
                {
                    var reaction = JsonConvert.DeserializeObject<Dictionary<string, object>>(
                        JsonConvert.SerializeObject(result["reactions"]));
                    if (reaction != null)
                    {
                        // Each object in the reactions data array becomes one Reaction.
                        var objVal = Newtonsoft.Json.Linq.JArray.Parse(
                            JsonConvert.SerializeObject(reaction["data"]));

                        foreach (var reactionToken in objVal)
                        {
                            var reactionObject = reactionToken as Newtonsoft.Json.Linq.JObject;
                            if (reactionObject != null)
                            {
                                var reactionVal = new Reaction
                                {
                                    ReactionID = reactionObject["id"]?.ToString(),
                                    ReactionName = reactionObject["name"]?.ToString(),
                                    Type = (ReactionType)Enum.Parse(typeof(ReactionType),
                                        CultureInfo.InvariantCulture.TextInfo.ToTitleCase(
                                            reactionObject["type"]?.ToString().ToLowerInvariant() ?? "Like"))
                                };
                                reactions.Add(reactionVal);
                            }
                        }
                    }
                }

                return reactions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        ///     Converts a call to action value to a string that can be passed through the API.
        /// </summary>
        /// <param name="callToAction">The call to action to be processed.</param>
        /// <returns></returns>
        public string ConvertCallToActionParameter(string callToAction)
        {
            // Maps the PascalCase names to the upper-case underscore form. Example: "ShopNow"
            // becomes SHOP_NOW. An unlisted name returns an empty string.
            var callToActionVal = string.Empty;
            switch (callToAction)
            {
                case "OpenLink":
                    callToActionVal = "OPEN_LINK";
                    break;
                case "LikePage":
                    callToActionVal = "LIKE_PAGE";
                    break;
                case "ShopNow":
                    callToActionVal = "SHOP_NOW";
                    break;
                case "PlayGame":
                    callToActionVal = "PLAY_GAME";
                    break;
                case "InstallApp":
                    callToActionVal = "INSTALL_APP";
                    break;
                case "UseApp":
                    callToActionVal = "USE_APP";
                    break;
                case "InstallMobileApp":
                    callToActionVal = "INSTALL_MOBILE_APP";
                    break;
                case "UseMobileApp":
                    callToActionVal = "USE_MOBILE_APP";
                    break;
                case "BookTravel":
                    callToActionVal = "BOOK_TRAVEL";
                    break;
                case "ListenMusic":
                    callToActionVal = "LISTEN_MUSIC";
                    break;
                case "WatchVideo":
                    callToActionVal = "WATCH_VIDEO";
                    break;
                case "LearnMore":
                    callToActionVal = "LEARN_MORE";
                    break;
                case "SignUp":
                    callToActionVal = "SIGN_UP";
                    break;
                case "Download":
                    callToActionVal = "DOWNLOAD";
                    break;
                case "WatchMore":
                    callToActionVal = "WATCH_MORE";
                    break;
                case "NoButton":
                    callToActionVal = "NO_BUTTON";
                    break;
                case "CallNow":
                    callToActionVal = "CALL_NOW";
                    break;
                case "BuyNow":
                    callToActionVal = "BUY_NOW";
                    break;
                case "GetOffer":
                    callToActionVal = "GET_OFFER";
                    break;
                case "GetDirections":
                    callToActionVal = "GET_DIRECTIONS";
                    break;
                case "MessagePage":
                    callToActionVal = "MESSAGE_PAGE";
                    break;
                case "Subscribe":
                    callToActionVal = "SUBSCRIBE";
                    break;
                case "DonateNow":
                    callToActionVal = "DONATE_NOW";
                    break;
                case "GetQuote":
                    callToActionVal = "GET_QUOTE";
                    break;
                case "ContactUs":
                    callToActionVal = "CONTACT_US";
                    break;
                case "RecordNow":
                    callToActionVal = "RECORD_NOW";
                    break;
                case "OpenMovies":
                    callToActionVal = "OPEN_MOVIES";
                    break;
                case "ApplyNow":
                    callToActionVal = "APPLY_NOW";
                    break;
            }
            return callToActionVal;
        }

        /// <summary>
        ///     Converts a optimization goal value to a string that can be passed through the API.
        /// </summary>
        /// <param name="goal">The optimization goal to be processed.</param>
        /// <returns></returns>
        public string ConvertOptimizationGoalParameter(OptimizationGoal goal)
        {
            // Maps each goal to its API constant. An unlisted goal returns an empty string, which
            // CreateAdSet then sends as an empty optimization_goal.
            var parameter = string.Empty;
            switch (goal)
            {
                case OptimizationGoal.AppInstalls:
                    parameter = "APP_INSTALLS";
                    break;
                case OptimizationGoal.AdRecallLift:
                    parameter = "AD_RECALL_LIFT";
                    break;
                case OptimizationGoal.EventResponses:
                    parameter = "EVENT_RESPONSES";
                    break;
                case OptimizationGoal.Impressions:
                    parameter = "IMPRESSIONS";
                    break;
                case OptimizationGoal.LinkClicks:
                    parameter = "LINK_CLICKS";
                    break;
                case OptimizationGoal.OffsiteConversions:
                    parameter = "OFFSITE_CONVERSIONS";
                    break;
                case OptimizationGoal.PageLikes:
                    parameter = "PAGE_LIKES";
                    break;
                case OptimizationGoal.PostEngagement:
                    parameter = "POST_ENGAGEMENT";
                    break;
                case OptimizationGoal.Reach:
                    parameter = "REACH";
                    break;
                case OptimizationGoal.SocialImpressions:
                    parameter = "SOCIAL_IMPRESSIONS";
                    break;
                case OptimizationGoal.Thruplay:
                    parameter = "THRUPLAY";
                    break;
                case OptimizationGoal.Value:
                    parameter = "VALUE";
                    break;
            }
            return parameter;
        }

        /// <summary>
        ///     Converts a DateTime to a unix timestamp.
        /// </summary>
        /// <param name="date">The date to convert.</param>
        /// <returns></returns>
        private double ConvertToUnixTimestamp(DateTime date)
        {
            // Subtracts the Unix epoch from the raw ticks without converting the date's Kind, then
            // floors to whole seconds. Example: 00:00:01.9 on the epoch day gives 1, and half a
            // second before the epoch gives -1.
            var origin = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Math.Floor((date - origin).TotalSeconds);
        }

        /// <summary>
        /// Flattens a parsed Facebook error into separate values for the exception factories. A
        /// null error yields an empty message, zero codes and an empty trace id.
        /// </summary>
        private void HandleFacebookError(
            FacebookError facebookError,
            out string message,
            out int errorCode,
            out int subCode,
            out string fbTraceId)
        {
            try
            {
                message = string.Empty;
                errorCode = 0;
                subCode = 0;
                fbTraceId = string.Empty;

                // The message parts are joined in a fixed order: title, error message, then
                // message, each later part after a space. Example: title "T" and error message "E"
                // give "T E". With no title, the result starts with a space, as in " E".
                if (!string.IsNullOrEmpty(facebookError?.ErrorTitle))
                {
                    message = facebookError.ErrorTitle;
                }

                if (!string.IsNullOrEmpty(facebookError?.ErrrorMessage))
                {
                    message = message + ' ' + facebookError.ErrrorMessage;
                }

                if (!string.IsNullOrEmpty(facebookError?.Message))
                {
                    message = message + ' ' + facebookError.Message;
                }

                // Codes are copied only when an error object exists. Otherwise they stay 0.
                if (facebookError != null)
                {
                    errorCode = facebookError.Code;
                    subCode = facebookError.ErrroSubcode;
                }

                if (!string.IsNullOrEmpty(facebookError?.FacebookTraceId))
                {
                    fbTraceId = facebookError.FacebookTraceId;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Public Static Helper Methods


        /// <summary>
        /// Checks whether the Graph API host can be reached. Any exception is turned into false
        /// with its message in errorMessage instead of being thrown.
        /// </summary>
        public static bool CanAccessFacebook(out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                var fbUri = new Uri("https://graph.facebook.com/");
                return FacebookHelper.CanAccessHost(fbUri.Host);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        public static string GetTokenFromUrl(string verificationUrl)
        {
            try
            {
                // Extracts the access token from the redirect URL the user returned with after
                // signing in. Failures are logged and rethrown.
                return FacebookHelper.GetAccessTokenFromUrl(verificationUrl);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}

namespace PelneRex.Resonance.Interactions.Channels.Facebook.NonTranslatable {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Queries {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Queries() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Resonance.Interactions.Channels.Facebook.NonTranslatable.Queries", typeof(Queries).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (SELECT id FROM comment where object_id={0} and (Right(text, 9) = &apos;#resonnit&apos; or Right(text, 8) = &apos;#resonit&apos;)).
        /// </summary>
        internal static string CommentsQueryString {
            get {
                return ResourceManager.GetString("CommentsQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;fb:like href=&quot;{0}&quot; width=&quot;{1}&quot; show_faces=&quot;{2}&quot; layout=&quot;{3}&quot; send=&quot;{4}&quot;&gt;&lt;/fb:like&gt;.
        /// </summary>
        internal static string FacebookLikeHTMLTag {
            get {
                return ResourceManager.GetString("FacebookLikeHTMLTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}?ids={1}&amp;show_expired=1&amp;fields=id,name,message,permalink_url,created_time,from{2}.
        /// </summary>
        internal static string FacebookPostByPostIdFormatQueryString {
            get {
                return ResourceManager.GetString("FacebookPostByPostIdFormatQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ?ids={0}&amp;show_expired=1&amp;fields=id,name,message,permalink_url,created_time,from{4}
        ///{{id{1}id}},{{name{1}name}},{{message{1}message}},{{permalink_url{1}permalink_url}},{{created_time{1}created_time}},{{from{1}
        /// from  {{id{2}id}},{{name{2}name}},{{picture{2}
        ///   picture.type(normal){{
        ///      url
        ///   }},{{is_silhouette{2}
        ///   is_silhouette
        ///   }}}}
        /// }}{3}.
        /// </summary>
        internal static string FacebookPostByPostIdsFormatQueryString {
            get {
                return ResourceManager.GetString("FacebookPostByPostIdsFormatQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ?limit=250&amp;fields=id,name,message,permalink_url,created_time,from{0,number,integer}
        ///{{id{1}id}},{{name{1}name}},{{message{1}message}},{{permalink_url{1}permalink_url}},{{created_time{1}created_time}},{{from{1}
        /// from  {{id{2}id}},{{name{2}name}},{{picture{2}
        ///   picture.type (normal){{
        ///      url
        ///   }},{{is_silhouette{2}
        ///   is_silhouette
        ///   }}}}
        /// }}{3}.
        /// </summary>
        internal static string NonTopMostSortedStreamWithLimitQuerySring {
            get {
                return ResourceManager.GetString("NonTopMostSortedStreamWithLimitQuerySring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ?fields=id,name,message,permalink_url,created_time,from{0,number,integer}
        ///{{id{1}id}},{{name{1}name}},{{message{1}message}},{{permalink_url{1}permalink_url}},{{created_time{1}created_time}},{{from{1}
        /// from  {{id{2}id}},{{name{2}name}},{{picture{2}
        ///   picture.type (normal){{
        ///      url
        ///   }},{{is_silhouette{2}
        ///   is_silhouette
        ///   }}}}
        /// }}{3}.
        /// </summary>
        internal static string NonTopMostSortedStreamWithoutLimitQu {
            get {
                return ResourceManager.GetString("NonTopMostSortedStreamWithoutLimitQu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (SELECT post_id, attachment, created_time,likes.limit({0}) as likes, comment_count, description, description_tags, filter_key, share_count, comments.limit(1) as {2} from stream where filter_key in(SELECT filter_key FROM stream_filter WHERE uid={1} AND type=&apos;newsfeed&apos;) and (actor_id={1} or target_id={1}) and filter_key not in({3}) and created_time &lt; {4}) limit {5}.
        /// </summary>
        internal static string OldSortedStreamWithLimitQueryString {
            get {
                return ResourceManager.GetString("OldSortedStreamWithLimitQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (SELECT post_id, attachment, created_time,likes.limit({0}) as likes, comment_count, description, description_tags, filter_key, share_count, comments.limit(1) as comments from stream where filter_key in(SELECT filter_key FROM stream_filter WHERE uid={1} AND type=&apos;newsfeed&apos;) and (actor_id={1} or target_id={1}) and filter_key not in({2}) and created_time &lt; {3}).
        /// </summary>
        internal static string OldSortedStreamWithoutLimitQueryString {
            get {
                return ResourceManager.GetString("OldSortedStreamWithoutLimitQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (SELECT post_id, attachment, created_time, likes.limit({0}) as likes,message_tags, comment_count, description, description_tags, filter_key, share_count, message, updated_time, comments.limit(1) as comments  from stream where filter_key in(SELECT filter_key FROM stream_filter WHERE uid={1} AND type=&apos;newsfeed&apos;) and (actor_id={1} or target_id={1}) limit {2}).
        /// </summary>
        internal static string SortedStreamWithLimitQueryString {
            get {
                return ResourceManager.GetString("SortedStreamWithLimitQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ?limit={0,number,integer}&amp;fields=id,name,message,permalink_url,created_time,from{1,number,integer}
        ///{{id{2}id}},{{name{2}name}},{{message{2}message}},{{permalink_url{2}permalink_url}},{{created_time{2}created_time}},{{from{2}
        /// from  {{id{3}id}},{{name{3}name}},{{picture{3}
        ///   picture.type(normal){{
        ///      url
        ///   }},{{is_silhouette{3}
        ///   is_silhouette
        ///   }}}}
        /// }}{4}.
        /// </summary>
        internal static string TopMostSortedStreamWithLimitQueryString {
            get {
                return ResourceManager.GetString("TopMostSortedStreamWithLimitQueryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (SELECT post_id, attachment, created_time, likes.limit({0}) as likes,message_tags, comment_count, description, description_tags, filter_key, share_count, message, updated_time, comments.limit(1) as comments from stream where filter_key in(SELECT filter_key FROM stream_filter WHERE uid={1} AND type=&apos;newsfeed&apos;) and (actor_id={1} or target_id={1}).
        /// </summary>
        internal static string TopMostSortedStreamWithoutLimitQuerySring {
            get {
                return ResourceManager.GetString("TopMostSortedStreamWithoutLimitQuerySring", resourceCulture);
            }
        }
    }
}

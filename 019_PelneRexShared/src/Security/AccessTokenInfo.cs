using System;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// An API access token kept by <see cref="APIAccessTokenPool"/> under its token key: the
    /// tokens, when the access token was acquired and when it expires, and when this copy was
    /// loaded into the session cache. Times are local.
    /// </summary>
    public class AccessTokenInfo
    {
        public string TokenKey { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime? TokenAcquired { get; set; }

        public DateTime? TokenExpiry { get; set; }

        public DateTime? SessionLoad { get; set; }

        public bool HasAccessToken => !string.IsNullOrEmpty(AccessToken);

        public bool HasRefreshToken => !string.IsNullOrEmpty(RefreshToken);

        /// <summary>
        /// True with no access token, or once the expiry time has passed.
        /// </summary>
        public bool IsEmptyOrExpired => !HasAccessToken || (TokenExpiry.HasValue && TokenExpiry.Value <= DateTime.Now);
    }
}

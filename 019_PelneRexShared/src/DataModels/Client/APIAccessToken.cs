/*
 * Holds one access token and its refresh token under a TokenKey, with the times it was acquired
 * and expires.
 */
using System;

namespace PelneRex.Shared.DataModels.Client
{
    public class APIAccessToken
    {
        public string TokenKey { get; set; }
        public DateTime Acquired { get; set; }
        public DateTime Expiry { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}

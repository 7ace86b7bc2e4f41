/*
 * Exposes the current request's HttpContext as a static property, read through one shared
 * HttpContextAccessor; the Obsolete attribute makes each caller get a warning pointing it to
 * injection instead.
 */
using System;
using Microsoft.AspNetCore.Http;

namespace Microsoft.AspNetCore.Http
{
    #region HttpContextHolder

    internal static class HttpContextHelper
    {
        [Obsolete("Prefer accessing HttpContext via injection", false, DiagnosticId = "HttpContextCurrent", UrlFormat = "https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-context")]
        public static HttpContext Current => HttpContextAccessor.HttpContext;

        private static readonly HttpContextAccessor HttpContextAccessor = new HttpContextAccessor();
    }

    #endregion
}

// Stand-in for ASP.NET's System.Web.Hosting.HostingEnvironment (see SystemWebHosting.csproj).
namespace System.Web.Hosting
{
    /// <summary>
    /// Facts about the application the host runs.
    /// </summary>
    public static class HostingEnvironment
    {
        /// <summary>
        /// The application's folder, ending with a separator.
        /// </summary>
        public static string ApplicationPhysicalPath => AppContext.BaseDirectory;

        /// <summary>
        /// The physical path of an application path ("~/bin/x.dll" is the application's folder's bin/x.dll).
        /// </summary>
        public static string MapPath(string virtualPath)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPhysicalPath, virtualPath.TrimStart('~', '/')));
        }
    }
}

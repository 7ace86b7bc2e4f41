// Stand-in for ASP.NET's System.Web.Configuration.WebConfigurationManager (see SystemWebHosting.csproj): the
// application's configuration, handed on to System.Configuration.ConfigurationManager (the program's .config file).
namespace System.Web.Configuration
{
    public static class WebConfigurationManager
    {
        public static System.Configuration.ConnectionStringSettingsCollection ConnectionStrings => System.Configuration.ConfigurationManager.ConnectionStrings;
    }
}

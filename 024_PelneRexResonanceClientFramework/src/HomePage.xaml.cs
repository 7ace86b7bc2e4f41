using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The main window's home page (its home frame) when the session lists no HomePage plugin: the header with the
    /// server, the versions, the client and the user's last sign-in, over the widgets page part that the session's
    /// PagePart plugins name (WidgetsPagePart). With no such plugin the page shows the header alone.
    /// </summary>
    public partial class HomePage : ClientPage, IHomePage
    {
        public HomePage()
        {
            this.InitializeComponent();
        }

        protected override void InitialiseBeforeShow()
        {
            var session = this.CurrentSession;
            if (session == null)
            {
                return;
            }

            this.homePageHeader.CurrentUser = session.CurrentUser!;
            this.homePageHeader.CurrentClient = session.ClientSummary;
            this.homePageHeader.ClientVersion = session.ClientVersionString;
            this.homePageHeader.ConnectedServerName = ClientSession.ServerName ?? string.Empty;
            this.homePageHeader.ConnectedServerVersion = session.ServerVersion ?? string.Empty;
            this.homePageHeader.LastAuditedLogin = session.LastAuditedLogin;
            this.homePageHeader.IsLastAuditedLoginVisible = session.LastAuditedLogin != null;

            var widgets = ClientPluginHelper.LoadPagePartUI(ClientPluginHelper.GetPlugins(session, "PagePart"), WidgetsPagePart.PluginTypeName, this.PageHost!) as WidgetsPagePart;
            this.homePageHeader.WidgetsPagePart = widgets!;
            this.widgetsHost.Content = widgets;
        }
    }
}

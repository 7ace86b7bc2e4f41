/*
 * Holds cluster-wide settings as a record of settable properties grouping database, file output,
 * SMTP, user management, plugin, NLP and diagnostics sections. The constructor gives most sections
 * fresh default objects so nested values can be read without null checks; SMTP, DateTimeSource and
 * ServiceHostName keep their type defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelneRex.Shared.Configuration.Core
{
    public record ClusterSettings
    {
        public OperationalDatabaseTypes? OperationalDatabaseType { get; set; }

        public GlobalFileOutputSettings FileOutput { get; set; }

        public SMTPSettings SMTP { get; set; }

        public UserManagementSettings UserManagement { get; set; }

        public ClientAccess.ServerDateTimeSource DateTimeSource { get; set; }

        public string ServiceHostName { get; set; }

        public int ServiceHostPortNumber { get; set; }

        public List<PluginSetting> PluginSettings { get; set; }

        public NLPSettings NLP { get; set; }

        public DiagnosticsSettings Diagnostics { get; set; }

        public OperationalDatabaseSettings OperationalDatabase { get; set; }

        public ClusterSettings()
        {
            OperationalDatabaseType = OperationalDatabaseTypes.SQLServer;
            FileOutput = new GlobalFileOutputSettings();
            UserManagement = new UserManagementSettings();
            // Port 443 applies unless a caller overrides it, while the host name itself starts out
            // null.
            ServiceHostPortNumber = 443;
            PluginSettings = new List<PluginSetting>();
            NLP = new NLPSettings();
            Diagnostics = new DiagnosticsSettings();
            OperationalDatabase = new OperationalDatabaseSettings();
        }
    }
}

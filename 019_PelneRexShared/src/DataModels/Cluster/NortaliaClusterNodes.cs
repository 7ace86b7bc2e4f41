#pragma warning disable 1591

namespace PelneRex.Shared.DataModels.Cluster
{
	
	public class NortaliaClusterNodes
	{       
		public int NodeId { get; set; }
		
		public string ServerName { get; set; }
		
		public string ExternalServerName { get; set; }
		
		public string IPAddress { get; set; }
		
		public int NodeManagerPortNumber { get; set; }
		
		public string NodeManagerInstallStatus { get; set; }
		
		public string WebServicesInstallStatus { get; set; }
		
		public string WindowServicesInstallStatus { get; set; }
		
		public string HelpFilesInstallStatus { get; set; }
		
		/// <summary>
		/// Nullable, so besides true and false it can hold null, meaning no value is set.
		/// </summary>
		public bool? IsMasterNodeRoleDisabled { get; set; }

        public bool IsEnabled { get; set; }

        public string SchedulerRules { get; set; }
    }
}

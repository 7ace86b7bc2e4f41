/*
 * Holds the assembly and class names that PluginClassCreator.GetAssemblyItem resolves, after
 * applying any redirect, for object creation.
 */
namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class AssemblyChangeItem
	{
		#region Public Properties

		public string NewAssembly
		{
			get;
			set;
		}

		public string NewClass
		{
			get;
			set;
		}

		#endregion Public Properties
	}
}

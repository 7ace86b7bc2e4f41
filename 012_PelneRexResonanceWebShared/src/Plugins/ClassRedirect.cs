/*
 * Describes one redirect: a request for OriginalClass is served by creating NewClass from
 * NewAssembly instead.
 */
namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public record ClassRedirect
	{
		#region Public Properties

		public string OriginalClass { get; set; }

		public string NewAssembly { get; set; }

		public string NewClass { get; set; }

        #endregion Public Properties
    }
}

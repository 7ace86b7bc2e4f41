/*
 * Carries input and output names and their values as four string lists, with no logic.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
	public record ModelSample
	{
		public List<string> inputNames { get; set; }

		public List<string> outputNames { get; set; }

		public List<string> inputValues { get; set; }

		public List<string> outputValues { get; set; }
	}
}

/*
 * Decision rule widget whose constructor-set default title, current default title and subtype name
 * are all the fixed text "Facebook Decision Rule".
 */
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
	public class FacebookDecisionRuleWidget : DecisionRuleWidgetBase
	{
		public FacebookDecisionRuleWidget()
			: base()
		{
			this.DefaultTitle = "Facebook Decision Rule";
		}

		public override string SubTypeName
		{
			get { return "Facebook Decision Rule"; }
		}


		protected override string GetCurrentDefaultTitle()
		{
			return "Facebook Decision Rule";
		}
	}
}

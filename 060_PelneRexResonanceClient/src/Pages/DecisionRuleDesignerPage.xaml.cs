namespace PelneRex.Resonance.Client.Pages
{
    using PelneRex.Resonance.ClientFramework.PageParts;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// The decision rule designer (Pages/DecisionRuleDesignerPage.xaml), which the decision scorecard's open option
    /// names: its rules and decisions open as widgets (RuleDesignerPageBase).
    /// </summary>
    public partial class DecisionRuleDesignerPage : RuleDesignerPageBase
    {
        public DecisionRuleDesignerPage()
        {
            this.InitializeComponent();
            this.Title = Shared.RealtimeDecisionDesigner;
            this.widgetsPagePart.Configuration = new PelneRex.Shared.Personalization.PagePartConfiguration();
        }

        public override string XamlFilename => "pack://application:,,,/PelneRex.Client;component/Pages/DecisionRuleDesignerPage.xaml";

        protected override WidgetsPagePart WidgetsPart => this.widgetsPagePart;
    }
}

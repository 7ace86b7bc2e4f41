namespace PelneRex.Resonance.Client.Pages
{
    using PelneRex.Resonance.ClientFramework.PageParts;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// The selection rule designer (Pages/SelectionRuleDesignerPage.xaml), which the rule, selection rule, analysis panel,
    /// realtime decision, scorecard and workspace file types' design and open options name: its rules and decisions open as widgets (RuleDesignerPageBase).
    /// </summary>
    public partial class SelectionRuleDesignerPage : RuleDesignerPageBase
    {
        public SelectionRuleDesignerPage()
        {
            this.InitializeComponent();
            this.Title = Shared.Rules;
            this.widgetsPagePart.Configuration = new PelneRex.Shared.Personalization.PagePartConfiguration();
        }

        public override string XamlFilename => "pack://application:,,,/PelneRex.Client;component/Pages/SelectionRuleDesignerPage.xaml";

        protected override WidgetsPagePart WidgetsPart => this.widgetsPagePart;
    }
}

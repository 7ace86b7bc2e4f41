// Namespaces that SelectionRulePanel's using directives name (the panel uses none of their
// types): declared here so that its usings resolve.
namespace PelneRex.Resonance.ClientFramework.ViewModels.RuleTesting { }
namespace PelneRex.Resonance.ClientFramework.Editors.SQLExpressions { }
namespace PelneRex.Resonance.ClientFramework.Logging { }
namespace PelneRex.Resonance.ClientFramework.Modal { }
namespace PelneRex.Resonance.ClientFramework.Audiences { }

/*
 * Defines a decision rule widget whose default title and subtype name are the same fixed text,
 * "Database Decision Rule". The constructor sets it once, and GetCurrentDefaultTitle returns it
 * again each time it is asked for.
 */
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Widgets;

namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
  public class DatabaseDecisionRuleWidget : DecisionRuleWidgetBase
  {
    public DatabaseDecisionRuleWidget()
    {
      DefaultTitle = "Database Decision Rule";
    }

    public override string SubTypeName
    {
      get
      {
        return "Database Decision Rule";
      }
    }

    protected override string GetCurrentDefaultTitle()
    {
      return "Database Decision Rule";
    }
  }
}

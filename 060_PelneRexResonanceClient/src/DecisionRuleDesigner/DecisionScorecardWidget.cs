/*
 * Holds the display settings for a scorecard widget. By default the title is hidden, the size is
 * normal, the widget is bound to an attached object, and the name header, file options and edit
 * mode are turned on.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
  public class DecisionScorecardWidget : Widget
  {
    public DecisionScorecardWidget()
    {
      IsTitleVisible = false;
      WidgetSize = WidgetSize.Normal;
      IsUsingAttachedObject = true;
      this.IsNameHeaderVisible = true;
      this.AreFileOptionsVisible = true;
      this.IsEditModeSupported = true;
    }

    /// <summary>
    /// Copies settings only from another DecisionScorecardWidget and ignores any other widget type.
    /// Edit-mode support is not among the values copied.
    /// </summary>
    public override void ApplyConfiguration(IWidget widget)
    {
      if (widget is DecisionScorecardWidget panel)
      {
        Title = panel.Title;
        UseDefaultTitle = panel.UseDefaultTitle;
        WidgetSize = panel.WidgetSize;
        IsTitleVisible = panel.IsTitleVisible;
        AttachedObject = panel.AttachedObject;
        IsUsingAttachedObject = panel.IsUsingAttachedObject;
        this.IsNameHeaderVisible = panel.IsNameHeaderVisible;
        this.AreFileOptionsVisible = panel.AreFileOptionsVisible;
      }
    }
  }
}

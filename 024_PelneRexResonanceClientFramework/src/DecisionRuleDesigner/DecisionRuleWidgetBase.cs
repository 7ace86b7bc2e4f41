/*
 * Base widget for the decision rule designer. The constructor sets its display defaults: wide, no
 * title, name header and file options shown, attached object used, edit mode supported.
 * ApplyConfiguration copies display settings from another instance of this type onto this one.
 */
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    public class DecisionRuleWidgetBase : Widget
    {
        public DecisionRuleWidgetBase()
            : base()
        {
            IsTitleVisible = false;
            WidgetSize = WidgetSize.Wide;
            IsUsingAttachedObject = true;
            IsNameHeaderVisible = true;
            AreFileOptionsVisible = true;
            IsEditModeSupported = true;
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            // A widget of any other type is ignored, and nothing changes. IsEditModeSupported is
            // not among the copied values, so it keeps this instance's value.
            var widgetAs = widget as DecisionRuleWidgetBase;
            if (widgetAs != null)
            {
                this.Title = widgetAs.Title;
                this.UseDefaultTitle = widgetAs.UseDefaultTitle;
                this.WidgetSize = widgetAs.WidgetSize;
                this.IsTitleVisible = widgetAs.IsTitleVisible;
                this.AttachedObject = widgetAs.AttachedObject;
                this.IsUsingAttachedObject = widgetAs.IsUsingAttachedObject;
                this.IsNameHeaderVisible = widgetAs.IsNameHeaderVisible;
                this.AreFileOptionsVisible = widgetAs.AreFileOptionsVisible;
            }
        }
    }
}

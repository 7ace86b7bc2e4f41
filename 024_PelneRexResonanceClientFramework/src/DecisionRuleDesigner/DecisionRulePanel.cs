using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using PelneRex.Resonance.ClientFramework.Widgets;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    /// <summary>
    /// The body of a decision rule panel: placed inside a plugin's WidgetControl, it shows that
    /// control's Widget (the decision rule widget), laid out by the data template the designer's
    /// resources give for the widget's type.
    /// </summary>
    public class DecisionRulePanel : ContentControl
    {
        public DecisionRulePanel()
        {
            this.Loaded += (sender, e) => this.AttachToOwner();
        }

        /// <summary>The WidgetControl this panel sits in, once loaded.</summary>
        public WidgetControl? OwnerWidgetControl { get; private set; }

        private void AttachToOwner()
        {
            DependencyObject? current = this;
            while (current != null && current is not WidgetControl)
            {
                current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
            }
            var owner = current as WidgetControl;
            if (owner == null || ReferenceEquals(owner, this.OwnerWidgetControl))
            {
                return;
            }
            this.OwnerWidgetControl = owner;
            if (BindingOperations.GetBindingExpression(this, ContentProperty) == null && this.Content == null)
            {
                this.SetBinding(ContentProperty, new Binding(nameof(WidgetControl.Widget)) { Source = owner });
            }
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A ToggleButton that contains a DropDownContent 
    /// parameter to display when checked. The DropDownContent uses
    /// a custom control template which places the content below the button
    /// and can be closed by clicking outside it.
    /// </summary>
    public class DropDownButton : ToggleButton
    {
        /// <summary>
        /// Function to determine if our popup itself is open
        /// </summary>
        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// To detect if the popup itself is open
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(DropDownButton),
                new PropertyMetadata(false));

        /// <summary>
        /// The drop down content (dependency property)
        /// </summary>
        public static readonly DependencyProperty DropDownContentProperty =
            DependencyProperty.Register("DropDownContent",
                typeof(object), typeof(DropDownButton), new PropertyMetadata(null));

        /// <summary>Identifies the DropDownContentTemplate dependency property.</summary>
        public static readonly DependencyProperty DropDownContentTemplateProperty =
            DependencyProperty.Register(
                nameof(DropDownContentTemplate),
                typeof(DataTemplate),
                typeof(DropDownButton),
                new PropertyMetadata(null));

        /// <summary>Identifies the DropDownContentTemplateSelector dependency property.</summary>
        public static readonly DependencyProperty DropDownContentTemplateSelectorProperty =
            DependencyProperty.Register(
                nameof(DropDownContentTemplateSelector),
                typeof(DataTemplateSelector),
                typeof(DropDownButton),
                new PropertyMetadata(null));

        static DropDownButton()
        {
            // Points at the default style, which supplies the template that places the drop-down
            // below the button.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }

        /// <summary>
        /// The control template closes the popup when you click anywhere
        /// The button is harder to close, because if we do it directly
        /// it will be opened again as the event window handles it first.
        /// In this way we force the button closed if we click on it.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The part is optional: a template without a Grid named PART_PopupGrid gets no
            // handler, so clicking a button inside the drop-down will not close it.
            if (GetTemplateChild("PART_PopupGrid") is Grid grid)
            {
                // Preview on mouse-up runs before the inner button handles its click, so the
                // drop-down is unchecked first.
                grid.PreviewMouseLeftButtonUp += Grid_PreviewMouseLeftButtonUp;
            }
        }

        private void Grid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only closes when the element under the mouse is itself a Button; a click on an
            // element inside a button's template leaves the drop-down open.
            if (e.OriginalSource is Button b)
            {
                // SetCurrentValue keeps any binding on IsChecked in place instead of replacing it
                // with a local value.
                this.SetCurrentValue(ToggleButton.IsCheckedProperty, false);
            }
        }

        /// <summary>
        /// The actual drop down data content for WPF
        /// </summary>
        public object DropDownContent
        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        /// <summary>Gets or sets the DataTemplate that is used to display the Content on a DropDownButton.</summary>
        /// <returns>The DataTemplate that is used to display the Content. The default value is null.</returns>
        public DataTemplate DropDownContentTemplate
        {
            get => (DataTemplate)GetValue(DropDownContentTemplateProperty);
            set => SetValue(DropDownContentTemplateProperty, value);
        }

        /// <summary>Gets or sets a custom logic for choosing a template used to display the Content of a DropDownButton.</summary>
        /// <returns>A DataTemplateSelector object which provides custom logic for a DataTemplate choice. The default value is null.</returns>
        public DataTemplateSelector DropDownContentTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(DropDownContentTemplateSelectorProperty);
            set => SetValue(DropDownContentTemplateSelectorProperty, value);
        }
    }
}

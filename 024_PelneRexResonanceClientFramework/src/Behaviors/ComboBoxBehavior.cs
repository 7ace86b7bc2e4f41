/*
 * Adds two attached properties for ComboBox, and each change is ignored unless the target is a
 * ComboBox. MaxLength waits for the combo box's Loaded event, then copies the new value onto the
 * first TextBox found among its visual descendants. ComboBoxWidthFromItems set to true subscribes
 * a Loaded handler, which queues SetWidthFromItems on the dispatcher at ContextIdle priority;
 * setting it to false unsubscribes that handler.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    public class ComboBoxBehavior
    {
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.RegisterAttached("MaxLength", typeof(int), typeof(ComboBoxBehavior), new UIPropertyMetadata(OnMaxLengthChanged));

        public static int GetMaxLength(DependencyObject obj)
        {
            return (int)obj.GetValue(MaxLengthProperty);
        }

        public static void SetMaxLength(DependencyObject obj, int value)
        {
            obj.SetValue(MaxLengthProperty, value);
        }

        private static void OnMaxLengthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is not ComboBox comboBox)
                return;

            // The text box is looked up on Loaded because the parts created by the control
            // template are not in the visual tree before then. The lambda captures args, so it
            // applies the value from this particular change.
            comboBox.Loaded += (s, e) =>
            {
                var textBox = UIHelper.GetDescendantByType(comboBox, typeof(TextBox));
                // If the template has no TextBox descendant, for example when the combo box is not
                // editable, nothing is set.
                if (textBox is TextBox box)
                {
                    box.SetValue(TextBox.MaxLengthProperty, args.NewValue);
                }
            };
        }

        public static readonly DependencyProperty ComboBoxWidthFromItemsProperty = DependencyProperty.RegisterAttached("ComboBoxWidthFromItems", typeof(bool), typeof(ComboBoxBehavior), new UIPropertyMetadata(false, OnComboBoxWidthFromItemsPropertyChanged));

        public static bool GetComboBoxWidthFromItems(DependencyObject obj)
        {
            return (bool)obj.GetValue(ComboBoxWidthFromItemsProperty);
        }

        public static void SetComboBoxWidthFromItems(DependencyObject obj, bool value)
        {
            obj.SetValue(ComboBoxWidthFromItemsProperty, value);
        }

        static void OnComboBoxWidthFromItemsPropertyChanged(DependencyObject dpo, DependencyPropertyChangedEventArgs e)
        {
            if (dpo is ComboBox comboBox)
            {
                if ((bool)e.NewValue)
                {
                    // The change callback runs only when the value actually changes, so setting
                    // true twice does not subscribe twice. Passing the same static method group to
                    // -= detaches it again.
                    comboBox.Loaded += OnComboBoxLoaded;
                }
                else
                {
                    comboBox.Loaded -= OnComboBoxLoaded;
                }
            }
        }

        private static void OnComboBoxLoaded(object sender, RoutedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            // The null-forgiving operator relies on the fact that this handler is attached only to
            // ComboBox instances.
            var invokeAction = new System.Action(comboBox!.SetWidthFromItems);
            // ContextIdle priority defers the width calculation until work of higher dispatcher
            // priority, such as layout and rendering, has run after loading.
            comboBox.Dispatcher.BeginInvoke(invokeAction, DispatcherPriority.ContextIdle);
        }
    }
}

/*
 * Forwards an attached integer MaxLength from a ComboBox to the TextBox named PART_EditableTextBox
 * inside its template. A change does not apply the value at once; each change adds a Loaded
 * handler that copies it across when the control loads, and other element types or templates
 * without that part are left untouched.
 */
namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    using PelneRex.Resonance.ClientFramework.Helpers;
    using System.Windows;
    using System.Windows.Controls;

    public class ComboBoxAssistant
    {
        #region MaxLength
        public static int GetMaxLength(DependencyObject obj)
        {
            return (int)obj.GetValue(MaxLengthProperty);
        }

        public static void SetMaxLength(DependencyObject obj, int value)
        {
            obj.SetValue(MaxLengthProperty, value);
        }

        // Using a DependencyProperty as the backing store for MaxLength.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.RegisterAttached("MaxLength", typeof(int), typeof(ComboBoxAssistant), new UIPropertyMetadata(OnMaxLenghtChanged));

        private static void OnMaxLenghtChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is not ComboBox cmb)
                return;

            // The copy waits for Loaded because the text box is looked up among the combo box's
            // template children, which are present only after loading.
            cmb.Loaded += (s, e) =>
            {
                var textbox = cmb.FindFirstChild<TextBox>("PART_EditableTextBox");
                if (textbox == null)
                    return;

                textbox.SetValue(TextBox.MaxLengthProperty, args.NewValue);
            };
        }
        #endregion
    }
}

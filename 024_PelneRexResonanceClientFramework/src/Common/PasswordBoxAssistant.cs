/*
 * Attached properties that link a PasswordBox with a bindable string. Setting BindPassword to true
 * seeds the box from BoundPassword and hooks PasswordChanged, and every change in the box is then
 * copied into BoundPassword, which binds two-way by default. A change arriving from the binding is
 * written into the box. The private UpdatingPassword flag marks writes that come from the box
 * itself, so they are not written back into it.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Common
{
    /// <summary>
    /// Lets a PasswordBox's password be bound: with BindPassword set, BoundPassword and the box's
    /// password follow each other.
    /// </summary>
    public static class PasswordBoxAssistant
    {
        public static readonly DependencyProperty BoundPasswordProperty = DependencyProperty.RegisterAttached(
            "BoundPassword", typeof(string), typeof(PasswordBoxAssistant),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBoundPasswordChanged));

        public static readonly DependencyProperty BindPasswordProperty = DependencyProperty.RegisterAttached(
            "BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// Per-box flag, true only while PasswordChanged is copying the box's value out.
        /// </summary>
        private static readonly DependencyProperty UpdatingPasswordProperty = DependencyProperty.RegisterAttached(
            "UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false));

        public static string GetBoundPassword(DependencyObject d) => (string)d.GetValue(BoundPasswordProperty);
        public static void SetBoundPassword(DependencyObject d, string value) => d.SetValue(BoundPasswordProperty, value);
        public static bool GetBindPassword(DependencyObject d) => (bool)d.GetValue(BindPasswordProperty);
        public static void SetBindPassword(DependencyObject d, bool value) => d.SetValue(BindPasswordProperty, value);

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Acts only for opted-in boxes, and not while the change is the box's own copy.
            if (d is PasswordBox box && GetBindPassword(box) && !(bool)box.GetValue(UpdatingPasswordProperty))
            {
                // The handler is unhooked while Password is set, so that assignment is not copied
                // straight back into BoundPassword; a null new value becomes an empty string.
                box.PasswordChanged -= PasswordChanged;
                box.Password = (string)e.NewValue ?? string.Empty;
                box.PasswordChanged += PasswordChanged;
            }
        }

        private static void OnBindPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PasswordBox box)
            {
                // Always unhooked first, so the handler is never attached twice; a false value
                // leaves it detached.
                box.PasswordChanged -= PasswordChanged;
                if ((bool)e.NewValue)
                {
                    // The box is seeded before hooking, so a BoundPassword bound earlier shows at
                    // once without raising a copy back.
                    box.Password = GetBoundPassword(box) ?? string.Empty;
                    box.PasswordChanged += PasswordChanged;
                }
            }
        }

        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            // The flag brackets the write so OnBoundPasswordChanged ignores the value this box
            // just produced.
            box.SetValue(UpdatingPasswordProperty, true);
            SetBoundPassword(box, box.Password);
            box.SetValue(UpdatingPasswordProperty, false);
        }
    }
}

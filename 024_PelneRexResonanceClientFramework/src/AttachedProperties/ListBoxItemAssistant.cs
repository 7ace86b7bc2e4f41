/*
 * Defines one attached boolean, IsDraggingOver, which defaults to false and has no change
 * callback. Setting it only stores the value on the element, so any effect depends on code or
 * styles that read it.
 */
namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    using System.Windows;

    public static class ListBoxItemAssistant
    {
        #region IsDraggingOver
        public static bool GetIsDraggingOver(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsDraggingOverProperty);
        }

        public static void SetIsDraggingOver(DependencyObject dp, bool value)
        {
            dp.SetValue(IsDraggingOverProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsDraggingOver.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsDraggingOverProperty =
            DependencyProperty.RegisterAttached("IsDraggingOver", typeof(bool), typeof(ListBoxItemAssistant), new UIPropertyMetadata(false));
        #endregion
    }
}

using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    /// <summary>
    /// Example of an Assitant Class that provides
    /// an Attached Property.
    /// </summary>
    public static class ButtonAssistant
    {
        #region IsCollapsedWhileDisabled
        /// <summary>
        /// Only stores a flag for templates and styles to read; nothing here collapses the button.
        /// </summary>
        public static bool GetIsCollapsedWhileDisabled(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsCollapsedWhileDisabledProperty);
        }

        /// <summary>
        /// Accepts any DependencyObject, so the value can also be set on non-button elements and
        /// read by their templates.
        /// </summary>
        public static void SetIsCollapsedWhileDisabled(DependencyObject dp, bool value)
        {
            dp.SetValue(IsCollapsedWhileDisabledProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsCollapsedWhileDisabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsCollapsedWhileDisabledProperty =
            DependencyProperty.RegisterAttached("IsCollapsedWhileDisabled", typeof(bool), typeof(ButtonAssistant), new FrameworkPropertyMetadata(true));
        #endregion // IsCollapsedWhileDisabled

        #region FadeFromBlackToWhite
        /// <summary>
        /// Plain flag with no change callback; any fade must come from a template trigger bound to
        /// it.
        /// </summary>
        public static bool GetFadeFromBlackToWhite(DependencyObject dp)
        {
            return (bool)dp.GetValue(FadeFromBlackToWhiteProperty);
        }

        public static void SetFadeFromBlackToWhite(DependencyObject dp, bool value)
        {
            dp.SetValue(FadeFromBlackToWhiteProperty, value);
        }

        // Using a DependencyProperty as the backing store for FadeFromBlackToWhite.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FadeFromBlackToWhiteProperty =
            DependencyProperty.RegisterAttached("FadeFromBlackToWhite", typeof(bool), typeof(ButtonAssistant), new FrameworkPropertyMetadata(false));
        #endregion // FadeFromBlackToWhite

        #region IsOpaqueWhenDisabled
        /// <summary>
        /// Flag for templates; this class has no code that changes opacity.
        /// </summary>
        public static bool GetIsOpaqueWhenDisabled(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsOpaqueWhenDisabledProperty);
        }

        public static void SetIsOpaqueWhenDisabled(DependencyObject dp, bool value)
        {
            dp.SetValue(IsOpaqueWhenDisabledProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsOpaqueWhenDisabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsOpaqueWhenDisabledProperty =
            DependencyProperty.RegisterAttached("IsOpaqueWhenDisabled", typeof(bool), typeof(ButtonAssistant), new FrameworkPropertyMetadata(false));
        #endregion // IsOpaqueWhenDisabled

        #region IsHoverVisible
        /// <summary>
        /// Flag for templates that show or hide a hover visual.
        /// </summary>
        public static bool GetIsHoverVisible(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsHoverVisibleProperty);
        }

        public static void SetIsHoverVisible(DependencyObject dp, bool value)
        {
            dp.SetValue(IsHoverVisibleProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsHoverVisible.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsHoverVisibleProperty =
            DependencyProperty.RegisterAttached("IsHoverVisible", typeof(bool), typeof(ButtonAssistant), new FrameworkPropertyMetadata(true));
        #endregion // IsHoverVisible

        #region Tag
        /// <summary>
        /// A string slot separate from FrameworkElement.Tag, so templates can carry text without
        /// using the element's own Tag.
        /// </summary>
        public static string? GetTag(DependencyObject dp)
        {
            return (string?)dp.GetValue(TagProperty);
        }

        public static void SetTag(DependencyObject dp, string? value)
        {
            dp.SetValue(TagProperty, value);
        }

        // Using a DependencyProperty as the backing store for Tag.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TagProperty =
            DependencyProperty.RegisterAttached("Tag", typeof(string), typeof(ButtonAssistant), new FrameworkPropertyMetadata(null));
        #endregion // Tag
    }
}

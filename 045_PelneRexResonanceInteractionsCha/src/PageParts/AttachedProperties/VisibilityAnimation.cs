/*
 * Attached AnimationType property that starts a rotation animation on the FrameworkElement it is
 * set on.
 */
using System.Windows;
using PelneRex.Resonance.ClientFramework.Helpers;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.AttachedProperties;

internal static class VisibilityAnimation
{
    public static readonly DependencyProperty AnimationTypeProperty = DependencyProperty.RegisterAttached("AnimationType", typeof(AnimationType), typeof(VisibilityAnimation), new FrameworkPropertyMetadata(AnimationType.None, OnAnimationTypePropertyChanged));

    /// <summary>
    /// Runs only when the value differs from the previous one, which starts as None. Each change
    /// starts the rotation through a new AnimationHelper, and the new value itself is not read
    /// here.
    /// </summary>
    private static void OnAnimationTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement frameworkElement)
        {
            return;
        }

        AnimationHelper animationHelper = new AnimationHelper(frameworkElement);
        animationHelper.StartRotationAnimation(frameworkElement);
    }

    public static AnimationType GetAnimationType(DependencyObject obj)
    {
        return (AnimationType)obj.GetValue(AnimationTypeProperty);
    }

    public static void SetAnimationType(DependencyObject obj, AnimationType value)
    {
        obj.SetValue(AnimationTypeProperty, value);
    }
}

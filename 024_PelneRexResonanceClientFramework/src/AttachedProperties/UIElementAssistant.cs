/*
 * Declares the attached boolean IsMonitoredForChanges, default false, with static get and set
 * accessors for any DependencyObject.
 */
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties;

public class UIElementAssistant
{
#pragma warning disable S6561, S1066 // Avalonia doesn't support arrow expressions for attached properties
    public static bool GetIsMonitoredForChanges(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsMonitoredForChangesProperty);
    }

    public static void SetIsMonitoredForChanges(DependencyObject obj, bool value)
    {
        obj.SetValue(IsMonitoredForChangesProperty, value);
    }

    /// <summary>
    /// No change callback is registered, so setting the flag only stores it for whatever code reads
    /// it.
    /// </summary>
    public static readonly DependencyProperty IsMonitoredForChangesProperty =
        DependencyProperty.RegisterAttached("IsMonitoredForChanges", typeof(bool),
                typeof(ComboBoxAssistant), new PropertyMetadata(false));
#pragma warning restore S6561
}

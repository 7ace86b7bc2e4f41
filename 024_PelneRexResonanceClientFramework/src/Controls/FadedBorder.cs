/*
 * A control with no logic of its own; its appearance comes entirely from the default style keyed
 * to its type.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls;

public class FadedBorder : Control
{
    static FadedBorder()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(FadedBorder), new FrameworkPropertyMetadata(typeof(FadedBorder)));
    }
}

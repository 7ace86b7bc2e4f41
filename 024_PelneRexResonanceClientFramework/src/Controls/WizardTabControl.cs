/*
 * A TabControl that marks Ctrl+Tab and Ctrl+Shift+Tab as handled in the preview phase, so these
 * keys do not switch tabs.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class WizardTabControl : TabControl
    {
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            
            // Prevent default Ctrl+Shift+Tab / Ctrl+Tab behavior of navigating tabs.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0 && e.Key == Key.Tab ||
               (Keyboard.Modifiers & ModifierKeys.Control) != 0 && (Keyboard.Modifiers & ModifierKeys.Shift) != 0 && e.Key == Key.Tab)
            {
                // Marking the key handled in the preview phase keeps the TabControl's own key
                // handling from switching tabs. The base preview runs first.
                e.Handled = true;
            }
        }
    }
}

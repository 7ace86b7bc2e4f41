/*
 * Adapts a parameterless Action to WPF's IWeakEventListener so it can be registered with a weak
 * event manager. ReceiveWeakEvent ignores the sender and arguments, runs the action and returns
 * true. It returns false when there is no action, or when the action throws, after passing the
 * exception to the UI exception handler.
 */
using System;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Shared = global::PelneRex.Shared;
    public class WeakActionPropertyChangeListener : IWeakEventListener
    {
        private readonly Action _eventAction;

        public WeakActionPropertyChangeListener(Action eventAction)
        {
            _eventAction = eventAction;
        }

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            try
            {
                if (_eventAction != null)
                {
                    _eventAction();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
        }
    }
}

/*
 * A Border that UI Automation clients can invoke like a button. Its automation peer reports the
 * Button control type and the Invoke pattern. Invoking it raises the bubbling Invoked routed event
 * on the border. Handlers attach through the Invoked CLR event, which forwards to AddHandler and
 * RemoveHandler for InvokedEvent.
 */
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class InvokableBorder : Border
    {
        public static readonly RoutedEvent InvokedEvent = EventManager.RegisterRoutedEvent(
            nameof(Invoked),
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(InvokableBorder));

        public event RoutedEventHandler Invoked
        {
            add => AddHandler(InvokedEvent, value);
            remove => RemoveHandler(InvokedEvent, value);
        }

        /// <summary>
        /// WPF asks for this peer when automation clients inspect the element; without the override
        /// the border would have no Invoke pattern.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new InvokableBorderAutomationPeer(this);
        }

        private sealed partial class InvokableBorderAutomationPeer : FrameworkElementAutomationPeer, IInvokeProvider
        {
            private InvokableBorder ownerBorder;

            public InvokableBorderAutomationPeer(InvokableBorder owner)
                : base(owner)
            {
                this.ownerBorder = owner;
            }

            public override object GetPattern(PatternInterface patternInterface)
            {
                // Returning the peer itself lets clients use it as the IInvokeProvider; every
                // other pattern falls back to the base peer.
                if (patternInterface == PatternInterface.Invoke)
                    return this;

                return base.GetPattern(patternInterface);
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Button;
            }

            protected override string GetClassNameCore()
            {
                return nameof(InvokableBorder);
            }

            void IInvokeProvider.Invoke()
            {
                // A disabled border throws ElementNotEnabledException and raises no event.
                if (!IsEnabled())
                    throw new ElementNotEnabledException();

                // The event is queued at Input priority rather than raised directly, so Invoke
                // returns before any handler runs.
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    ownerBorder.RaiseEvent(new RoutedEventArgs(InvokedEvent, ownerBorder));
                }));
            }
        }
    }
}

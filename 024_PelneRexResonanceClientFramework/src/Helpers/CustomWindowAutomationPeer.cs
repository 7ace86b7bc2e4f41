/*
 * Automation peer for a framework element that reports itself as a Window with a fixed name and an
 * empty child list, so UI automation clients see nothing beneath it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Automation peer that exposes a window without any automation children.
    /// </summary>
    public class CustomWindowAutomationPeer : FrameworkElementAutomationPeer
    {
        public CustomWindowAutomationPeer(FrameworkElement owner) : base(owner)
        {
        }

        protected override string GetNameCore()
        {
            return "CustomWindowAutomationPeer";
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Window;
        }

        /// <summary>
        /// A new empty list on each call keeps every descendant out of the automation tree.
        /// </summary>
        protected override List<AutomationPeer> GetChildrenCore()
        {
            return new List<AutomationPeer>();
        }
    }
}

/*
 * Carries the items being moved and their target insert index for a ContainerListBox reorder
 * event, and lets a handler mark it Handled.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class ContainerListBoxReorderEventArgs : EventArgs
    {
        public ContainerListBoxReorderEventArgs(IReadOnlyList<object> items, int insertIndex)
        {
            this.Items = items;
            this.InsertIndex = insertIndex;
        }

        public IReadOnlyList<object> Items { get; }

        public int InsertIndex { get; }

        public bool Handled { get; set; }
    }
}

/*
 * Declares what a DesignerCanvas needs from an element placed on it. This covers sizing limits,
 * rotation, position and collapse state, and flags that allow or forbid moving, resizing and
 * rotating. It also covers the single content it frames, the object attached to it, and its
 * connection lists. Connections are negotiated through before/after method pairs, and removal is a
 * two-step exchange between StartRemoval and OnRemovalComplete.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// An element placed on a DesignerCanvas: the frame that holds one IDesignerContent, with its size,
    /// rotation, connections and selection.
    /// </summary>
    public interface IDesignerElement : IDesignerSelectable
    {
        double Width { get; set; }

        double Height { get; set; }

        double ActualWidth { get; }

        double ActualHeight { get; }

        double MinWidth { get; set; }

        double MinHeight { get; set; }

        double MaxWidth { get; set; }

        double MaxHeight { get; set; }

        double Angle { get; set; }

        Point Position { get; set; }

        bool IsCollapsed { get; set; }

        bool HasConnectors { get; set; }

        bool IsReadOnly { get; set; }

        bool CanMove { get; set; }

        bool CanResize { get; set; }

        bool CanRotate { get; set; }

        IDesignerContent DesignerContent { get; }

        object AttachedObject { get; set; }

        Guid AttachedObjectID { get; }

        List<DesignerConnection> Connections { get; }

        /// <summary>
        /// Outgoing neighbours; DesignerContentControl.IsConnected checks a sink against this list.
        /// </summary>
        List<IDesignerElement> ElementsConnectedTo { get; }

        List<IDesignerElement> ElementsConnectedFrom { get; }

        DesignerCanvas ParentDesignerCanvas { get; }

        DesignerElement ThisElement { get; }

        bool IsConnectionValid(IDesignerElement sink);

        bool IsConnected(IDesignerElement sink);

        bool OnBeforeConnectionAdded(IDesignerElement sink);

        void OnAfterConnectionAdded(DesignerConnection connection);

        bool OnBeforeConnectionRemoved(IDesignerElement sink);

        bool StartRemoval();

        /// <summary>
        /// Plain content calls this on its holding element from its own StartRemoval as soon as it
        /// agrees to be removed.
        /// </summary>
        void OnRemovalComplete();

        DesignerElementInfo GetInfo();
    }
}

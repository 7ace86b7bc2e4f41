/*
 * Digital content that raises OnContentChange, with asset change arguments, when its content
 * changes, so that listeners can react.
 */
using System;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public interface IChangeableContent : IDigitalContent
    {
        event EventHandler<AssetContentChangeArgs> OnContentChange;
    }
}

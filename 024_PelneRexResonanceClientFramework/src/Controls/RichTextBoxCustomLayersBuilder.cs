/*
 * Adds a grid-lines layer to a Telerik RichTextBox, placed directly after the default
 * borders-decoration layer in the layer order.
 */
using Telerik.Windows.Documents.UI;
using Telerik.Windows.Documents.UI.Layers;

namespace PelneRex.Resonance.ClientFramework.Controls;

public class RichTextBoxCustomLayersBuilder : UILayersBuilder
{
    protected override void BuildUILayersOverride(IUILayerContainer uiLayerContainer)
    {
        uiLayerContainer.UILayers.AddAfter(
            DefaultUILayers.BordersDecoration,
            new RichTextBoxGridLinesLayer());
    }
}

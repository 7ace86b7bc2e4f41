/*
 * Chooses the XAML template for a DecisionItemViewModel from the runtime type of its
 * AttachedDecisionItem. Each template is looked up by resource key through FindResource on the
 * container. That call searches the element tree and then application resources, and throws if the
 * key is missing. The type checks run in order and the first match wins. Rule associations and the
 * generic fallback are cast as HierarchicalDataTemplate, so those nodes can show child items.
 * Every other attribute kind gets a flat DataTemplate.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Decisions;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Messages;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    public class DecisionItemDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Both casts throw InvalidCastException if the container is not a FrameworkElement or
            // the item is not a DecisionItemViewModel. A null item leaves viewModel null, and the
            // next line then throws.
            var lifi = (FrameworkElement)container;
            var viewModel = (DecisionItemViewModel)item;

            var attachedItem = viewModel.AttachedDecisionItem;
            // Because the first matching branch returns, a type that derives from another type
            // tested here must be checked before its base type, or it gets the base type's
            // template.
            if (attachedItem is DecisionRuleAssociation)
            {
                // The 'as' cast returns null if this key resolves to a plain DataTemplate rather
                // than a hierarchical one.
                return lifi.FindResource("DecisionRuleAssociationTemplate") as HierarchicalDataTemplate;
            }
            else if (attachedItem is DecisionAttributeString)
            {
                return lifi.FindResource("DecisionAttributeStringTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeBand)
            {
                return lifi.FindResource("DecisionAttributeBandTemplate") as DataTemplate; ;
            }
            else if (attachedItem is DecisionAttributeContactCount)
            {
                return lifi.FindResource("DecisionAttributeContactCountTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeDate)
            {
                return lifi.FindResource("DecisionAttributeDateTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeBoolean)
            {
                return lifi.FindResource("DecisionAttributeBooleanTemplate") as DataTemplate;    
            }
            else if (attachedItem is DecisionAttributeNumeric)
            {
                return lifi.FindResource("DecisionAttributeNumericTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeTuple)
            {
                return lifi.FindResource("DecisionAttributeTupleTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeScore)
            {
                return lifi.FindResource("DecisionAttributeScoreTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeNumberOfPageHits)
            {
                return lifi.FindResource("DecisionAttributeNumberOfPageHitsTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeDriveTime)
            {
                return lifi.FindResource("DecisionAttributeDriveTimeTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeGeofence)
            {
                return lifi.FindResource("DecisionAttributeGeofenceTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeSelectionRule)
            {
                return lifi.FindResource("DecisionAttributeSelectionRuleTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeJSON)
            {
                return lifi.FindResource("DecisionAttributeJSONTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeEventState)
            {
                return lifi.FindResource("DecisionAttributeEventStateTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeContent)
            {
                return lifi.FindResource("DecisionAttributeContentTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeMessageHistory)
            {
                return lifi.FindResource("DecisionAttributeMessageHistoryTemplate") as DataTemplate;
            }
            else if (attachedItem is DecisionAttributeAggregate)
            {
                return lifi.FindResource("DecisionAttributeAggregateTemplate") as DataTemplate;
            }
            else
            {
                // Any attached item type not listed above, including a null AttachedDecisionItem,
                // lands here.
                return lifi.FindResource("DecisionAttributeGenericTemplate") as HierarchicalDataTemplate;
            }
        }
    }
}

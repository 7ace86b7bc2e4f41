/*
 * Code-behind for a designer that edits an EmailDataTransferTemplate, chiefly its ordered
 * KeyAttributes list. Attributes arrive by drag and drop and are removed or reordered through
 * three static routed commands, whose CanExecute and Executed handlers dispatch to private
 * helpers. Every change goes through OfferTemplate cast to EmailDataTransferTemplate and is
 * followed by ForcePropertyChange on KeyAttributes and ValidationStateChanged, so bindings refresh
 * and validation reruns. The static UpdateTypes table also supplies the labels that
 * UpdateTypeConverter shows and reads back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// Interaction logic for EmailDataTransferOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "43804273-ed65-46d1-81ca-0d3e76c34c27", 
        Type = "OfferTemplateDesigner", 
        TitleKey = "PelneRex.Plugins.Globalization.Shared.SalesforceMarketingCloudDataTransferOfferDesigner",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.ExactTargetDataTransfer",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/EmailDataTransferOfferDesigner.xaml", 
        UserInterfaceObjectType = "PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer.EmailDataTransferTemplate, PelneRex.Resonance.ExactTarget", IsAdministrationRequired = false,
        Icon = "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/Images/exacttarget_transfer_64.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class EmailDataTransferOfferDesigner : OfferDesignerBase
    {
        #region Command classes

        /// <summary>
        /// Each import update type maps to a localized label. The label strings are read once, when
        /// the static field is initialized. UpdateTypeConverter looks labels up by key and keys up
        /// by label, so a label shared by two entries would always convert back to the first
        /// matching key.
        /// </summary>
        public static Dictionary<ImportDefinitionUpdateType, string> UpdateTypes = new Dictionary<ImportDefinitionUpdateType, string>
        {
            { ImportDefinitionUpdateType.Overwrite, Shared.Overwrite},
            { ImportDefinitionUpdateType.AddAndDoNotUpdate, Shared.AddOnly},
            { ImportDefinitionUpdateType.UpdateButDoNotAdd, Shared.UpdateOnly},
            { ImportDefinitionUpdateType.AddAndUpdate, Shared.AddAndUpdate}
        };

        #endregion

        #region Constructor

        public EmailDataTransferOfferDesigner()
        {
            this.InitializeComponent();
            // A null Background draws nothing, so the grid is transparent and its empty areas take
            // no mouse hits.
            this.DataTransferEditAreaMainGrid.Background = null;
        }

        #endregion

        #region Overrides

        public override string DisplayName
        {
            get { return Shared.SalesforceMarketingCloudDataTransfer; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/Images/exacttarget_transfer_64.png"; }

        }

        public override string TemplateName
        {
            get { return "ExactTarget Data Transfer Template"; }
        }

        /// <summary>
        /// A fresh template starts with a localized default name and otherwise default values.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            var oreturn = new EmailDataTransferTemplate();
            oreturn.Name = Shared.NewSalesforceMarketingCloudDataTransferTemplate;
            return oreturn;
        }

        public override Type ObjectType
        {
            get { return typeof(EmailDataTransferTemplate); }
        }

        public override string Category => "Data Transfer";

        #endregion

        #region Static members

        public static string StaticDisplayName
        {
            get { return Shared.SalesforceMarketingCloudDataTransfer; }
        }
        
        public static string StaticCategory => "Data Transfer";

        public static string StaticDeliveryMethod
        {
            get { return "Salesforce Marketing Cloud Data Transfer"; }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// ViewFileInfoWindow is enabled only when its parameter is a FileStorageItem. Remove and
        /// move are always enabled. Any other command is marked unhandled so it keeps routing to
        /// other bindings. Errors are reported through the UI exception handler instead of
        /// escaping.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ViewFileInfoWindow && e.Parameter is FileStorageItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == RemoveAttributes)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == MoveUp || e.Command == MoveDown)
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// ViewFileInfoWindow is raised again on the parent element, so the parent's binding does
        /// the work. If the parent is not an IInputElement, nothing happens. The attribute commands
        /// cast their parameter to IAttribute, so any other parameter type throws and is reported
        /// by the catch below. MoveUp passes a step of -1 and MoveDown +1.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ViewFileInfoWindow)
                {
                    if (this.Parent is IInputElement faderViewIInputElement)
                    {
                        ResonanceCommands.ViewFileInfoWindow.Execute(e.Parameter, faderViewIInputElement);
                    }
                }
                else if (e.Command == RemoveAttributes)
                {
                    this.Control_RemoveAttribute((IAttribute)e.Parameter);
                }
                else if (e.Command == MoveUp)
                {
                    this.Control_MoveAttribute((IAttribute)e.Parameter, -1);
                }
                else if (e.Command == MoveDown)
                {
                    this.Control_MoveAttribute((IAttribute)e.Parameter, 1);
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only data carrying "Attribute" items shows a copy cursor. Anything else shows none. Both
        /// branches mark the event handled so no other drop target overrides the effect.
        /// </summary>
        private void AttributesList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                {
                    e.Effects = DragDropEffects.Copy;
                    e.Handled = true;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        [System.ComponentModel.Localizable(false)]
        private void AttributesList_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // Names of rejected attributes are gathered so one summary warning can follow the
                // loop, rather than one per item.
                var badAttributes = new List<string>();
                var dupeAttributes = new List<string>();
                if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                {
                    var template = (EmailDataTransferTemplate)OfferTemplate;

                    // The list is created on first drop when the template has none yet.
                    template.KeyAttributes ??= new ObservableCollection<IAttribute>();

                    foreach (var attr in DragDropHelper.GetDataObjectSerializorObjects<IAttribute>(e.Data, "Attribute"))
                    {                        
                        if (attr.IsAllowedWithinInContent)
                        {
                            // An attribute is added only when no existing key attribute shares
                            // either its ID or its DatabaseColumnName. For example, with an
                            // existing entry of ID 5 and column Email, a new ID 7 with column
                            // Email is counted as a duplicate.
                            if (template.KeyAttributes.All(rec => rec.ID != attr.ID && rec.DatabaseColumnName != attr.DatabaseColumnName))
                            {
                                template.KeyAttributes.Add(attr);
                                // Notification and revalidation run once for every attribute
                                // actually added.
                                template.ForcePropertyChange(nameof(EmailDataTransferTemplate.KeyAttributes));
                                template.ValidationStateChanged();
                            }
                            else
                            {
                                dupeAttributes.Add(attr.Name);
                            }
                        }
                        else
                        {
                            badAttributes.Add(attr.Name);
                        }
                    }
                }

                // Inform of dupes
                if (dupeAttributes.Any())
                {
                    // The wording follows the count. With one duplicate the message uses the
                    // singular forms. With two or more it switches to the plural forms. The format
                    // arguments are the count, the attribute word and the verb, in that order.
                    var was = Shared.Was;
                    var attributeString = Shared.AttributeLowerCase;
                    if (dupeAttributes.Count > 1)
                    {
                        was = Shared.Were;
                        attributeString = Shared.Attributes;
                    }
                    UIHelper.SetWarningStatusBarText(
                        string.Format(Shared.NotAddedAsItAlreadyExists,
                        dupeAttributes.Count, attributeString, was));
                }

                // Inform of unsupported
                if (badAttributes.Any())
                {
                    // A single generic warning is set however many attributes were rejected. It is
                    // set after the duplicate warning when both occur.
                    UIHelper.SetWarningStatusBarText(Shared.AttributeIsNotOfAValidTypeToAddToTheTemplate);
                }

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Any application-wide cursor override is cleared even when the drop throws.
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Removal is silently skipped when the attribute is null, the template is of another type,
        /// or the list is missing or does not contain the attribute.
        /// </summary>
        private void Control_RemoveAttribute(IAttribute attribute)
        {
            try
            {
                var template = OfferTemplate as EmailDataTransferTemplate;
                if (attribute != null && template != null)
                {
                    // Remove from list
                    if (template.KeyAttributes?.Contains(attribute) == true)
                    {
                        template.KeyAttributes.Remove(attribute);
                        template.ForcePropertyChange(nameof(EmailDataTransferTemplate.KeyAttributes));
                        template.ValidationStateChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// No try block is used here. Errors surface in CommandBinding_Executed's catch. The
        /// attribute swaps places with its neighbour at idx + step only when that index lies inside
        /// the list. With 3 items, idx 2 and step +1, the target 3 is not below 3, so nothing
        /// moves. The two Order values are then updated: with the attribute at Order 2 moving up
        /// (step -1), the neighbour takes Order 2 and the attribute becomes Order 1.
        /// </summary>
        private void Control_MoveAttribute(IAttribute attribute, int step)
        {
            var template = OfferTemplate as EmailDataTransferTemplate;
            if (attribute != null && template != null)
            {
                if (template.KeyAttributes?.Contains(attribute) == true)
                {
                    var idx = template.KeyAttributes.IndexOf(attribute);
                    if ((step > 0 && idx + step < template.KeyAttributes.Count) ||
                        (step < 0 && idx + step >= 0))
                    {
                        var swap = template.KeyAttributes[idx + step];
                        swap.Order = attribute.Order;
                        attribute.Order += step;
                        template.KeyAttributes[idx + step] = attribute;
                        template.KeyAttributes[idx] = swap;
                        template.ForcePropertyChange(nameof(EmailDataTransferTemplate.KeyAttributes));
                        template.ValidationStateChanged();
                        // The selection is set to the moved attribute at its new index, so it
                        // stays highlighted and can be moved again at once.
                        this.ImportAttributesList.SelectedItem = template.KeyAttributes[idx + step];
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// These commands are static so XAML bindings can refer to them. They are enabled and
        /// dispatched by the two CommandBinding handlers above.
        /// </summary>
        public static System.Windows.Input.RoutedCommand RemoveAttributes = new System.Windows.Input.RoutedCommand();

        public static System.Windows.Input.RoutedCommand MoveUp = new System.Windows.Input.RoutedCommand();

        public static System.Windows.Input.RoutedCommand MoveDown = new System.Windows.Input.RoutedCommand();
    }
}

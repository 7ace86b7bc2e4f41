/*
 * Defines a list box item container that adds an expandable details area, a header, promote and
 * demote texts and a direction flag, all as dependency properties for its template to bind to.
 * When the template is applied, a press on its optional remove button first selects the item. A
 * plain left press on an item that is already part of a multi-item selection skips the normal
 * selection change when the parent ContainerListBox allows drag reordering. In that case the
 * clicked data item is recorded in the list's SuppressedClickTarget, which every left press clears
 * first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class ContainerListBoxItem : ListBoxItem
    {
        static ContainerListBoxItem()
        {
            // Makes WPF look up the default style keyed by this type, so the theme template for
            // this class is used instead of the plain ListBoxItem one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ContainerListBoxItem), new FrameworkPropertyMetadata(typeof(ContainerListBoxItem)));
        }

        /// <summary>
        /// IsExpanded defaults to false and has no change callback, so any expand or collapse
        /// behaviour comes from the template's own bindings or triggers.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(ContainerListBoxItem), new PropertyMetadata(false));

        public static readonly DependencyProperty ExpandedDetailsProperty = DependencyProperty.Register("ExpandedDetails", typeof(Object), typeof(ContainerListBoxItem), new PropertyMetadata(null));

        public static readonly DependencyProperty ExpandedDetailsTemplateProperty = DependencyProperty.Register("ExpandedDetailsTemplate", typeof(DataTemplate), typeof(ContainerListBoxItem), new PropertyMetadata(null));

        public static readonly DependencyProperty ExpandedDetailsTemplateSelectorProperty = DependencyProperty.Register("ExpandedDetailsTemplateSelector", typeof(DataTemplateSelector), typeof(ContainerListBoxItem), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(Object), typeof(ContainerListBoxItem), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(ContainerListBoxItem), new PropertyMetadata(null));

        public static readonly DependencyProperty PromoteTextProperty = DependencyProperty.Register("PromoteText", typeof(string), typeof(ContainerListBoxItem), new PropertyMetadata(""));

        public static readonly DependencyProperty DemoteTextProperty = DependencyProperty.Register("DemoteText", typeof(string), typeof(ContainerListBoxItem), new PropertyMetadata(""));

        public static readonly DependencyProperty IsRightLeftPromoteDemoteProperty = DependencyProperty.Register("IsRightLeftPromoteDemote", typeof(bool), typeof(ContainerListBoxItem), new PropertyMetadata(false));

        public bool IsExpanded
        {
            get
            {
                return (bool)GetValue(IsExpandedProperty);
            }
            set
            {
                SetValue(IsExpandedProperty, value);
            }
        }

        public Object ExpandedDetails
        {
            get
            {
                return GetValue(ExpandedDetailsProperty);
            }
            set
            {
                SetValue(ExpandedDetailsProperty, value);
            }
        }

        public DataTemplate ExpandedDetailsTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ExpandedDetailsTemplateProperty);
            }
            set
            {
                SetValue(ExpandedDetailsTemplateProperty, value);
            }
        }

        public DataTemplateSelector ExpandedDetailsTemplateSelector
        {
            get
            {
                return (DataTemplateSelector)GetValue(ExpandedDetailsTemplateSelectorProperty);
            }
            set
            {
                SetValue(ExpandedDetailsTemplateSelectorProperty, value);
            }
        }

        public Object Header
        {
            get
            {
                return GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        public DataTemplate HeaderTemplate
        {
            get
            {
                return (DataTemplate)GetValue(HeaderTemplateProperty);
            }
            set
            {
                SetValue(HeaderTemplateProperty, value);
            }
        }

        public string PromoteText
        {
            get
            {
                return (string)GetValue(PromoteTextProperty);
            }
            set
            {
                SetValue(PromoteTextProperty, value);
            }
        }

        public string DemoteText
        {
            get
            {
                return (string)GetValue(DemoteTextProperty);
            }
            set
            {
                SetValue(DemoteTextProperty, value);
            }
        }

        public bool IsRightLeftPromoteDemote
        {
            get
            {
                return (bool)GetValue(IsRightLeftPromoteDemoteProperty);
            }
            set
            {
                SetValue(IsRightLeftPromoteDemoteProperty, value);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // GetTemplateChild returns null when the template has no part with this name, and the
            // as cast also gives null for a part that is not a Button, so either case just leaves
            // the button unhooked.
            var removeButton = this.GetTemplateChild("PART_RemoveButton");
            var removeButtonNative = removeButton as Button;
            if (removeButtonNative != null)
            {
                // The preview event tunnels before the Button handles the press itself, which
                // otherwise marks the mouse-down handled so the item would not get selected by the
                // click.
                removeButtonNative.PreviewMouseDown += removeButton_MouseDown;
            }
        }

        private void removeButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SetCurrentValue changes the selection without replacing a binding or style value
                // on IsSelected with a local value.
                this.SetCurrentValue(ListBoxItem.IsSelectedProperty, true);
            }
            catch (Exception ex)
            {
                // Any exception from selecting is passed to the shared UI handler instead of
                // escaping the input event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // The parent is found from the container; if the item is not inside a
            // ContainerListBox, the pattern fails and only the base handling runs.
            if (ItemsControl.ItemsControlFromItemContainer(this) is ContainerListBox cb)
            {
                // Cleared on every left press, so a target recorded by an earlier press never
                // carries over to this one.
                cb.SuppressedClickTarget = null;
                // Example: reordering is enabled and allowed, three items are selected, and this
                // selected item is clicked with no Shift or Ctrl. The base call is skipped, so the
                // selection stays at three items instead of shrinking to this one. With a modifier
                // held, or only one item selected, the normal extend, toggle or single-select
                // handling runs.
                if (cb.IsDragReorderEnabled
                    && cb.CanReorderItems
                    && cb.SelectedItems != null
                    && cb.SelectedItems.Count > 1
                    && (Keyboard.Modifiers & (ModifierKeys.Shift | ModifierKeys.Control)) == 0
                    && IsSelected
                    && DataContext != null)
                {
                    // Stores the clicked data item on the list box so the list can tell which item
                    // this suppressed press was on.
                    cb.SuppressedClickTarget = DataContext;
                    // Focus is set by hand because skipping the base handler also skips the focus
                    // change it would make.
                    Focus();
                    return;
                }
            }

            base.OnMouseLeftButtonDown(e);
        }
    }
}

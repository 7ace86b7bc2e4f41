/*
 * Presents a palette of colours plus an optional "none" choice and reports the pick through
 * SelectedValue and a bubbling ColorClicked event. A single class-level handler catches Click from
 * any ButtonBase inside the template. It uses the clicked Button's DataContext as a ColorInfo to
 * set SelectedValue, or falls back to NoneColor for a Button without one, then raises
 * ColorClicked. The palette is a static list shared by every instance.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Shared = global::PelneRex.Shared;
    public class ColorChooser : Control
    {
        /// <summary>
        /// Static and filled once in the static constructor, so adding to or removing from it
        /// affects every ColorChooser in the process.
        /// </summary>
        public static List<ColorInfo> ColorChooserColors;

        /// <summary>
        /// Defaults to Transparent, so "no selection yet" differs from the White that NoneColor
        /// supplies by default.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            "SelectedValue", typeof(Color), typeof(ColorChooser), new UIPropertyMetadata(Colors.Transparent));

        public Color SelectedValue
        {
            get
            {
                return (Color)this.GetValue(SelectedValueProperty);
            }
            set
            {
                this.SetValue(SelectedValueProperty, value);
            }
        }

        public static readonly DependencyProperty IsNoneColorOptionVisibleProperty = DependencyProperty.Register(
            "IsNoneColorOptionVisible", typeof(bool), typeof(ColorChooser), new PropertyMetadata(true));

        public bool IsNoneColorOptionVisible
        {
            get
            {
                return (bool)this.GetValue(IsNoneColorOptionVisibleProperty);
            }
            set
            {
                this.SetValue(IsNoneColorOptionVisibleProperty, value);
            }
        }

        /// <summary>
        /// The colour written to SelectedValue when a Button whose DataContext is not a ColorInfo
        /// is clicked.
        /// </summary>
        public static readonly DependencyProperty NoneColorProperty = DependencyProperty.Register(
           "NoneColor", typeof(Color), typeof(ColorChooser), new UIPropertyMetadata(Colors.White));

        public Color NoneColor
        {
            get
            {
                return (Color)this.GetValue(NoneColorProperty);
            }
            set
            {
                this.SetValue(NoneColorProperty, value);
            }
        }

        /// <summary>
        /// Raised after every click handled by this control, even when SelectedValue is left
        /// unchanged.
        /// </summary>
        public static readonly RoutedEvent ColorClickedEvent = EventManager.RegisterRoutedEvent("ColorClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ColorChooser));

        public event RoutedEventHandler ColorClicked
        {
            add { AddHandler(ColorClickedEvent, value); }
            remove { RemoveHandler(ColorClickedEvent, value); }
        }

        static ColorChooser()
        {
            ColorChooserColors = new List<ColorInfo>()
            {
                new ColorInfo("#FFE113B2"),
                new ColorInfo("#FF8411CA"),
                new ColorInfo("#FF3256DA"),

                new ColorInfo("#FF8CC221"),
                new ColorInfo("#FFE3DA20"),
                new ColorInfo("#FFF58E13"),

                new ColorInfo("#FFE03D0B"),
                new ColorInfo("#FF954E38"),
            };

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorChooser), new FrameworkPropertyMetadata(typeof(ColorChooser)));
            // Registered on the class, so clicks from every instance's buttons arrive here with
            // the ColorChooser as sender.
            EventManager.RegisterClassHandler(typeof(ColorChooser), ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClick));
        }

        private static void OnButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ColorChooser? colorChooser = sender as ColorChooser;
                if (colorChooser != null)
                {
                    // A palette button carries its ColorInfo as DataContext; any other Button
                    // counts as the "none" option.
                    if ((e.OriginalSource as Button)?.DataContext is ColorInfo colorInfo)
                    {
                        colorChooser.SelectedValue = colorInfo.FillColor;
                    }
                    else if (e.OriginalSource is Button)
                    {
                        colorChooser.SelectedValue = colorChooser.NoneColor;
                    }

                    // A click from a ButtonBase that is not a Button changes nothing but still
                    // raises ColorClicked.
                    colorChooser.RaiseEvent(new RoutedEventArgs(ColorClickedEvent));
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared UI exception handler instead of escaping the routed
                // event.
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}

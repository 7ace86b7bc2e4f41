namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Shared;

    /// <summary>
    /// Chooses an attribute file: its button shows the chosen attribute's name and runs
    /// ResonanceCommands.ChooseAttribute with the chooser as its parameter; the command handler opens
    /// the file dialog on attributes and calls SetChosenAttribute with the one chosen. ChosenAttribute
    /// binds two-way by default, and each change raises the bubbling ChosenAttributeChanged event.
    /// </summary>
    public class AttributeChooser : UserControl
    {
        public static readonly RoutedEvent ChosenAttributeChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ChosenAttributeChanged),
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedPropertyChangedEventHandler<IAttribute>),
                                             typeof(AttributeChooser));

        public static readonly DependencyProperty ChosenAttributeProperty = DependencyProperty.Register(
            nameof(ChosenAttribute),
            typeof(IAttribute),
            typeof(AttributeChooser),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnChosenAttributeChanged));

        public AttributeChooser()
        {
            var browseButton = new Button
            {
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Command = ResonanceCommands.ChooseAttribute,
                CommandParameter = this
            };
            browseButton.SetBinding(ContentControl.ContentProperty, new Binding("ChosenAttribute.Name") { Source = this, FallbackValue = string.Empty });
            this.Content = browseButton;
        }

        public event RoutedPropertyChangedEventHandler<IAttribute> ChosenAttributeChanged
        {
            add => AddHandler(ChosenAttributeChangedEvent, value);
            remove => RemoveHandler(ChosenAttributeChangedEvent, value);
        }

        public IAttribute? ChosenAttribute
        {
            get { return (IAttribute?)GetValue(ChosenAttributeProperty); }
            set { SetValue(ChosenAttributeProperty, value); }
        }

        /// <summary>Sets the attribute the user chose; SetCurrentValue keeps a binding on ChosenAttribute in place.</summary>
        public void SetChosenAttribute(IAttribute attribute)
        {
            try
            {
                this.SetCurrentValue(ChosenAttributeProperty, attribute);
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToSetChosenAttributeOnAttributeChooser(ex);
            }
        }

        private static void OnChosenAttributeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ((AttributeChooser)obj).RaiseEvent(new RoutedPropertyChangedEventArgs<IAttribute>(
                    (IAttribute)args.OldValue,
                    (IAttribute)args.NewValue,
                    ChosenAttributeChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}

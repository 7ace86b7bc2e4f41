/*
 * Code-behind that gives a user control three bindable dependency properties: AdminCollection,
 * ChosenItem and IsReadOnly. AdminCollection and ChosenItem default to null and IsReadOnly
 * defaults to false. The constructor only loads the control's markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for AdminCollectionItemChooser.xaml
    /// </summary>
    public partial class AdminCollectionItemChooser : UserControl
    {
        public AdminCollectionItemChooser()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty AdminCollectionProperty = DependencyProperty.Register("AdminCollection", typeof(ISerializationCollection), typeof(AdminCollectionItemChooser), new PropertyMetadata(null));

        public ISerializationCollection AdminCollection
        {
            get
            {
                return (ISerializationCollection)this.GetValue(AdminCollectionProperty);
            }
            set
            {
                this.SetValue(AdminCollectionProperty, value);
            }
        }

        /// <summary>
        /// None of the three properties registers a change callback, so any reaction to a new value
        /// has to come from bindings on it.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(AdminCollectionItemChooser), new PropertyMetadata(false));

        public bool IsReadOnly
        {
            get
            {
                return (bool)this.GetValue(IsReadOnlyProperty);
            }
            set
            {
                this.SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Registered with plain PropertyMetadata, so bindings to ChosenItem are one-way by
        /// default. A consumer that needs the selection back must use Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ChosenItemProperty = DependencyProperty.Register("ChosenItem", typeof(ISerializor), typeof(AdminCollectionItemChooser), new PropertyMetadata(null));

        public ISerializor ChosenItem
        {
            get
            {
                return (ISerializor)this.GetValue(ChosenItemProperty);
            }
            set
            {
                this.SetValue(ChosenItemProperty, value);
            }
        }
    }
}

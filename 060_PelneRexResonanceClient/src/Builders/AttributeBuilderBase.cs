using System.ComponentModel;
using System.Windows.Controls;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Client.Builders
{
    /// <summary>
    /// Base of the attribute builder pages: holds the host (the shared state of the attribute being created or
    /// edited), which Initialize(host) sets before the page's own Initialize runs, and raises property changes
    /// for the page's bindings. A page overrides what it builds. Not abstract: a page's markup names its root
    /// (x:Name), which the XAML compiler allows only on a type with a public default constructor.
    /// </summary>
    public class AttributeBuilderBase : UserControl, IAttributeBuilder, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public IAttributeBuilderHost BuilderHost { get; private set; }

        public virtual AttributeBuilderType BuilderType => AttributeBuilderType.Attribute;

        /// <summary>
        /// The table the database explorer opens on for this builder; null for none.
        /// </summary>
        public virtual string DatabaseExplorerTargetTableName => null;

        public void Initialize(IAttributeBuilderHost host)
        {
            BuilderHost = host;
            Initialize();
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Loads an existing attribute into the page; a page with nothing to configure does nothing.
        /// </summary>
        public virtual void ConfigureExistingAttribute(IAttribute attribute)
        {
        }

        /// <summary>
        /// Writes the page's choices into the host's attribute (the existing one, or a new CreatedAttribute).
        /// </summary>
        public virtual void UpdateCreateAttribute()
        {
        }

        /// <summary>
        /// A builder with no steps of its own leaves the back action to the host.
        /// </summary>
        public virtual bool OnBackButtonClicked()
        {
            return false;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

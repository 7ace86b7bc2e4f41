/*
 * A base user control for a content-creation connector's admin designer, whose DataContext is the
 * connector being edited. Every DataContext change calls the overridable
 * OnCurrentConnectorChanged. CurrentConnector reads the DataContext as an
 * IContentCreationConnector and gives null for any other object. The first assignment of a new
 * non-null PageHost calls OnLoadComplete once. The base OnLoadComplete copies the current
 * session's HasKeyVaultProvider flag into a notifying property, or false when there is no session.
 * Exceptions from that hook are handed to the UI exception handler. CreateNewObjectInstance and
 * ObjectType throw a not-supported exception unless overridden.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.ContentCreationConnectorAdmin
{
    public class ContentCreationConnectorAdminBase : UserControl, IContentCreationConnectorAdminDesigner, IUserInterfacePlugin, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only after OnLoadComplete returns, so the hook runs at most once per instance even
        /// if PageHost changes again later.
        /// </summary>
        private bool _loaded = false;
        private IClientPageHost _pageHost;
        private bool _hasKeyVaultProvider = false;

        public ContentCreationConnectorAdminBase()
            : base()
        {
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(ContentCreationConnectorAdminBase_DataContextChanged);
        }

        private void ContentCreationConnectorAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.OnCurrentConnectorChanged();
        }

        protected virtual void OnCurrentConnectorChanged()
        {
        }

        protected PelneRex.Shared.ContentManagement.IContentCreationConnector? CurrentConnector
        {
            get
            {
                var connector = this.DataContext as PelneRex.Shared.ContentManagement.IContentCreationConnector;

                if (connector != null)
                {
                    return connector;
                }

                return null;
            }
        }

        /// <summary>
        /// The session is read only here, at the first host assignment, so later changes to the
        /// session are not reflected. An override that does not call the base leaves
        /// HasKeyVaultProvider false.
        /// </summary>
        protected virtual void OnLoadComplete()
        {
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession?.HasKeyVaultProvider ?? false;
        }

        public bool IsClosing { get; set; }

        public IClientPageHost? PageHost
        {
            get
            {
                return _pageHost;
            }
            set
            {
                try
                {
                    if (value != _pageHost)
                    {
                        _pageHost = value;

                        // _pageHost is stored before the hook runs. If OnLoadComplete throws,
                        // _loaded stays false, so the next different non-null host retries it.
                        if (_pageHost != null && !_loaded)
                        {
                            this.OnLoadComplete();
                            _loaded = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    AppMessageExceptionHandler.HandleUIException(e);
                }
            }
        }

        public bool HasKeyVaultProvider
        {
            get
            {
                return _hasKeyVaultProvider;
            }
            set
            {
                // The equality check means bindings are notified only when the flag actually
                // flips, not on every write from OnLoadComplete.
                if (_hasKeyVaultProvider == value)
                {
                    return;
                }

                _hasKeyVaultProvider = value;
                RaisePropertyChanged(nameof(HasKeyVaultProvider));
            }
        }

        public virtual string DisplayName => PelneRex.Client.Globalization.Shared.UndefinedConnector;

        public virtual string Icon => "PelneRex.Resonance.ClientFramework;component/images/generative_content.png";

        public virtual ISerializor CreateNewObjectInstance()
        {
            throw PelneRexException.NotSupportedException(nameof(CreateNewObjectInstance));
        }

        /// <summary>
        /// The getter itself throws, so reading ObjectType on a type that does not override it
        /// fails at the read.
        /// </summary>
        public virtual Type ObjectType => throw PelneRexException.NotSupportedException(nameof(ObjectType));

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

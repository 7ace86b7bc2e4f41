/*
 * A base user control for a connector's admin designer, whose DataContext is the connector being
 * edited. Every DataContext change calls the overridable OnCurrentConnectorChanged.
 * CurrentConnector reads the DataContext as an IContentManagementConnector and gives null for any
 * other object. The first assignment of a new non-null PageHost calls OnLoadComplete once, and an
 * exception from it goes to the UI exception handler rather than to the setter's caller. The
 * authentication browser hooks report false for closeBrowser by default. CreateNewObjectInstance
 * and ObjectType throw a not-supported exception unless a derived class overrides them.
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

namespace PelneRex.Resonance.ClientFramework.ContentConnectorAdmin
{
    public class ContentConnectorAdminBase : UserControl, IContentConnectorAdminDesigner, IUserInterfacePlugin, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only after OnLoadComplete returns, so the hook runs at most once per instance even
        /// when PageHost is later replaced, cleared and set again.
        /// </summary>
        private bool _loaded = false;
        private IClientPageHost _pageHost;

        public ContentConnectorAdminBase()
            : base()
        {
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(ContentConnectorAdminBase_DataContextChanged);
        }

        private void ContentConnectorAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.OnCurrentConnectorChanged();
        }

        protected virtual void OnCurrentConnectorChanged()
        {
        }

        protected PelneRex.Shared.ContentManagement.IContentManagementConnector? CurrentConnector
        {
            get
            {
                var connector = this.DataContext as PelneRex.Shared.ContentManagement.IContentManagementConnector;

                if (connector != null)
                {
                    return connector;
                }

                return null;
            }
        }

        protected virtual void OnLoadComplete()
        {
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
                        // _loaded stays false, so the next assignment of a different non-null host
                        // calls it again.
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

        public virtual string DisplayName => PelneRex.Client.Globalization.Shared.UndefinedConnector;

        public virtual string Icon => "PelneRex.Resonance.ClientFramework;component/images/internet_64.png";

        public virtual ISerializor CreateNewObjectInstance()
        {
            throw PelneRexException.NotSupportedException(nameof(CreateNewObjectInstance));
        }

        /// <summary>
        /// The getter itself throws, so reading ObjectType on a type that does not override it
        /// fails at the read.
        /// </summary>
        public virtual Type ObjectType => throw PelneRexException.NotSupportedException(nameof(ObjectType));

        /// <summary>
        /// The default sets closeBrowser to false for every uri; overrides decide from the uri what
        /// to report back.
        /// </summary>
        public virtual void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser)
        {
            closeBrowser = false;
        }

        public virtual void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser)
        {
            closeBrowser = false;
        }

        public virtual void OnAuthWebBrowserClosed()
        {
        }

        public bool CleanAuthWebBrowserCache => false;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; derived classes call it from their own
        /// property setters.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
